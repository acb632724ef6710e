/*
 * Gives every generator its single output pin proxy and the constructor forms generators chain to.
 * Each constructor runs _VCL_InitializeDefaults in a try whose finally disposes the base if it
 * throws, and the root and container forms raise m_InUpdate for that call. Initialisation rebuilds
 * and registers the output pin, then calls the base with true as its second argument.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Base of the video generators: they take no video in and send what they make out of their
	/// video output. It opens no native object itself; the generator deriving from it does.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Abstract base class for the video generators.")]
	public class CommonGen : Vcl.VclComponent
	{
		OpenWire.Proxy.SourcePin __m_VCL_OutputPin;

		[Category( "OpenWire" )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The Video Output Pin of the component.")]
		public OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			set
			{
				__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			}
		}

		/// <summary>
		/// Registers only OutputPin before the base does its own; _VCL_UnRegisterPins deletes the
		/// same pin, also before the base.
		/// </summary>
		public override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			base._VCL_RegisterPins();
		}

		public override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
			base._VCL_UnRegisterPins();
		}

		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			_VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// Opened is not used here either; the base always receives true.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			// The pin is rebuilt on each call, so a repeated initialisation replaces it.
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" ); OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// Initialises with root != null rather than the FormInitSection argument, which only
		/// reaches the base constructor; Reserved is not used.
		/// </summary>
		public CommonGen( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Reserved ) : base( root, FormInitSection, false )
		{
			bool Done = false;
			try
			{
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
		/// Passes FormInitSection through and leaves m_InUpdate alone.
		/// </summary>
		public CommonGen( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public CommonGen( IContainer container ) : base( container )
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

		public CommonGen( IComponent root ) : base( root )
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
		/// x is not used; this form and the parameterless one both give the base 100 and differ
		/// only in the Opened value, which initialisation ignores, so they end up doing the same.
		/// </summary>
		public CommonGen( int x ) : base( 100 )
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

		public CommonGen() : base( 100 )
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
