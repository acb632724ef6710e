/*
 * Wraps a native color-merge object, opened under the name "TVLColorMerge", as a designer
 * component with input pins, per-channel offsets, a background color and a color space. While no
 * native handle exists, BackgroundColor and ColorMode are kept in a managed temporary storage
 * object. Once a handle exists, they are read and written on the native object by property name.
 * VCL_PopulateStorage copies native values into that storage, and VCL_PopulateFromStorage writes
 * them back onto the handle and drops the storage. Every constructor goes through
 * _VCL_InitializeDefaults, which loads the library, opens the native instance if needed and
 * rebuilds the pin list and the Channels child. If initialization throws, the base is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Vcl;

namespace Ixvotix
{
namespace VideoLab
{
[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[ToolboxItem( true )]
[Description("Merges color components (RGB, YUV etc.) into a frame.")]
[System.Drawing.ToolboxBitmap(typeof(Ixvotix.VideoLab.ColorMerge))]
public class ColorMerge : Ixvotix.VideoLab.MultiInput
{
	/// <summary>
	/// The setter does not keep the given list itself. It wraps it in a new PinList bound to this
	/// component under the name "InputPins" and registers that list, so the getter afterwards
	/// returns the wrapper.
	/// </summary>
	[Category( "OpenWire" )]
	[Browsable( true )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("The Video Input Pins for the color frames.")]
	public OpenWire.Proxy.PinList InputPins
	{
		get
		{
			return __m_VCL_InputPins;
		}

		set
		{
			__m_VCL_InputPins = new OpenWire.Proxy.PinList( this, "InputPins", value );
			OpenWire.Proxy.Pin.OWPinRegister( this.InputPins );
		}
	}

	[Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[Browsable( true )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("Specifies how the different channels will be merged - Frame offsets etc.")]
	public Ixvotix.VideoLab.MergeChannels Channels 
	{
		get { return __m_VCL_Channels; }
		// The old child is detached first, so two MergeChannels never hang off this component at
		// once. The field then holds a new MergeChannels built from value's four channel offsets,
		// not value itself.
		set { Remove_VCL_Child( __m_VCL_Channels ); __m_VCL_Channels = new MergeChannels( this, "Channels", value ); }
	}

	/// <summary>
	/// Holds pending property values while there is no native handle. Each slot records through
	/// IsAssigned whether it was ever set, so only values that were actually set get replayed.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<System.Drawing.Color> BackgroundColor;
		public Vcl.VclTmpStorage<Ixvotix.VideoLab.ColorMode> ColorMode;
	};

	/// <summary>
	/// Non-null means property reads and writes go to this buffer. Null means they go straight to
	/// the native object.
	/// </summary>
	__T_VCL_TMP_STORAGE__           __VCL_TMP_Storage__;

	[Description("The background color.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    [Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    [Browsable( true )]
    [DefaultValue( System.Drawing.KnownColor.Black )]
	public System.Drawing.Color BackgroundColor
	{
		get 
		{ 
			// Lookup order is: a buffered value if one was assigned, then the native integer
			// converted by GetFromColorVCL, and finally Black, matching DefaultValue.
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.BackgroundColor.IsAssigned() )
				return __VCL_TMP_Storage__.BackgroundColor.Get();

			if( Get_Own_Handle() != 0 )
			{
				System.Drawing.Color Temp;
				int VCLValue = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "BackgroundColor" );
				Temp = Vcl.Native.Access.GetFromColorVCL( VCLValue );
				return Temp;
			}
			return System.Drawing.Color.Black;
		}

		set
		{ 
			// Storage is created lazily, and only when there is no handle. If storage already
			// exists, for example after VCL_PopulateStorage, the value is buffered even though a
			// handle is present. Example: setting Red before the handle exists stores Red, and it
			// reaches the native object only in VCL_PopulateFromStorage.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.BackgroundColor.Set( value );
			else
			{
				// The Color is converted to the native integer form before being written under the
				// property name "BackgroundColor".
				int VCLValue = Vcl.Native.Access.GetVCLColor( value );
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "BackgroundColor", VCLValue );
			}
		}
	}

	[Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    [Browsable( true )]
    [DefaultValue( Ixvotix.VideoLab.ColorMode.RGB )]
	[Description( "The Color Space to be used." )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public Ixvotix.VideoLab.ColorMode ColorMode
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.ColorMode.Get();

			// The native integer is cast straight to the ColorMode enum. With neither storage nor
			// handle the result is RGB, matching DefaultValue.
			if( Get_Own_Handle() != 0 )
				return (Ixvotix.VideoLab.ColorMode)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ColorMode" );

			return Ixvotix.VideoLab.ColorMode.RGB;
		}

		set
		{ 
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.ColorMode.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ColorMode", (int)value );
		}
	}

	[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		// True exactly while the setters are buffering values instead of writing them to the
		// native object.
		bool ReturnValue = ( __VCL_TMP_Storage__ != null );
		return ReturnValue;
	}

	public override void VCL_PopulateStorage( [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle ) 
	{ 
		if( __VCL_TMP_Storage__ == null )
		{
			// The storage is built in a local and installed only after it is filled. That way the
			// BackgroundColor and ColorMode getters still read from the native object rather than
			// from empty slots. Without a handle the local stays empty and just starts buffering.
			__T_VCL_TMP_STORAGE__ LTempStorage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				System.Drawing.Color lBackgroundColor = BackgroundColor;
				LTempStorage.BackgroundColor.Set( lBackgroundColor );
				LTempStorage.ColorMode.Set( ColorMode );
			}
			
			__VCL_TMP_Storage__ = LTempStorage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		// The storage is detached before the replay so that the property setters take the native
		// path. If it stayed attached, the setters would simply write the values back into the
		// buffer.
		if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ LTempStorage = __VCL_TMP_Storage__;
			__VCL_TMP_Storage__ = null;

			// Only slots that were actually assigned are replayed; the others keep whatever the
			// native object already holds.
			if( LTempStorage.BackgroundColor.IsAssigned() )
			{
				System.Drawing.Color LBackgroundColor = LTempStorage.BackgroundColor.Get();
				BackgroundColor = LBackgroundColor;
			}

			if( LTempStorage.ColorMode.IsAssigned() )
				ColorMode = LTempStorage.ColorMode.Get();
				
			( LTempStorage as System.IDisposable ) ?.Dispose();
		} 
			
		base.VCL_PopulateFromStorage();
	}

	public override void _VCL_RegisterPins()
	{
		// Pins are registered before the base registers its own, and unregistered in the same
		// order below.
		OpenWire.Proxy.Pin.OWPinRegister( this.InputPins );
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( this.InputPins );
		base._VCL_UnRegisterPins();
	}

	OpenWire.Proxy.PinList                  __m_VCL_InputPins;
	MergeChannels                           __m_VCL_Channels;

	public override void VCL_DestroyIntStorge()
	{
		// Buffered values are discarded without being applied to the native object. The call then
		// cascades to the Channels child and to the base.
		if( __VCL_TMP_Storage__ != null )
		{
			( __VCL_TMP_Storage__ as System.IDisposable ) ?.Dispose();
			__VCL_TMP_Storage__ = null;
		}
		__m_VCL_Channels.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	public override void MakeVCLInstance( [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromAddRange )
	{
		// Does nothing while m_InUpdate is non-zero, which the constructors set around
		// initialization. Otherwise it reinitializes from scratch, and unless called from AddRange
		// it discards buffered values.
		if( m_InUpdate != 0 )
			return;
			
		_VCL_InitializeDefaults( false, false );

		if( !FromAddRange )
			VCL_DestroyIntStorge();
	}

	protected void _VCL_InitializeDefaults( [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Opened )
	{
		// The native library is loaded before OpenVcl, and OpenVcl is skipped when Opened is true.
		// Its third argument is false only when not in design mode and inside an update. The pin
		// list and the Channels child are recreated here, and the base is told the instance is
		// already opened.
		Ixvotix.VideoLab.Native.TVLColorMerge._LoagVCLLibrary_();
		if( !Opened )
			OpenVcl( "TVLColorMerge", FormInitSection, !( !m_FromDesignMode && ( m_InUpdate != 0 )) );
		__m_VCL_InputPins = new OpenWire.Proxy.PinList( this, "InputPins" );
		OpenWire.Proxy.Pin.OWPinRegister( this.InputPins );
		Remove_VCL_Child(__m_VCL_Channels);
		__m_VCL_Channels = new Ixvotix.VideoLab.MergeChannels( this, "Channels" );
		base._VCL_InitializeDefaults( FormInitSection, true );
	}

	public ColorMerge( System.ComponentModel.IComponent root, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool __unnamed002 ): base(root, FormInitSection, false)
	{
		bool EndOfInitialization = false;
		try
		{
			// m_InUpdate is raised during initialization so that MakeVCLInstance calls made
			// meanwhile return early. If _VCL_InitializeDefaults throws, EndOfInitialization stays
			// false and the finally disposes the base.
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, true );
			--m_InUpdate;
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Passes Opened false, so this constructor opens the native instance itself. The previous
	/// constructor passes true and skips OpenVcl.
	/// </summary>
	public ColorMerge( System.ComponentModel.IComponent root, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection ): base(root, FormInitSection, false)
	{
		bool EndOfInitialization = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// FormInitSection is forwarded as-is here, whereas the component-based constructors derive it
	/// from root or container being non-null.
	/// </summary>
	public ColorMerge( [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection ): base(FormInitSection)
	{
		bool EndOfInitialization = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}

	public ColorMerge( System.ComponentModel.IContainer container ): base(container)
	{
		bool EndOfInitialization = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( container != null, false );
			--m_InUpdate;
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}

	public ColorMerge( System.ComponentModel.IComponent root ): base(root)
	{
		bool EndOfInitialization = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Passes Opened true, so OpenVcl is not called.
	/// </summary>
	public ColorMerge( int x ): base(100)
	{
		bool EndOfInitialization = false;
		try
		{
			_VCL_InitializeDefaults( false, true );
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Passes Opened false, so the native instance is opened during construction.
	/// </summary>
	public ColorMerge(): base(100)
	{
		bool EndOfInitialization = false;
		try
		{
			_VCL_InitializeDefaults( false, false );
			EndOfInitialization = true;
		}
		finally
		{
			if( !EndOfInitialization )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Managed cleanup runs at most once, guarded by m_IsDisposed. Pins are unregistered before the
	/// pin list is disposed. The finally ensures the base is disposed even if a child's Dispose
	/// throws.
	/// </summary>
	protected override void Dispose( [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
	{
		if( disposing )
		{
			try
			{
				if( !m_IsDisposed )
				{
					if( __VCL_TMP_Storage__ != null )
						( __VCL_TMP_Storage__ as System.IDisposable ) ?.Dispose();
						
					OpenWire.Proxy.Pin.OWPinDeleted( this.InputPins );
					__m_VCL_InputPins?.Dispose();
					__m_VCL_Channels?.Dispose();
				}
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
}
