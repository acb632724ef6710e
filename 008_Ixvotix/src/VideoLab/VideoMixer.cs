//---------------------------------------------------------------------------

using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Collections.ObjectModel;

//---------------------------------------------------------------------------
namespace Ixvotix.VideoLab
{
/// <summary>
/// Exposes a video mixing component whose settings live in a native object reached through a handle
/// or, while it has no own handle, in a temporary StorageType cache. Property getters read the
/// cache first, then the native object, then a fixed fallback, and setters create the cache when
/// there is no own handle. VCL_PopulateStorage snapshots native values into the cache, and
/// VCL_PopulateFromStorage writes them back once a handle exists and then drops the cache. Every
/// constructor and MakeVCLInstance go through _VCL_InitializeDefaults, which loads the native
/// library, may open the native object, and rebuilds the pin list and child objects that Dispose
/// later releases.
/// </summary>
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[Description("Mixes multiple video streams.")]
[System.Drawing.ToolboxBitmap(typeof(VideoMixer))]
[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[ToolboxItem(true)]
public class VideoMixer : MultiInput
{
								
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Category("OpenWire")]
	[Description("The Video Input Pins of the component.")]
	[Browsable(true)]
	public OpenWire.Proxy.PinList InputPins
	{
		get { return __m_VCL_InputPins; } 
		set 
		{
			// Builds a new list from the assigned value, owned by this component under the name
			// "InputPins", and registers its pins.
			__m_VCL_InputPins = new OpenWire.Proxy.PinList(this, "InputPins", value);
			OpenWire.Proxy.Pin.OWPinRegister(InputPins);
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Browsable(true)]
	[Description("Collection of video channels for the mixer.")]
	public VideoMixerChannels Channels
	{
		get { return __m_VCL_Channels; } 
		set
		{
			// Detaches the current Channels child before a replacement is built from value.
			Remove_VCL_Child(__m_VCL_Channels);
			__m_VCL_Channels = new VideoMixerChannels(this, "Channels", value);
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("Specifies how the output frame size will be calculated.")]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof( UITypeEditor ))]
	public CombineFrameSize FrameSize
	{
		get { return __m_VCL_FrameSize; }
		set
		{
			Remove_VCL_Child(__m_VCL_FrameSize);
			
			__m_VCL_FrameSize = new CombineFrameSize(this, "FrameSize", value);
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("Specifies the background color to be used for the output frame.")]
	[Editor(typeof(Vcl.VclAlphaColorEditor), typeof( UITypeEditor ))]
    public System.Drawing.Color BackgroundColor
	{
        get
        {
			StorageType __VCL_TMP_Temp;
			// The cache wins over the native object, so a value set before a handle existed is
			// returned from the cache.
			if( __VCL_TMP_Storage__ != null && (( __VCL_TMP_Temp = __VCL_TMP_Storage__ as StorageType ) != null) )
				return __VCL_TMP_Temp.BackgroundColor.Get();

			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.GetFromAlphaColorVCL( Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "BackgroundColor" ) );

			// Three-argument FromArgb gives alpha 255, so the fallback is opaque black.
			return System.Drawing.Color.FromArgb( 0, 0, 0 );
        } 

		set 
		{
			// With neither an own handle nor a cache, a cache is created so the value is kept
			// until VCL_PopulateFromStorage.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new StorageType();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.BackgroundColor.Set( value );
			
			else
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "BackgroundColor", (uint) value.B + ((uint) value.G << 8) + ((uint) value.R << 16) + ((uint) value.A << 24) );
        }
	}

