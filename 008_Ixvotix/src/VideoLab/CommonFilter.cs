/*
 * Gives each filter its three pin proxies and the constructor forms that derived filters chain to.
 * Every constructor runs _VCL_InitializeDefaults in a try whose finally disposes the base if
 * initialisation throws; the forms taking a root or container also raise m_InUpdate around that
 * call. Initialisation builds and registers the input, output and enable pins, then calls the base
 * with true as its second argument whatever Opened was. _VCL_RegisterPins and _VCL_UnRegisterPins
 * handle the same three pins before calling the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Base of the single-input video filters: the video input, the video output and the pin that
	/// enables the filter. It opens no native object itself; the filter deriving from it does.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Abstract base class for the video filters.")]
	public class CommonFilter : Vcl.VclComponent
	{
		OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		/// <summary>
		/// A SinkPin here, whereas AVIPlayer's EnablePin is a StatePin.
		/// </summary>
		OpenWire.Proxy.SinkPin __m_VCL_EnablePin;

		[Category( "OpenWire" )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The Video Input Pin of the component.")]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			set
			{
				// The given pin only carries its connections; the component keeps its own proxy
				// under the fixed name.
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			}
		}

		[Category( "OpenWire" )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The Video Output Pin of the component.")]
		public OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			set
			{
				// Same as InputPin: a new proxy named OutputPin is built from the given value and
				// registered right away.
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			}
		}

		[Category( "OpenWire" )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Enables or disables the component.")]
		public OpenWire.Proxy.SinkPin EnablePin
		{
			get { return __m_VCL_EnablePin; }
			set
			{
				__m_VCL_EnablePin = new OpenWire.Proxy.SinkPin( this, "EnablePin", value );
				OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
			}
		}

		/// <summary>
		/// A pin added to this class has to appear here, in _VCL_UnRegisterPins and in
		/// _VCL_InitializeDefaults.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
			base._VCL_UnRegisterPins();
		}

		/// <summary>
		/// The one-argument form always passes Opened as true.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			_VCL_InitializeDefaults( FormInitSection, true );
		}

		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			// The pins are rebuilt on each call, so a repeated initialisation replaces them.
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" ); OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" ); OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			__m_VCL_EnablePin = new OpenWire.Proxy.SinkPin( this, "EnablePin" ); OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
			// Opened is not passed on; the base always receives true.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// FormInitSection and false go to the base constructor; the body then initialises with
		/// root != null instead, and Reserved is not used.
		/// </summary>
		public CommonFilter( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Reserved ) : base( root, FormInitSection, false )
		{
			bool Done = false;
			try
			{
				// m_InUpdate is raised by one while initialisation runs and lowered again once it
				// returns.
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Passes its FormInitSection through unchanged and leaves m_InUpdate alone.
		/// </summary>
		public CommonFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
		{
			bool Done = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// FormInitSection is true when a container is given.
		/// </summary>
		public CommonFilter( IContainer container ) : base( container )
		{
			bool Done = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		public CommonFilter( IComponent root ) : base( root )
		{
			bool Done = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// x is not used; the base is given 100, as in the parameterless form.
		/// </summary>
		public CommonFilter( int x ) : base( 100 )
		{
			bool Done = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		public CommonFilter() : base( 100 )
		{
			bool Done = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}
	}
}
