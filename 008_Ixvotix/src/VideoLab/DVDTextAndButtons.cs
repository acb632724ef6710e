/*
 * Wraps two native DVD objects, identified by integer handles, for managed use and the designer.
 * DVDText owns a DVDTextLanguages child, which it builds from the native languages handle (or 0
 * when unbound), rebuilds when storage is repopulated, and disposes with itself. DVDButtons passes
 * navigation, hit-testing and counts straight to native calls. While it has no native handle, it
 * buffers EnableMouse and SelectedIndex in a temporary storage object. VCL_PopulateFromStorage
 * later writes those buffered values to the native object and re-registers the two event
 * dispatchers with the current handle. Each constructor uses a success flag so that a throw during
 * construction disposes the base object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Vcl;
using Ixvotix.Design;

namespace Ixvotix.VideoLab
{

[Description("DVD text class.")]
[ToolboxItem(false)]
public class DVDText : DVDBasicItem
{
	/// <summary>
	/// When a native handle now exists, the old languages child is removed and passed as the third
	/// argument of the new one, the slot the copy constructors use for a source instance. The new
	/// child is bound to the native languages handle. This runs before the base call.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			Remove_VCL_Child( __m_VCL_Languages );
			__m_VCL_Languages = new DVDTextLanguages( this, Native.TVLDVDText.GetVC_Languages( Get_Own_Handle() ), __m_VCL_Languages );
		}
		base.VCL_PopulateFromStorage();
	}
	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description("Returns the languages settings.")]
	[Browsable(false)]
	public DVDTextLanguages Languages
	{
		// This can be null after a copy constructor received a null source, so callers must allow
		// for that.
		get { return __m_VCL_Languages; }
	}

    DVDTextLanguages __m_VCL_Languages;
	/// <summary>
	/// Clears the languages child's storage before the base clears this object's storage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		// Languages may be null here, as in disposal.
		__m_VCL_Languages?.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// The languages child gets the native languages handle when this object has a handle, and 0
	/// otherwise.
	/// </summary>
	public DVDText( int handle ) : base( handle )
	{
		// The flag is set only after every field is assigned. If an exception escapes first, the
		// finally block calls base.Dispose(true). True means "keep the object", not "dispose it".
		bool __dispose__ = false;

		try
		{
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_Languages = new DVDTextLanguages( this, Native.TVLDVDText.GetVC_Languages( Get_Own_Handle() ) );
				__dispose__ = true;
			}
			else
			{
				__m_VCL_Languages = new DVDTextLanguages( this, 0 );
				__dispose__ = true;
			}

		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// With a null source, construction ends early and Languages stays null. The null-conditional
	/// calls in VCL_DestroyIntStorge and __dg_dispose rely on this.
	/// </summary>
	public DVDText( IVclContainer container, int handle, DVDText other ) : base( container, handle, other )
	{
		bool __dispose__ = false;

		try
		{
			if( other == null )
			{
				__dispose__ = true;
				return; // From constructor
			}
			
			if( Get_Own_Handle() != 0 )
			{
				// The source's Languages object is passed so the new child can take its settings
				// from it.
				__m_VCL_Languages = new DVDTextLanguages( this, Native.TVLDVDText.GetVC_Languages( Get_Own_Handle() ), other.Languages );
				__dispose__ = true;
			}
			else
			{
				__m_VCL_Languages = new DVDTextLanguages( this, 0, other.Languages );
				__dispose__ = true;
			}
		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}

	public DVDText( IVclContainer container, int handle ) : base( container, handle )
	{
		bool __dispose__ = false;

		try
		{
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_Languages = new DVDTextLanguages( this, Native.TVLDVDText.GetVC_Languages( Get_Own_Handle() ) );
				__dispose__ = true;
			}
			else
			{
				__m_VCL_Languages = new DVDTextLanguages( this, 0 );
				__dispose__ = true;
			}

		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}
	
	public DVDText( IVclContainer container, string property_name, DVDText other ) : base( container, property_name, other )
	{
		bool __dispose__ = false;

		try
		{
			if( other == null )
			{
				__dispose__ = true;
				return; // From constructor
			}
			
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_Languages = new DVDTextLanguages( this, Native.TVLDVDText.GetVC_Languages( Get_Own_Handle() ), other.Languages );
				__dispose__ = true;
			}
			else
			{
				__m_VCL_Languages = new DVDTextLanguages( this, 0, other.Languages );
				__dispose__ = true;
			}
		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}

	public DVDText( IVclContainer container, string property_name ) : base( container, property_name )
	{
		bool __dispose__ = false;

		try
		{
			if( Get_Own_Handle() != 0 )
			{
				__m_VCL_Languages = new DVDTextLanguages( this, Native.TVLDVDText.GetVC_Languages( Get_Own_Handle() ) );
				__dispose__ = true;
			}
			else
			{
				__m_VCL_Languages = new DVDTextLanguages( this, 0 );
				__dispose__ = true;
			}

		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// With only a container, the languages child is built from its owner alone, with no handle
	/// argument.
	/// </summary>
	public DVDText( IVclContainer container ) : base( container )
	{
		bool __dispose__ = false;

		try
		{
			__m_VCL_Languages = new DVDTextLanguages( this );
			__dispose__ = true;
		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}

	public DVDText()
	{
		bool __dispose__ = false;

		try
		{
			__m_VCL_Languages = new DVDTextLanguages( this );
			__dispose__ = true;
		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Returns at once once this object is disposed, so a repeated Dispose does not reach the
	/// languages child a second time.
	/// </summary>
	void __dg_dispose()
    {
		if( m_IsDisposed )
			return; // From __dg_dispose();
	
		__m_VCL_Languages?.Dispose();
	}

	/// <summary>
	/// With true, the languages child is disposed first. The finally block still runs
	/// base.Dispose(true) if that throws. With false, only the base runs and no managed child is
	/// touched.
	/// </summary>
	protected override void Dispose( [ MarshalAs( UnmanagedType.U1 ) ] bool Value )
	{
		if( Value )
		{
			try
			{
				__dg_dispose();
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

namespace Ixvotix.VideoLab
{

[ToolboxItem(false)]
[Description("Menu buttons list class.")]
public class DVDButtons : DVDBasicList
{
    /// <summary>
    /// Each event keeps its combined delegate list here, next to a dispatcher that registers that
    /// list with the native object under a property name.
    /// </summary>
    DVDChangeNotify __m_VCL_OnChange;
    Native.VLDVDPlayer._DVDChangeNotify_ __m_VCL_OnChangeDispatch;
    DVDIntegerChangeNotify __m_VCL_OnAutoActivated;
    Native.VLDVDPlayer._DVDIntegerChangeNotify_ __m_VCL_OnAutoActivatedDispatch;
	/// <summary>
	/// True while values are being buffered in the temporary storage rather than in a native
	/// object.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}
		
	/// <summary>
	/// Storage is created only if none exists. With a live handle, the current values are captured
	/// before ATemp is assigned to the field. If ATemp were assigned first, the getters would read
	/// the empty storage instead of the native object.
	/// </summary>
	public override void VCL_PopulateStorage( [ MarshalAs( UnmanagedType.U1 ) ] bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			var ATemp = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				// With a live native object, its values are captured here to be restored later.
				ATemp.EnableMouse.Set( EnableMouse );
				ATemp.SelectedIndex.Set( SelectedIndex );
			}

			__VCL_TMP_Storage__ = ATemp;
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	/// <summary>
	/// The field is cleared before the setters run. Otherwise the setters would write back into the
	/// storage being drained instead of the native object. Only values that were assigned are
	/// applied, so unset ones keep the native defaults.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				var ATemp = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				if( ATemp.EnableMouse.IsAssigned() )
					EnableMouse = ATemp.EnableMouse.Get();
				if( ATemp.SelectedIndex.IsAssigned() )
					SelectedIndex = ATemp.SelectedIndex.Get();
				(ATemp as IDisposable)?.Dispose();
			}

			// Registers the handler lists again against the current handle, since they may have
			// been added while no handle existed.
			__m_VCL_OnChangeDispatch.CheckReff( Get_Own_Handle(), "OnChange", __m_VCL_OnChange );
			__m_VCL_OnAutoActivatedDispatch.CheckReff( Get_Own_Handle(), "OnAutoActivated", __m_VCL_OnAutoActivated );

		}
		base.VCL_PopulateFromStorage();
	}
	
	[Description("On menu button change event.")]
	public event DVDChangeNotify Change
	{
		add
		{
			// The whole combined list, not just the added handler, is passed to the dispatcher, so
			// it always sees the current set.
			__m_VCL_OnChange = ( DVDChangeNotify )Delegate.Combine( __m_VCL_OnChange, value );
			__m_VCL_OnChangeDispatch.AddReff( Get_Own_Handle(), "OnChange", __m_VCL_OnChange );
		}

		remove
		{
			// After removal the list may be null when it was the last handler. That null is what
			// goes to RemoveReff.
			__m_VCL_OnChange = ( DVDChangeNotify )Delegate.Remove( __m_VCL_OnChange, value );
			__m_VCL_OnChangeDispatch.RemoveReff( Get_Own_Handle(), "OnChange", __m_VCL_OnChange );
		}
	}
	
	[Description("On button auto activated event.")]
	public event DVDIntegerChangeNotify AutoActivated
	{
		add
		{
			__m_VCL_OnAutoActivated = ( DVDIntegerChangeNotify )Delegate.Combine( __m_VCL_OnAutoActivated, value );
			__m_VCL_OnAutoActivatedDispatch.AddReff( Get_Own_Handle(), "OnAutoActivated", __m_VCL_OnAutoActivated );
		}

		remove
		{
			__m_VCL_OnAutoActivated = ( DVDIntegerChangeNotify )Delegate.Remove( __m_VCL_OnAutoActivated, value );
			__m_VCL_OnAutoActivatedDispatch.RemoveReff( Get_Own_Handle(), "OnAutoActivated", __m_VCL_OnAutoActivated );
		}
	}

	/// <summary>
	/// Each field records whether a value was set (IsAssigned), as well as the value itself.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public VclTmpStorage<bool> EnableMouse;
		public VclTmpStorage<int> SelectedIndex;
	}
	
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	[IndexerName( "Items" )]
	[Description("Allows access to each button of the menu.")]
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public DVDButton this[ uint Index ]
	{
		// Each access wraps the native item handle in a new DVDButton. Nothing is cached, and the
		// index is passed to native unchecked.
		get { return new DVDButton( Native.TVLDVDButtons.GetItem( Get_Own_Handle(), Index ) ); }
	}
	
	[Description("Enables or disabled the mouse button navigation.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[ Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	[DefaultValue(true)]
	public bool EnableMouse
	{
		// Order of lookup: an assigned buffered value, then the native integer property (nonzero
		// means true), then true for an unbound object, matching DefaultValue.
		[return: MarshalAs( UnmanagedType.U1 )]
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.EnableMouse.IsAssigned() )
				return __VCL_TMP_Storage__.EnableMouse.Get();

			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "EnableMouse" ) != 0;
			
			return true;
		}

		// An unbound object without storage gets storage here, so with no handle the value is
		// always buffered. With a handle, it is also buffered while storage exists, for example
		// between PopulateStorage and PopulateFromStorage. Otherwise 1 or 0 is written to the
		// native object.
		[param: MarshalAs( UnmanagedType.U1 )]
		set
		{
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.EnableMouse.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "EnableMouse", value ? 1 : 0 );
		}
	}
	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description("Indicates if the buttons can be selected and activated.")]
	[Browsable(false)]
	public bool CanSelect
	{
		// Reads native state directly with no buffering, so it depends on a live handle.
		[return: MarshalAs( UnmanagedType.U1 )]
		get { return Native.TVLDVDButtons.GetCanSelect( Get_Own_Handle() ); }
	}
	
	[Description("Returns the index of the currently selected button from the menu.")]
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int SelectedIndex
	{
		// Whenever storage exists, the stored value is returned. Otherwise the native value is
		// returned, or 0 when unbound.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.SelectedIndex.Get();

			if( Get_Own_Handle() != 0 )
				return Native.TVLDVDButtons.GetSelectedIndex( Get_Own_Handle() );
			
			return 0;
		}

		// Uses the same routing as the EnableMouse setter: buffer when unbound or while storage
		// exists, otherwise set it natively.
		set
		{
				if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.SelectedIndex.Set( value );
			else
				Native.TVLDVDButtons.SetSelectedIndex( Get_Own_Handle(), value );
		}
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description("Returns the number of buttons in the menu.")]
	public uint Count
	{
		// Count has no buffered fallback; it always asks the native object for its own handle.
		get { return Native.TVLDVDButtons.GetCount( Get_Own_Handle() ); }
	}

	/// <summary>
	/// The directional moves and activation calls return the native boolean result unchanged.
	/// </summary>
	[return: MarshalAs( UnmanagedType.U1 )]
	public bool Up()
	{
		return Native.TVLDVDButtons.Up( Get_Own_Handle() );
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	public bool Down()
	{
		return Native.TVLDVDButtons.Down( Get_Own_Handle() );
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	public bool Left()
	{
		return Native.TVLDVDButtons.Left( Get_Own_Handle() );
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	public bool Right()
	{
		return Native.TVLDVDButtons.Right( Get_Own_Handle() );
	}

	/// <summary>
	/// APosition is passed to native as is. This wrapper does no coordinate conversion.
	/// </summary>
	[return: MarshalAs( UnmanagedType.U1 )]
	public bool ActivateAtPosition( Point APosition )
	{
		return Native.TVLDVDButtons.ActivateAtPosition( Get_Own_Handle(), APosition );
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	public bool SelectAtPosition( Point APosition )
	{
		return Native.TVLDVDButtons.SelectAtPosition( Get_Own_Handle(), APosition );
	}

	/// <summary>
	/// Returns a new wrapper around whatever handle the native lookup gives for that point.
	/// </summary>
	public DVDButton GetButtonAtPosition( Point APosition )
	{
		return new DVDButton( Native.TVLDVDButtons.GetButtonAtPosition( Get_Own_Handle(), APosition ) );
	}

	[return: MarshalAs( UnmanagedType.U1 )]
	public bool Activate()
	{
		return Native.TVLDVDButtons.Activate( Get_Own_Handle() );
	}

	/// <summary>
	/// Drops any buffered values without applying them, then lets the base clear its own storage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// A handle-only instance starts without storage, so property writes go straight to native.
	/// </summary>
	public DVDButtons( int handle ) : base( handle )
	{
		bool __dispose__ = false;

		try
		{
			// The dispatchers are created in every constructor, so the event accessors and
			// PopulateFromStorage never meet a null dispatcher.
			__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDChangeNotify_( this );
			__m_VCL_OnAutoActivatedDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_( this );
			__dispose__ = true;
		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}
	
	public DVDButtons( IVclContainer container, int handle, DVDButtons other ) : base( container, handle, other )
	{
		bool __dispose__ = false;

		try
		{
			// Buffers values exactly when the container is buffering, so both are restored by the
			// same populate pass.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// The dispatchers are created before the null-source early return, so even a copy
			// without a source can take event handlers.
			__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDChangeNotify_( this );
			__m_VCL_OnAutoActivatedDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_( this );
			if( other == null )
			{
				__dispose__ = true;
				return; // From constructor
			}
			
			// When the source is buffering, only the values it actually assigned are copied. The
			// setters then route them to this object's storage or its native object.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.EnableMouse.IsAssigned() )
					EnableMouse = other.__VCL_TMP_Storage__.EnableMouse.Get();
				if( other.__VCL_TMP_Storage__.SelectedIndex.IsAssigned() )
					SelectedIndex = other.__VCL_TMP_Storage__.SelectedIndex.Get();

				__dispose__ = true;
				return; // From constructor
			}
			
			// A source with neither storage nor a handle has nothing to copy, so construction
			// stops with default values.
			if( ! other.Get_Has_Storage() && (other.Get_Own_Handle() == 0))
			{
				__dispose__ = true;
				return; // From constructor
			}

			// Otherwise the live values are read from the source's native object and written
			// through this object's setters.
			EnableMouse = other.EnableMouse;
			SelectedIndex = other.SelectedIndex;

			__dispose__ = true;
		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}

	public DVDButtons( IVclContainer container, int handle ) : base( container, handle )
	{
		bool __dispose__ = false;

		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDChangeNotify_( this );
			__m_VCL_OnAutoActivatedDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_( this );
			__dispose__ = true;
		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}
	
	public DVDButtons( IVclContainer container, string property_name, DVDButtons other ) : base( container, property_name, other )
	{
		bool __dispose__ = false;

		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDChangeNotify_( this );
			__m_VCL_OnAutoActivatedDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_( this );
			if( other == null )
			{
				__dispose__ = true;
				return; // From constructor
			}
			
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.EnableMouse.IsAssigned() )
					EnableMouse = other.__VCL_TMP_Storage__.EnableMouse.Get();
				if( other.__VCL_TMP_Storage__.SelectedIndex.IsAssigned() )
					SelectedIndex = other.__VCL_TMP_Storage__.SelectedIndex.Get();

				__dispose__ = true;
				return; // From constructor
			}
			
			if( ! other.Get_Has_Storage() && (other.Get_Own_Handle() == 0))
			{
				__dispose__ = true;
				return; // From constructor
			}

			EnableMouse = other.EnableMouse;
			SelectedIndex = other.SelectedIndex;

			__dispose__ = true;
		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}

	public DVDButtons( IVclContainer container, string property_name ) : base( container, property_name )
	{
		bool __dispose__ = false;

		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDChangeNotify_( this );
			__m_VCL_OnAutoActivatedDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_( this );
			__dispose__ = true;
		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}

	public DVDButtons( IVclContainer container ) : base( container )
	{
		bool __dispose__ = false;

		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDChangeNotify_( this );
			__m_VCL_OnAutoActivatedDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_( this );
			__dispose__ = true;
		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}

	public DVDButtons()
	{
		bool __dispose__ = false;

		try
		{
			// With no container or handle, this instance always starts buffering.
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDChangeNotify_( this );
			__m_VCL_OnAutoActivatedDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_( this );
			__dispose__ = true;
		}
		finally
		{
			if( !__dispose__ )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Disposes the buffered storage if it implements IDisposable. It then clears both native event
	/// registrations for the current handle, so no native callback targets this object any more.
	/// </summary>
	void __dg_dispose()
    {
		if( m_IsDisposed )
			return; // From __dg_dispose();
	
		{
			(__VCL_TMP_Storage__ as IDisposable)?.Dispose();
		}
		__m_VCL_OnChangeDispatch.ClearReff( Get_Own_Handle(), "OnChange" );
		__m_VCL_OnAutoActivatedDispatch.ClearReff( Get_Own_Handle(), "OnAutoActivated" );
	}

	/// <summary>
	/// With true, this type's cleanup runs first, and base.Dispose(true) follows in the finally
	/// block. With false, only the base runs.
	/// </summary>
	protected override void Dispose( [ MarshalAs( UnmanagedType.U1 ) ] bool Value )
	{
		if( Value )
		{
			try
			{
				__dg_dispose();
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
