/*
 * Wraps a native component that merges a video with a background video, treating a set of color
 * ranges as see-through, and exposes it as a designer-visible .NET component. Property values live
 * in the native object once it has a handle. Before that, or while the handle is rebuilt, they are
 * held in a private temporary storage object that VCL_PopulateStorage fills and
 * VCL_PopulateFromStorage writes back. _VCL_InitializeDefaults runs from every constructor and
 * from MakeVCLInstance; it opens the native object, creates and registers the three pins and
 * rebuilds the TransparentColors collection. Disposal unregisters the pins before disposing them,
 * then hands off to the base class.
 */
using System;
using OpenWire.Proxy;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using Vcl;
using Vcl.Native;
using Ixvotix.VideoLab;
using Ixvotix.VideoLab.Native;

namespace Ixvotix.VideoLab
{
/// <summary>
///Merges two videos with transparent(see trough) color in one of them.
/// </summary>
[ToolboxBitmap(typeof(TransparentColor))]
[TypeConverter(typeof(VCLCopmonentConverter))]
[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[Description( "Merges two videos with transparent(see trough) color in one of them.")]
[ToolboxItem(true)]
public class TransparentColor : CommonCombine
{
	/// <summary>
	/// Pin objects are replaced rather than mutated, by the property setters and by
	/// _VCL_InitializeDefaults, and each new instance is registered right after it is created.
	/// </summary>
	private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
	private OpenWire.Proxy.SinkPin __m_VCL_BackgroundInputPin;
	private OpenWire.Proxy.StatePin __m_VCL_EnablePin;
	/// <summary>
	/// Non-null only while property values are held in managed memory instead of the native object;
	/// Get_Has_Storage reports exactly this.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	/// <summary>
	/// Assigned by _VCL_InitializeDefaults, which every constructor calls, so VCL_DestroyIntStorge
	/// can use it without a null check.
	/// </summary>
	private ColorRanges __m_VCL_TransparentColors;


	[return: MarshalAs(UnmanagedType.U1)]
	public override bool	Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}


	/// <summary>
	/// Snapshots Enabled into new temporary storage, reading it from the native object only when a
	/// handle exists. If storage already exists it is kept as is, so values set earlier are not
	/// overwritten.
	/// </summary>
	public override void	VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
	{
		if ( __VCL_TMP_Storage__ == null )
		{
			var Storage = new __T_VCL_TMP_STORAGE__();

			if( Get_Own_Handle() != 0 )
			{
			Storage.Enabled.Set( Enabled );
			}

			__VCL_TMP_Storage__ = Storage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}


	public override void	VCL_PopulateFromStorage()
	{
		// Writes back only when a native handle exists; otherwise the storage is kept for a later
		// call.
		if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
		{
			__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
			// The field is cleared before Enabled is assigned so that the setter sees a handle and
			// no storage, and sends the value to the native object instead of storing it again.
			__VCL_TMP_Storage__ = null;

			// Unassigned slots are skipped, so the native value stays untouched.
			if ( Storage.Enabled.IsAssigned() )
				Enabled = Storage.Enabled.Get();

			(Storage as IDisposable)?.Dispose();
		}

		base.VCL_PopulateFromStorage();
	}
	/// <summary>
	///The Video Input Pin of the component.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Description( "The Video Input Pin of the component.")]
	[Browsable(true)]
	[Category( "OpenWire")]
	public OpenWire.Proxy.SinkPin InputPin
	{
	get
	{
		return __m_VCL_InputPin;
	}
	set
	{
		// The incoming pin is wrapped in a new pin bound to this component under the fixed name,
		// and the getter then returns that new pin for registration.
		__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
		OpenWire.Proxy.Pin.OWPinRegister( InputPin );
	}
	}
	/// <summary>
	///The Background Video Input Pin of the component.
	/// </summary>
	[Category( "OpenWire")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Description( "The Background Video Input Pin of the component.")]
	public OpenWire.Proxy.SinkPin BackgroundInputPin
	{
	get
	{
		return __m_VCL_BackgroundInputPin;
	}
	set
	{
		__m_VCL_BackgroundInputPin = new OpenWire.Proxy.SinkPin( this, "BackgroundInputPin", value );
		OpenWire.Proxy.Pin.OWPinRegister( BackgroundInputPin );
	}
	}
	/// <summary>
	///The enable pin of the component.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Description( "The enable pin of the component.")]
	[Category( "OpenWire")]
	[Browsable(true)]
	public OpenWire.Proxy.StatePin EnablePin
	{
	get
	{
		return __m_VCL_EnablePin;
	}
	set
	{
		__m_VCL_EnablePin = new OpenWire.Proxy.StatePin( this, "EnablePin", value );
		OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
	}
	}
	/// <summary>
	///Collection of transparent color ranges.
	/// </summary>
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Description( "Collection of transparent color ranges.")]
	public ColorRanges TransparentColors
	{
	get
	{
		return __m_VCL_TransparentColors;
	}
	set
	{
		// The old collection is detached as a child before the replacement, built from the
		// assigned value, takes its place.
		Remove_VCL_Child( __m_VCL_TransparentColors );
		__m_VCL_TransparentColors = new ColorRanges( this, "TransparentColors", value );

	}
	}
	/// <summary>
	///Enables/Disables the component.
	/// </summary>
	[Description( "Enables/Disables the component.")]
	[DefaultValue(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[Browsable(true)]
	public bool Enabled
	{
	[return: MarshalAs(UnmanagedType.U1)]
	get
	{
		// Lookup order is an assigned storage slot, then the native integer property, then true,
		// matching the DefaultValue attribute.
		if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Enabled.IsAssigned() )
			return __VCL_TMP_Storage__.Enabled.Get();
		if( Get_Own_Handle() != 0 )
		{
			int _ret = Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" );
			// The native property is an integer, and any non-zero value reads as true.
			return _ret != 0;
		}
		return true;
	}
	[param: MarshalAs(UnmanagedType.U1)]
	set
	{
		// Without a handle, storage is created on the first set so the value survives until
		// VCL_PopulateFromStorage. With a handle and no storage, the value goes straight to the
		// native object as 1 or 0.
		if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Enabled.Set( value );
		else
			Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value? 1: 0 );
	}
	}


	/// <summary>
	/// Registers this class's pins before the base registers its own; _VCL_UnRegisterPins follows
	/// the same order.
	/// </summary>
	public override void	_VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( InputPin );
		OpenWire.Proxy.Pin.OWPinRegister( BackgroundInputPin );
		OpenWire.Proxy.Pin.OWPinRegister( EnablePin );


		base._VCL_RegisterPins();
	}


