using System;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// A native frame buffer. A pixel is an int 0xRRGGBB, read and written as Pixels[ x ][ y ] or
	/// this[ x ][ y ]. Until Unique is called the buffer may share its pixels with the frame it
	/// came from.
	/// </summary>
	public class VideoBuffer
	{
		readonly int m_Handle;
		int[] m_Pixels;
		int m_Width;
		int m_Height;

		public VideoBuffer( int aHandle )
		{
			m_Handle = aHandle;
			m_Pixels = Vcl.Native.Access.VCL_GetBufferPixels( m_Handle, out m_Width, out m_Height );
		}

		/// <summary>
		/// Gives the buffer pixels of its own; CopyData keeps the ones it had.
		/// </summary>
		public void Unique( bool CopyData )
		{
			Vcl.Native.Access.VCL_UniqueBuffer( m_Handle, CopyData );
			m_Pixels = Vcl.Native.Access.VCL_GetBufferPixels( m_Handle, out m_Width, out m_Height );
		}

		public int GetWidth()
		{
			return m_Width;
		}

		public int GetHeight()
		{
			return m_Height;
		}

		public VideoBuffer Pixels
		{
			get { return this; }
		}

		public Column this[ int x ]
		{
			get { return new Column( this, x ); }
		}

		/// <summary>
		/// One column of pixels, indexed by y.
		/// </summary>
		public class Column
		{
			readonly VideoBuffer m_Buffer;
			readonly int m_X;

			public Column( VideoBuffer aBuffer, int x )
			{
				m_Buffer = aBuffer;
				m_X = x;
			}

			public int this[ int y ]
			{
				get { return m_Buffer.m_Pixels[ y * m_Buffer.m_Width + m_X ]; }
				set { m_Buffer.m_Pixels[ y * m_Buffer.m_Width + m_X ] = value; }
			}
		}
	}

	public class VideoProcessDataEventArgs : EventArgs
	{
		public VideoProcessDataEventArgs( VideoBuffer aInBuffer, VideoBuffer aOutBuffer )
		{
			InBuffer = aInBuffer;
			OutBuffer = aOutBuffer;
		}

		public VideoBuffer InBuffer { get; private set; }
		public VideoBuffer OutBuffer { get; private set; }
	}

	public delegate void VideoProcessDataEvent( object Sender, VideoProcessDataEventArgs Args );

	public class VideoStartEventArgs : EventArgs
	{
	}

	public delegate void VideoStartEvent( object Sender, VideoStartEventArgs Args );
}
