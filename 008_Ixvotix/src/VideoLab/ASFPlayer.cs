/*
 * Wraps a native ASF/WMV player object as a designer-visible component that adds two OpenWire
 * source pins to the base player. Each constructor runs _VCL_InitializeDefaults. That method loads
 * the native library, opens the native object unless an update is in progress, creates and
 * registers both pins, and then lets the base class set its own defaults. The pins are registered
 * and unregistered together with the base pins. Dispose unregisters and disposes them before
 * handing off to the base class.
 */
namespace Ixvotix.VideoLab
{
	[global::System.ComponentModel.TypeConverter(typeof(global::Vcl.VCLCopmonentConverter))]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Drawing.ToolboxBitmap(typeof(global::Ixvotix.VideoLab.ASFPlayer))]
	[global::System.ComponentModel.Description("Plays ASF and WMV Video Files.")]
	[global::System.ComponentModel.Designer(typeof(global::Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	public	class ASFPlayer : global::Ixvotix.AudioLab.ASFBasicPlayer
	{
		OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("OpenWire")]
		[global::System.ComponentModel.Description("The Audio Output Pin of the player.")]
		public	OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; } 
			set 
			{
				// Assigning does not keep the given pin: it builds a new SourcePin owned by this
				// component under the name "OutputPin" from the value, and registers that new pin.
				__m_VCL_OutputPin = new global::OpenWire.Proxy.SourcePin( this, "OutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
			}
		}

		OpenWire.Proxy.SourcePin __m_VCL_AudioOutputPin;
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("OpenWire")]
		[global::System.ComponentModel.Description("The Audio Output Pin of the player.")]
		public	OpenWire.Proxy.SourcePin AudioOutputPin
		{
			get { return __m_VCL_AudioOutputPin; } 
			set 
			{
				__m_VCL_AudioOutputPin = new global::OpenWire.Proxy.SourcePin( this, "AudioOutputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister(AudioOutputPin);
			}
		}

		/// <summary>
		/// Registers this class's pins before the base pins; the unregister override below follows
		/// the same order.
		/// </summary>
		public	override void _VCL_RegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
			OpenWire.Proxy.Pin.OWPinRegister(AudioOutputPin);
			base._VCL_RegisterPins();
		}

		public	override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
			OpenWire.Proxy.Pin.OWPinDeleted(AudioOutputPin);
			base._VCL_UnRegisterPins();
		}

		protected	void _VCL_InitializeDefaults( global::System.Boolean FormInitSection )
		{
			global::Ixvotix.VideoLab.Native.TVLASFPlayer._LoagVCLLibrary_() ;
			// OpenVcl runs only when m_InUpdate is zero; inside an update the native object is not
			// opened here.
			if( base.m_InUpdate == 0 )
				base.OpenVcl("TVLASFPlayer", FormInitSection );

// Creating the default property values
			__m_VCL_OutputPin = new global::OpenWire.Proxy.SourcePin( this, "OutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
			__m_VCL_AudioOutputPin = new global::OpenWire.Proxy.SourcePin( this, "AudioOutputPin" );
			OpenWire.Proxy.Pin.OWPinRegister(AudioOutputPin);
			// Base defaults run last, after both pins exist and are registered.
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public	ASFPlayer( global::System.Boolean FormInitSection ) : base( FormInitSection )
		{
			try
			{
				_VCL_InitializeDefaults( FormInitSection );
			}
			catch
			{
				base.Dispose( true ); // suppress finalization
				throw;
			}
		}

		public	ASFPlayer( global::System.ComponentModel.IComponent root ) : base( root )
		{
			try
			{
				// A non-null root is passed as FormInitSection true, a null root as false.
				_VCL_InitializeDefaults( root != null );
			}
			catch
			{
				base.Dispose( true ); // suppress finalization
				throw;
			}
		}

		public	ASFPlayer()
		{
			try
			{
				_VCL_InitializeDefaults( false );
			}
			catch
			{
				base.Dispose( true ); // suppress finalization
				throw;
			}
		}

		/// <summary>
		/// Unregisters and disposes both pins, not only OutputPin.
		/// </summary>
		void VCLFree_OutputPin()
		{
			OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
			OpenWire.Proxy.Pin.OWPinDeleted(AudioOutputPin);
			if( __m_VCL_OutputPin is global::System.IDisposable )
				(__m_VCL_OutputPin as global::System.IDisposable).Dispose();
			if( __m_VCL_AudioOutputPin is global::System.IDisposable )
				(__m_VCL_AudioOutputPin as global::System.IDisposable).Dispose();
		}

		/// <summary>
		/// With disposing true the pins are freed first, and the finally block makes base disposal
		/// run even if freeing throws; the finalizer path (false) touches no pins.
		/// </summary>
		protected	override void Dispose( global::System.Boolean disposing )
		{
			if( disposing )
			{
				try
				{
					VCLFree_OutputPin();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				 base.Dispose( false );
		}
	}
}
