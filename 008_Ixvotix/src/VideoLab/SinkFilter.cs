/*
 * Gives a component a single video input pin and nothing else. Every constructor runs the base
 * constructor and then _VCL_InitializeDefaults, which creates and registers InputPin; if that
 * throws, the half-built component is disposed. The pin is registered and deleted again through
 * _VCL_RegisterPins and _VCL_UnRegisterPins.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Base of the filters that take video in and give no video out, such as the analysis
	/// components. It opens no native object itself; the filter deriving from it does.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Abstract base class for the video sink filters.")]
	public class SinkFilter : Vcl.VclComponent
	{
		/// <summary>
		/// Every constructor sets this in _VCL_InitializeDefaults, so it is non-null once
		/// construction succeeds; the setter swaps in a new proxy.
		/// </summary>
		OpenWire.Proxy.SinkPin __m_VCL_InputPin;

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
				// Registers the new proxy the same way _VCL_InitializeDefaults registers the first
				// one.
				OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			}
		}

		/// <summary>
		/// The pin is registered before the base's pins, and _VCL_UnRegisterPins likewise deletes
		/// it before calling the base.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
			base._VCL_UnRegisterPins();
		}

		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			// Every constructor passes through here, so the pin exists and is registered before
			// the base initialisation runs.
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" ); OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public SinkFilter( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Reserved ) : base( root, FormInitSection, false )
		{
			// Done stays false if initialisation throws; the finally block then disposes the
			// component and the exception still propagates.
			bool Done = false;
			try
			{
				// m_InUpdate is raised around initialisation in the constructors that get a root
				// or a container, and lowered once it returns.
				++m_InUpdate;
				// Initialisation is told whether a root was given; the caller's FormInitSection
				// goes to the base constructor instead.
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

		public SinkFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public SinkFilter( IContainer container ) : base( container )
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

		public SinkFilter( IComponent root ) : base( root )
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

		public SinkFilter( int x ) : base( 100 )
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

		public SinkFilter() : base( 100 )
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