	public override void	_VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( BackgroundInputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );

		base._VCL_UnRegisterPins();
	}


	/// <summary>
	/// Discards any held values without writing them back, then cascades to the TransparentColors
	/// collection and the base class.
	/// </summary>
	public override void	VCL_DestroyIntStorge()
	{
		if ( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
			__VCL_TMP_Storage__ = null;
		}

		__m_VCL_TransparentColors.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}


	/// <summary>
	/// Does nothing while m_InUpdate is non-zero, which the counting constructors keep raised
	/// around their own initialization. Otherwise it reinitializes with fresh pins and collection
	/// and, unless called from an add-range operation, drops held temporary values.
	/// </summary>
	public override void MakeVCLInstance( [MarshalAs(UnmanagedType.U1)] bool FromAddRange )
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false /*FormInitSection*/, false );

			if( ! FromAddRange )
				VCL_DestroyIntStorge();
		}
	}


	/// <summary>
	/// When Opened is true, OpenVcl is skipped here, as in the constructors taking an extra flag or
	/// an int. The base is always passed true for Opened.
	/// </summary>
	protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
	{
	TVLTransparentColor._LoagVCLLibrary_();

		if( ! Opened )
			OpenVcl( "TVLTransparentColor", FormInitSection, !( ! m_FromDesignMode && m_InUpdate != 0 ) );

			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			__m_VCL_BackgroundInputPin = new OpenWire.Proxy.SinkPin( this, "BackgroundInputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( BackgroundInputPin );
			__m_VCL_EnablePin = new OpenWire.Proxy.StatePin( this, "EnablePin" );
			OpenWire.Proxy.Pin.OWPinRegister( EnablePin );

			Remove_VCL_Child( __m_VCL_TransparentColors );
			__m_VCL_TransparentColors = new ColorRanges( this, "TransparentColors" );

		base._VCL_InitializeDefaults( FormInitSection, true );
	}



	public TransparentColor( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002)
          : base( root, FormInitSection, false )
	{
		// m_InUpdate is raised only around initialization, so MakeVCLInstance ignores calls made
		// meanwhile. On any failure the component is disposed through the base before the
		// exception propagates.
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, true );
			m_InUpdate--;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}



  	public TransparentColor( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
          : base( root, FormInitSection, false )
	{
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}



  	public TransparentColor( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
          : base( FormInitSection )
	{
		try
		{

			_VCL_InitializeDefaults( FormInitSection, false );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}



  	public TransparentColor( IContainer container )
          : base( container )
	{
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate--;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}



  	public TransparentColor( IComponent root )
          : base( root )
	{
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate--;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}



  	/// <summary>
  	/// Calls base(100) and initializes with Opened true, so OpenVcl is not called here.
  	/// </summary>
  	public TransparentColor( int x )
          : base( 100 )
	{
		try
		{

			_VCL_InitializeDefaults( false, true );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}



  	public TransparentColor()
          : base( 100 )
	{
		try
		{

			_VCL_InitializeDefaults( false, false );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	}


	/// <summary>
	/// m_IsDisposed turns repeat calls into no-ops. Pins are unregistered from OpenWire before
	/// their objects are disposed.
	/// </summary>
	void	DisposeInternal()
	{
		if( m_IsDisposed ) return;
		if ( __VCL_TMP_Storage__ != null ) (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
		OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( BackgroundInputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
		(__m_VCL_InputPin as IDisposable)?.Dispose();
		(__m_VCL_BackgroundInputPin as IDisposable)?.Dispose();
		(__m_VCL_EnablePin as IDisposable)?.Dispose();
		__m_VCL_TransparentColors?.Dispose();

	}



	/// <summary>
	/// The finally block runs base disposal even if DisposeInternal throws; the non-disposing path
	/// goes straight to the base.
	/// </summary>
	override protected void Dispose( [MarshalAs(UnmanagedType.U1)] bool Disposing )
	{
		if( Disposing )
		{
			try
			{
				DisposeInternal();
			}
			finally
			{

				base.Dispose( true );
			}
		}
		else base.Dispose( false );
	}


	/// <summary>
	/// One VclTmpStorage slot per held property; IsAssigned tells a set value from an untouched
	/// one.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool> Enabled = new Vcl.VclTmpStorage<bool> ();
	}
}

/// <summary>
/// Designer collection editor for ColorRanges with ColorRange items; all behaviour comes from the
/// generic base.
/// </summary>
internal class ColorRangesCollectionEditor : VCLCustomCollectionEditor<ColorRanges, ColorRange>
{
    public ColorRangesCollectionEditor( Type type ) :
        base( type )
    {
    }
}
}
