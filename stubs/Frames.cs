// Stand-in for how the native engine carries video: frames travel from a player's OutputPin to
// the pins linked to it, and every node sends each frame that reaches it out of its own
// OutputPin, after the managed callbacks registered on it have seen it. No image is processed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace Vcl.Native
{
	/// <summary>
	/// One video frame: Width x Height pixels, each 0xRRGGBB, row by row from the top.
	/// </summary>
	internal class Frame
	{
		public int Width;
		public int Height;
		public int[] Pixels;

		/// <summary>
		/// Who is playing the frames: a new stream begins each time a player starts.
		/// </summary>
		public object Stream;
	}

	/// <summary>
	/// A frame buffer handed to a managed callback. It may share its pixels with the frame it came
	/// from until it is made unique.
	/// </summary>
	internal class BufferObject : NativeObject
	{
		public Frame Frame;

		public void Unique( bool aCopy )
		{
			int[] Pixels = aCopy ? (int[])Frame.Pixels.Clone() : new int[ Frame.Pixels.Length ];
			Frame = new Frame { Width = Frame.Width, Height = Frame.Height, Pixels = Pixels, Stream = Frame.Stream };
		}
	}

	internal partial class NativeObject
	{
		[ThreadStatic]
		static int SendDepth;

		object m_LastStream;
		Frame m_LastFrame;

		/// <summary>
		/// The last frame that reached this object.
		/// </summary>
		public Frame LastFrame
		{
			get { lock( Engine.Sync ) return m_LastFrame; }
		}

		/// <summary>
		/// Sends the frame to every pin linked to the named pin of this object.
		/// </summary>
		public void Send( string aPinName, Frame aFrame )
		{
			// A loop in the links must not send a frame round for ever.
			if( SendDepth > 64 )
				return;

			++SendDepth;
			try
			{
				foreach( KeyValuePair<NativeObject, string> Link in Links( aPinName ) )
					Link.Key.Receive( Link.Value, aFrame );
			}
			finally
			{
				--SendDepth;
			}
		}

		/// <summary>
		/// A frame reached one of this object's pins: the callbacks see it first ("OnStart" when a
		/// new stream begins, "OnProcessData" with the in and out buffers), then what is left in
		/// the out buffer goes out of OutputPin.
		/// </summary>
		public virtual void Receive( string aPinName, Frame aFrame )
		{
			if( Remember( aFrame ) )
				Raise( "OnStart", Handle );

			Send( "OutputPin", Process( aFrame ) );
		}

		/// <summary>
		/// Keeps the frame as the last one that reached this object; true when it begins a new
		/// stream.
		/// </summary>
		protected bool Remember( Frame aFrame )
		{
			lock( Engine.Sync )
			{
				bool Started = m_LastStream != aFrame.Stream;
				m_LastStream = aFrame.Stream;
				m_LastFrame = aFrame;
				return Started;
			}
		}

		Frame Process( Frame aFrame )
		{
			if( !HasMethod( "OnProcessData" ) )
				return aFrame;

			BufferObject In = (BufferObject)Engine.Create( "TVLVideoBuffer", null, null, this );
			BufferObject Out = (BufferObject)Engine.Create( "TVLVideoBuffer", null, null, this );
			In.Frame = aFrame;
			Out.Frame = aFrame;
			try
			{
				Raise( "OnProcessData", Handle, In.Handle, Out.Handle );
				return Out.Frame;
			}
			finally
			{
				Engine.Destroy( In.Handle );
				Engine.Destroy( Out.Handle );
			}
		}

		public virtual bool TakeSnapshot()
		{
			Frame Frame = LastFrame;
			if( Frame == null )
				return false;

			Send( "OutputPin", Frame );
			return true;
		}
	}

	/// <summary>
	/// A player: while enabled it reads the frames of the uncompressed AVI named by FileName and
	/// sends them out of OutputPin on a thread of its own, at the clip's rate, within its
	/// PlaySegment, starting over when Loop is set. A file it cannot read gives no frames.
	/// </summary>
	internal class PlayerObject : NativeObject
	{
		Thread m_Thread;
		object m_Stream;

		public PlayerObject()
		{
			// Enabled is true unless set.
			SetProperty( "Enabled", true );
		}

		public override void Loaded()
		{
			m_IsLoaded = true;
			Update();
		}

		public override void PropertyChanged( string aName )
		{
			if( aName == "Enabled" || aName == "FileName" )
				Update();
		}

		public override void Destroyed()
		{
			lock( Engine.Sync )
				m_Stream = null;
		}

		bool m_IsLoaded;

		bool Enabled
		{
			get { return Convert.ToBoolean( GetProperty( "Enabled" ) ); }
		}

		/// <summary>
		/// Starts a new stream when the player should play and does not, and ends the old one.
		/// </summary>
		void Update()
		{
			lock( Engine.Sync )
			{
				if( m_IsLoaded && Enabled && Handle != 0 )
				{
					if( m_Stream != null && GetProperty( "FileName" ) as string == m_FileName )
						return;

					object Stream = new object();
					m_Stream = Stream;
					m_FileName = GetProperty( "FileName" ) as string;
					m_Thread = new Thread( () => Play( Stream ) ) { IsBackground = true, Name = ClassName };
					m_Thread.Start();
				}
				else
					m_Stream = null;
			}
		}

		string m_FileName;

		bool Playing( object aStream )
		{
			lock( Engine.Sync )
				return m_Stream == aStream;
		}

		void Play( object aStream )
		{
			AVIClip Clip = AVIClip.Read( m_FileName );
			if( Clip == null || Clip.Frames.Count == 0 )
				return;

			NativeObject Segment = Child( "PlaySegment" );
			int First = Math.Max( 0, Convert.ToInt32( Segment.GetProperty( "StartFrame" ) ?? 0 ) );
			int Last = Convert.ToInt32( Segment.GetProperty( "StopFrame" ) ?? 0 );
			if( Last <= 0 || Last >= Clip.Frames.Count )
				Last = Clip.Frames.Count - 1;

			int Index = Math.Max( First, Convert.ToInt32( GetProperty( "InitialFrame" ) ?? 0 ) );
			while( Playing( aStream ) && Index <= Last )
			{
				if( Convert.ToBoolean( GetProperty( "Paused" ) ?? false ) )
				{
					Thread.Sleep( Clip.Interval );
					continue;
				}

				Frame Frame = Clip.Frame( Index, aStream );
				Send( "OutputPin", Frame );
				Thread.Sleep( Clip.Interval );
				if( ++Index > Last && Convert.ToBoolean( GetProperty( "Loop" ) ?? false ) )
					Index = First;
			}

			// At the end of the segment the player stops, and Start plays it again.
			lock( Engine.Sync )
				if( m_Stream == aStream )
				{
					m_Stream = null;
					SetProperty( "Enabled", false );
				}
		}
	}

	/// <summary>
	/// The frames of an uncompressed AVI file: RIFF 'AVI ', the first 'vids' stream, BI_RGB with
	/// 24 or 32 bits a pixel.
	/// </summary>
	internal class AVIClip
	{
		public int Width;
		public int Height;
		public int BitCount;
		public int Interval = 40;
		public readonly List<byte[]> Frames = new List<byte[]>();
		int m_Stream = -1;

		/// <summary>
		/// Null when the file cannot be read as such a clip.
		/// </summary>
		public static AVIClip Read( string aFileName )
		{
			try
			{
				if( string.IsNullOrEmpty( aFileName ) )
					return null;

				byte[] Data = File.ReadAllBytes( aFileName.Replace( '\\', Path.DirectorySeparatorChar ) );
				if( Data.Length < 12 || Tag( Data, 0 ) != "RIFF" || Tag( Data, 8 ) != "AVI " )
					return null;

				AVIClip Clip = new AVIClip();
				Clip.ReadList( Data, 12, Math.Min( Data.Length, 8 + BitConverter.ToInt32( Data, 4 ) ) );
				if( Clip.m_Stream < 0 || ( Clip.BitCount != 24 && Clip.BitCount != 32 ) || Clip.Width <= 0 || Clip.Height == 0 )
					return null;

				return Clip;
			}
			catch( IOException )
			{
				return null;
			}
			catch( UnauthorizedAccessException )
			{
				return null;
			}
			catch( ArgumentException )
			{
				return null;
			}
		}

		static string Tag( byte[] aData, int aOffset )
		{
			return Encoding.ASCII.GetString( aData, aOffset, 4 );
		}

		int m_StreamCount;
		int m_Compression;

		void ReadList( byte[] aData, int aStart, int aEnd )
		{
			for( int Offset = aStart; Offset + 8 <= aEnd; )
			{
				string Id = Tag( aData, Offset );
				int Size = BitConverter.ToInt32( aData, Offset + 4 );
				int Body = Offset + 8;
				if( Size < 0 || Body + Size > aData.Length )
					break;

				if( Id == "LIST" )
					ReadList( aData, Body + 4, Body + Size );
				else if( Id == "avih" && Size >= 4 )
					Interval = Math.Max( 1, BitConverter.ToInt32( aData, Body ) / 1000 );
				else if( Id == "strh" && Size >= 32 )
				{
					if( Tag( aData, Body ) == "vids" && m_Stream < 0 )
					{
						m_Stream = m_StreamCount;
						int Scale = BitConverter.ToInt32( aData, Body + 20 );
						int Rate = BitConverter.ToInt32( aData, Body + 24 );
						if( Scale > 0 && Rate > 0 )
							Interval = Math.Max( 1, (int)( 1000L * Scale / Rate ) );
					}

					++m_StreamCount;
				}
				else if( Id == "strf" && m_Stream == m_StreamCount - 1 && Width == 0 && Size >= 20 )
				{
					Width = BitConverter.ToInt32( aData, Body + 4 );
					Height = BitConverter.ToInt32( aData, Body + 8 );
					BitCount = BitConverter.ToInt16( aData, Body + 14 );
					m_Compression = BitConverter.ToInt32( aData, Body + 16 );
					if( m_Compression != 0 )
						m_Stream = -2;
				}
				else if( m_Stream >= 0 && ( Id == m_Stream.ToString( "00" ) + "db" || Id == m_Stream.ToString( "00" ) + "dc" ) )
				{
					byte[] Frame = new byte[ Size ];
					Array.Copy( aData, Body, Frame, 0, Size );
					Frames.Add( Frame );
				}

				Offset = Body + Size + ( Size & 1 );
			}
		}

		/// <summary>
		/// The frame as 0xRRGGBB pixels, top row first.
		/// </summary>
		public Frame Frame( int aIndex, object aStream )
		{
			int Rows = Math.Abs( Height );
			int Bytes = BitCount / 8;
			int Stride = ( Width * Bytes + 3 ) & ~3;
			byte[] Data = Frames[ aIndex ];
			int[] Pixels = new int[ Width * Rows ];
			for( int y = 0; y < Rows; ++y )
			{
				// A positive height stores the rows bottom up.
				int Row = ( Height > 0 ? Rows - 1 - y : y ) * Stride;
				for( int x = 0; x < Width; ++x )
				{
					int At = Row + x * Bytes;
					if( At + 2 < Data.Length )
						Pixels[ y * Width + x ] = Data[ At ] | ( Data[ At + 1 ] << 8 ) | ( Data[ At + 2 ] << 16 );
				}
			}

			return new Frame { Width = Width, Height = Rows, Pixels = Pixels, Stream = aStream };
		}
	}
}