	[DefaultValue( true )]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Description("Specifies if the component should stop playing after all the streams are finished.")]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof( UITypeEditor ))]
    public bool StartIfNotAllRunning
	{
        get
        {
			StorageType __VCL_TMP_Temp;
			// Unlike BackgroundColor, the cached value counts only if assigned, so an unset flag
			// falls through to the native object or the default.
			if( __VCL_TMP_Storage__ != null && (( __VCL_TMP_Temp = __VCL_TMP_Storage__ as StorageType ) != null) && __VCL_TMP_Temp.StartIfNotAllRunning.IsAssigned() )
				return __VCL_TMP_Temp.StartIfNotAllRunning.Get();

			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "StartIfNotAllRunning" ) != 0;

			// Matches the DefaultValue(true) attribute.
			return true;
        } 

		set 
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new StorageType();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.StartIfNotAllRunning.Set( value );
			
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "StartIfNotAllRunning", value ? 1 : 0 );
        }
	}

	OpenWire.Proxy.PinList __m_VCL_InputPins;
    
	/// <summary>
	/// Holds property values while the component has no own handle.
	/// </summary>
	class StorageType
    {
		public Vcl.VclTmpStorage<System.Drawing.Color> BackgroundColor;
		public Vcl.VclTmpStorage<bool> StartIfNotAllRunning;
	}

	StorageType __VCL_TMP_Storage__;

	VideoMixerChannels __m_VCL_Channels = null;
	CombineFrameSize __m_VCL_FrameSize = null;
	/// <summary>
	/// Builds the cache only if none exists, then lets the base class do its own part.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			StorageType __VCL_TMP_Temp = new StorageType();

			if( Get_Own_Handle() != 0 )
			{
				// The field is still null here, so these getters read the native object and not
				// this half-built cache.
				__VCL_TMP_Temp.BackgroundColor.Set( BackgroundColor );
				__VCL_TMP_Temp.StartIfNotAllRunning.Set( StartIfNotAllRunning );
			}

			// Stored only after filling, so the getters above never see a partly filled cache.
			__VCL_TMP_Storage__ = __VCL_TMP_Temp;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		// Runs only once a handle exists. The field is cleared before the setters run, so they
		// write to the native object instead of recreating the cache.
		if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			StorageType __VCL_TMP_Temp = __VCL_TMP_Storage__;
			__VCL_TMP_Storage__ = null;

			// Unassigned cached values leave the native value as it is.
			if( __VCL_TMP_Temp.BackgroundColor.IsAssigned() )
				BackgroundColor = __VCL_TMP_Temp.BackgroundColor.Get();

			if( __VCL_TMP_Temp.StartIfNotAllRunning.IsAssigned() )
				StartIfNotAllRunning = __VCL_TMP_Temp.StartIfNotAllRunning.Get();

			( __VCL_TMP_Temp as IDisposable )?.Dispose();
		}

		base.VCL_PopulateFromStorage();
	}

	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}

	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister(InputPins);
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted(InputPins);
		base._VCL_UnRegisterPins();
	}

	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			( __VCL_TMP_Storage__ as IDisposable )?.Dispose();

			__VCL_TMP_Storage__ = null;
		}

		// Dereferenced without a null check, so this relies on _VCL_InitializeDefaults having
		// created both children.
		__m_VCL_Channels.VCL_DestroyIntStorge();
		__m_VCL_FrameSize.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}


	public override void MakeVCLInstance( bool FromAddRange )
	{
		// Acts only when no update is in progress; it reopens and rebuilds the defaults and,
		// unless called from AddRange, discards cached storage.
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false, false );

			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
	}

	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		Native.TVLVideoMixer._LoagVCLLibrary_();

		if( !Opened )
			OpenVcl( "TVLVideoMixer", FormInitSection, !( !m_FromDesignMode && ( m_InUpdate != 0 ) ) );

		// A fresh pin list is created and registered on every initialization.
		__m_VCL_InputPins = new OpenWire.Proxy.PinList(this, "InputPins");

		OpenWire.Proxy.Pin.OWPinRegister(InputPins);
        
		Remove_VCL_Child(__m_VCL_Channels);
		__m_VCL_Channels = new VideoMixerChannels(this, "Channels");

		Remove_VCL_Child(__m_VCL_FrameSize);
		__m_VCL_FrameSize = new CombineFrameSize(this, "FrameSize");

		// Passes Opened as true because the native object is already open by this point.
		base._VCL_InitializeDefaults( FormInitSection, true );
	}
										
	/// <summary>
	/// Raises m_InUpdate during initialization and passes Opened as true, so OpenVcl is skipped; on
	/// an exception the base object is disposed.
	/// </summary>
	public VideoMixer( System.ComponentModel.IComponent root, bool FormInitSection, bool Dummy ) : base( root, FormInitSection, false ) 
	{
		bool __loc_completed = false;
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, true );
			m_InUpdate--;
			__loc_completed = true;
		}
		finally
		{
			if( !__loc_completed )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Same pattern, but the native object is opened during initialization.
	/// </summary>
	public VideoMixer( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false ) 
	{
		bool __loc_completed = false;
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
			__loc_completed = true;
		}
		finally
		{
			if( !__loc_completed )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Uses FormInitSection directly and does not touch m_InUpdate.
	/// </summary>
	public VideoMixer(bool FormInitSection) : base( FormInitSection )
	{
		bool __loc_completed = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
			__loc_completed = true;
		}
		finally
		{
			if( !__loc_completed )
				base.Dispose( true );
		}
	}

	public VideoMixer( System.ComponentModel.IContainer container ) : base( container ) 
	{
		bool __loc_completed = false;
	    try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate--;
			__loc_completed = true;
		}
		finally
		{
			if( !__loc_completed )
				base.Dispose( true );
		}
	}

	public VideoMixer( System.ComponentModel.IComponent root ) : base( root ) 
	{
		bool __loc_completed = false;
	    try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
			__loc_completed = true;
		}
		finally
		{
			if( !__loc_completed )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Initializes with Opened true, so OpenVcl is not called.
	/// </summary>
	public VideoMixer( int x ) : base( 100 ) 	// Dummy
	{
		bool __loc_completed = false;
	    try
		{
			_VCL_InitializeDefaults( false, true );
			__loc_completed = true;
		}
		finally
		{
			if( !__loc_completed )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Initializes with Opened false, so OpenVcl is called.
	/// </summary>
	public VideoMixer() : base( 100 ) 	// Dummy
	{
		bool __loc_completed = false;
	    try
		{
			_VCL_InitializeDefaults( false, false );
			__loc_completed = true;
		}
		finally
		{
			if( !__loc_completed )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Returns at once if already disposed; otherwise it releases the cache, unregisters and
	/// disposes the pins, then disposes both children.
	/// </summary>
	void dm()
	{
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
			( __VCL_TMP_Storage__ as IDisposable )?.Dispose();

		OpenWire.Proxy.Pin.OWPinDeleted(InputPins);
		__m_VCL_InputPins?.Dispose();

			__m_VCL_Channels?.Dispose();

			__m_VCL_FrameSize?.Dispose();

	}

	/// <summary>
	/// base.Dispose(true) sits in finally so it runs even if dm throws.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			try
			{
				dm();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
			base.Dispose(false);
	}
}
//---------------------------------------------------------------------------
}

//---------------------------------------------------------------------------
