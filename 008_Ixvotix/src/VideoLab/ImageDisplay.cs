/*
 * A Windows Forms control that shows the frames a native display node receives. Open creates the
 * node and links its OnProcessData to ShowFrame. ShowFrame runs on the thread carrying the frame:
 * it turns the buffer into a bitmap, swaps it into m_Frame and asks the UI thread to repaint.
 * OnPaint draws that bitmap scaled or centred, and GetFrame hands out a clone. A lock on the
 * control itself guards m_Frame across these threads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Shows the video that reaches its InputPin. Its native object is the display node: made at
	/// EndInit when the control is made with a root (in form initialisation), at once otherwise.
	/// </summary>
	[ToolboxItem(true)]
	[Description("Displays video.")]
	public class ImageDisplay : Control, ISupportInitialize
	{
		readonly IComponent m_Root;
		int m_Handle;
		bool m_Pending;
		OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		readonly Ixvotix.VideoLab.Native.VLGenericFilter._VideoProcessDataEvent_ m_FrameDispatch;
		/// <summary>
		/// Owned by the control: each new frame disposes the one it replaces.
		/// </summary>
		Bitmap m_Frame;

		public ImageDisplay( IComponent root )
		{
			m_Root = root;
			// With these styles the whole control is drawn in OnPaint, through a buffer, with no
			// separate background pass.
			SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true );
			m_FrameDispatch = new Ixvotix.VideoLab.Native.VLGenericFilter._VideoProcessDataEvent_( this );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			Native.TVLImageDisplay._LoagVCLLibrary_();
			if( root != null )
				m_Pending = true;
			else
				Open();
		}

		public ImageDisplay() : this( (IComponent)null )
		{
		}

		public ImageDisplay( IContainer container ) : this( (IComponent)null )
		{
			if( container != null )
				container.Add( this );
		}

		[Category( "OpenWire" )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The Video Input Pin of the component.")]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			set
			{
				// The old pin is unregistered before its replacement, built from value, is
				// registered.
				OpenWire.Proxy.Pin.OWPinDeleted( __m_VCL_InputPin );
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			}
		}

		[DefaultValue(false)]
		[Browsable(true)]
		[Description("Shows the image in its own size, centered, instead of scaled to the control.")]
		public bool Center { get; set; }

		public int Get_Own_Handle()
		{
			return m_Handle;
		}

		void Open()
		{
			m_Handle = Vcl.Native.Access.VCL_CreateObject( "TVLImageDisplay", this, m_Root );
			// The handler is linked before VCL_Loaded is called on the node.
			m_FrameDispatch.AddReff( m_Handle, "OnProcessData", ShowFrame );
			Vcl.Native.Access.VCL_Loaded( m_Handle );
		}

		/// <summary>
		/// The last frame that reached the display, or null.
		/// </summary>
		public Bitmap GetFrame()
		{
			lock( this )
				return m_Frame == null ? null : (Bitmap)m_Frame.Clone();
		}

		/// <summary>
		/// Runs on the thread that carries the frame: keeps a copy, and has the UI thread paint it.
		/// </summary>
		void ShowFrame( object Sender, VideoProcessDataEventArgs Args )
		{
			VideoBuffer Buffer = Args.InBuffer;
			int Width = Buffer.GetWidth();
			int Height = Buffer.GetHeight();
			// An empty buffer is skipped, and the last frame stays on show.
			if( Width <= 0 || Height <= 0 )
				return;

			Bitmap Frame = new Bitmap( Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb );
			System.Drawing.Imaging.BitmapData Data = Frame.LockBits( new Rectangle( 0, 0, Width, Height ), System.Drawing.Imaging.ImageLockMode.WriteOnly, Frame.PixelFormat );
			int[] Pixels = new int[ Width * Height ];
			for( int x = 0; x < Width; ++x )
			{
				VideoBuffer.Column Column = Buffer[ x ];
				for( int y = 0; y < Height; ++y )
					Pixels[ y * Width + x ] = Column[ y ];
			}

			for( int y = 0; y < Height; ++y )
				System.Runtime.InteropServices.Marshal.Copy( Pixels, y * Width, Data.Scan0 + y * Data.Stride, Width );

			Frame.UnlockBits( Data );
			lock( this )
			{
				if( m_Frame != null )
					m_Frame.Dispose();

				m_Frame = Frame;
			}

			if( IsHandleCreated && !IsDisposed )
			{
				try
				{
					BeginInvoke( (MethodInvoker)Invalidate );
				}
				catch( InvalidOperationException )
				{
					// The window went away while the frame was on its way.
				}
			}
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			lock( this )
			{
				if( m_Frame == null )
					return;

				e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
				if( Center )
					e.Graphics.DrawImage( m_Frame, ( ClientSize.Width - m_Frame.Width ) / 2, ( ClientSize.Height - m_Frame.Height ) / 2, m_Frame.Width, m_Frame.Height );
				else
					e.Graphics.DrawImage( m_Frame, new Rectangle( System.Drawing.Point.Empty, ClientSize ) );
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			if( !m_Pending )
				return;

			// Cleared first, so a second EndInit does not open another node.
			m_Pending = false;
			Open();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
				m_FrameDispatch.ClearReff( m_Handle, "OnProcessData" );
				if( m_Handle != 0 )
					Vcl.Native.Access.VCL_DestroyObject( m_Handle );

				m_Handle = 0;
			}

			base.Dispose( disposing );
		}
	}
}
