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

		public ImageDisplay( IComponent root )
		{
			m_Root = root;
			SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true );
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			Native.TVLImageDisplay._LoagVCLLibrary_();
			if( root != null )
				m_Pending = true;
			else
				Open();
		}

		public ImageDisplay() : this( null )
		{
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
			Vcl.Native.Access.VCL_Loaded( m_Handle );
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			if( !m_Pending )
				return;

			m_Pending = false;
			Open();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
				if( m_Handle != 0 )
					Vcl.Native.Access.VCL_DestroyObject( m_Handle );

				m_Handle = 0;
			}

			base.Dispose( disposing );
		}
	}
}
