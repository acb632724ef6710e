/*
 * Three wrapper classes keep DVD settings values either in a native object reached through a
 * handle or, while no handle exists, in a private temporary storage object, and copy values
 * between the two. The country and audio-language classes each hold one value: reads prefer
 * storage, then the native property, then a default, and writes go to storage when it exists or
 * can be created, otherwise to the native side. VCL_PopulateStorage moves the live value into
 * storage, VCL_PopulateFromStorage writes it back and drops the storage, and VCL_DestroyIntStorge
 * discards it. The settings class owns a level child, a country child and an OnChange dispatcher,
 * and passes storage teardown on to its children. Every constructor sets a flag at each exit so
 * that an exception leaves the object disposed through the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

#pragma warning disable 1591

namespace Ixvotix.VideoLab
{
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("DVD parental level country settings class.")]
public class DVDParentalLevelCountry : DVDBasicDefaultItem
{
/// <summary>
/// Disposes only the temporary storage, and does nothing once the base marks the object disposed;
/// the field itself is left as it is.
/// </summary>
private void DisposeStorage()
{
	if( m_IsDisposed )
		return;

	if( __VCL_TMP_Storage__ != null )
	{
		if( __VCL_TMP_Storage__ is IDisposable )
			((IDisposable)(__VCL_TMP_Storage__)).Dispose();
	}
}

/// <summary>
/// When disposing, the storage teardown runs inside try so that base.Dispose(true) still runs if
/// that teardown throws.
/// </summary>
protected override void Dispose(bool x)
{
if(x)
	try
	{
		DisposeStorage();
	}
	finally
	{
		base.Dispose(true);
	}
else
	base.Dispose(false);
}

/// <summary>
/// Storage exists only while no native handle has taken over the value, so this result tells
/// containers and copy constructors whether values are being kept locally.
/// </summary>
public override bool Get_Has_Storage()
{
	return __VCL_TMP_Storage__ != null;
}

/// <summary>
/// Storage that already exists is kept as it is. With a live handle, the current native Country is
/// read into new storage before the base runs; without one, the new storage starts empty.
/// </summary>
public override void VCL_PopulateStorage(bool InvalidateHandle)
{
	if( __VCL_TMP_Storage__ == null )
	{
       var __VCL_TMP_PROP__ = new DVDParentalLevelCountry.__T_VCL_TMP_STORAGE__();
	   if( Get_Own_Handle() != 0 )
	   {
		__VCL_TMP_PROP__.Country.Set( Country );
	   }
		__VCL_TMP_Storage__ = __VCL_TMP_PROP__;
	}
	
	base.VCL_PopulateStorage( InvalidateHandle );
}

/// <summary>
/// Runs only with both a handle and storage. The field is cleared before the assignment so that the
/// Country setter writes through to the native property instead of back into storage.
/// </summary>
public override void VCL_PopulateFromStorage()
{
	if( ( Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null) )
	{
		var __VCL_TMP_PROP__ = __VCL_TMP_Storage__;
		__VCL_TMP_Storage__ = null;
		// An unassigned slot is skipped, so the native value stays as it is rather than being
		// overwritten with a default.
		if( __VCL_TMP_PROP__.Country.IsAssigned() )
		   Country = __VCL_TMP_PROP__.Country.Get();

			if( __VCL_TMP_PROP__ is IDisposable )
				((IDisposable)__VCL_TMP_PROP__).Dispose();
	}

	base.VCL_PopulateFromStorage();
}

[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[System.ComponentModel.DefaultValue(7)]
[System.ComponentModel.Description("Specifies the country/region for interpreting parental access levels and setting default languages.")]
[System.ComponentModel.Browsable(true)]
public short Country
{
	// The lookup order is an assigned storage slot, then the native integer property truncated to
	// short, then 7, which matches the DefaultValue attribute above.
	get
	{
		if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Country.IsAssigned() )
			return __VCL_TMP_Storage__.Country.Get();
		
		if( Get_Own_Handle() != 0 )
			return (short)(Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Country"));
		
		return 7;
	}
	set
	{
	    // With no handle and no storage there is nowhere to write, so storage is created on demand
	    // and the value is kept until a handle appears.
	    if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
			__VCL_TMP_Storage__ = new DVDParentalLevelCountry.__T_VCL_TMP_STORAGE__();

		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Country.Set( value ) ;
		else
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Country", (int)(value) );
	}
}

/// <summary>
/// Throws the locally kept value away without writing it to the native side, which is unlike
/// VCL_PopulateFromStorage.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	if( __VCL_TMP_Storage__ != null )
	{
			if( __VCL_TMP_Storage__ is IDisposable )
				((IDisposable)(__VCL_TMP_Storage__)).Dispose();
			
		__VCL_TMP_Storage__ = null; 
	}
	
	base.VCL_DestroyIntStorge();
}

/// <summary>
/// Holds one slot per property; IsAssigned separates a value that was set from one that was never
/// written.
/// </summary>
private class __T_VCL_TMP_STORAGE__
{
   public Vcl.VclTmpStorage<short> Country;
}

private DVDParentalLevelCountry.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

/// <summary>
/// Wraps an existing handle without creating storage, so Country is read from the native side right
/// away.
/// </summary>
public DVDParentalLevelCountry( int handle ):
	base( handle )
{
}

/// <summary>
/// Copy constructor: storage is created only if the container keeps its own values in storage, and
/// the value is then taken from other when it has one.
/// </summary>
public DVDParentalLevelCountry( Vcl.IVclContainer container, int handle, DVDParentalLevelCountry other ):
	base( container, handle, other )
{
	bool Constructed = false;
	try
	{
		if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new DVDParentalLevelCountry.__T_VCL_TMP_STORAGE__();

		if( other == null )
		{
			Constructed = true;
			return;
		}
		
		// When other keeps values locally, only an assigned slot is copied, and other's native
		// side is never consulted.
		if( other.__VCL_TMP_Storage__ != null )
		{
		   if( other.__VCL_TMP_Storage__.Country.IsAssigned() )
				Country = other.__VCL_TMP_Storage__.Country.Get();

			Constructed = true;
			return;
		}
		
		// When other has neither storage nor a handle there is no value to copy, so this object
		// keeps its default.
		if( (!other.Get_Has_Storage()) && (other.Get_Own_Handle() == 0) )
		{
			Constructed = true;
			return;
		}
		
		// Here other has a handle, so its getter reads the native property; the setter then stores
		// or writes the value depending on this object's state.
		Country = other.Country;

		Constructed = true;
	}
    finally
    {
		// Constructed is still false only if an exception left the try block, so a half-built
		// object is released through the base.
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// Storage is created only when the container itself keeps values in storage.
/// </summary>
public DVDParentalLevelCountry( Vcl.IVclContainer container, int handle ):
	base( container, handle )
{
	bool Constructed = false;
	try
	{
		if( !container.Get_Has_Storage() )
		{
			Constructed = true;
			return;
		}

		__VCL_TMP_Storage__ = new DVDParentalLevelCountry.__T_VCL_TMP_STORAGE__();
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// Same copy logic as the handle-based copy constructor, but the base finds this object by property
/// name within the container.
/// </summary>
public DVDParentalLevelCountry( Vcl.IVclContainer container, string property_name, DVDParentalLevelCountry other ):
	base( container, property_name, other )
{
	bool Constructed = false;
	try
	{
		if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new DVDParentalLevelCountry.__T_VCL_TMP_STORAGE__();

		if( other == null )
		{
			Constructed = true;
			return;
		}
		
		if( other.__VCL_TMP_Storage__ != null )
		{
		   if( other.__VCL_TMP_Storage__.Country.IsAssigned() )
				Country = other.__VCL_TMP_Storage__.Country.Get();

			Constructed = true;
			return;
		}
		
		if( (!other.Get_Has_Storage()) && (other.Get_Own_Handle() == 0) )
		{
			Constructed = true;
			return;
		}
		
		Country = other.Country;

		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// Storage is created only when the container keeps values in storage, as in the handle-based
/// overload.
/// </summary>
public DVDParentalLevelCountry( Vcl.IVclContainer container, string property_name ):
	base( container, property_name )
{
	bool Constructed = false;
	try
	{
		if( !container.Get_Has_Storage() )
		{
			Constructed = true;
			return;
		}

		__VCL_TMP_Storage__ = new DVDParentalLevelCountry.__T_VCL_TMP_STORAGE__();
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

public DVDParentalLevelCountry( Vcl.IVclContainer container ):
	base( container )
{
	bool Constructed = false;
	try
	{
		if( !container.Get_Has_Storage() )
		{
			Constructed = true;
			return;
		}

		__VCL_TMP_Storage__ = new DVDParentalLevelCountry.__T_VCL_TMP_STORAGE__();
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// With no container or handle, storage is always created, so values are kept locally from the
/// start.
/// </summary>
public DVDParentalLevelCountry()
{
	bool Constructed = false;
	try
	{
		__VCL_TMP_Storage__ = new DVDParentalLevelCountry.__T_VCL_TMP_STORAGE__();
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}
}

/// <summary>
/// Groups a parental level child and a country child under one native object, and routes the native
/// OnChange notification to the Change event.
/// </summary>
[System.ComponentModel.Description("DVD parental level settings class.")]
[System.ComponentModel.ToolboxItem(false)]
public class DVDParentalLevelSettings : DVDBasicItem
{
/// <summary>
/// Clears the dispatcher's OnChange registration on the native handle before the children are
/// disposed; the m_IsDisposed guard stops this from running twice.
/// </summary>
private void DisposeChildren()
{
	if( m_IsDisposed )
		return;

	__m_VCL_OnChangeDispatch.ClearReff( Get_Own_Handle(), "OnChange" );

	IDisposable level = __m_VCL_Level;
	if( level != null )
		level.Dispose();

	IDisposable country = __m_VCL_Country;
	if( country != null )
		country.Dispose();
}

protected override void Dispose(bool x)
{
if(x)
	try
	{
		DisposeChildren();
	}
	finally
	{
		base.Dispose(true);
	}
else
	base.Dispose(false);
}

/// <summary>
/// With a live handle, the dispatcher is checked again against the current delegate chain, so
/// handlers added before the handle existed get connected.
/// </summary>
public override void VCL_PopulateFromStorage()
{
	if( Get_Own_Handle() != 0 )
		__m_VCL_OnChangeDispatch.CheckReff( Get_Own_Handle(), "OnChange", __m_VCL_OnChange );

	base.VCL_PopulateFromStorage();
}

/// <summary>
/// Holds the combined delegate chain; the dispatcher is always given the whole chain rather than
/// the single handler being added or removed.
/// </summary>
DVDIntegerChangeNotify __m_VCL_OnChange;
Ixvotix.VideoLab.Native.VLDVDPlayer._DVDIntegerChangeNotify_ __m_VCL_OnChangeDispatch;
[System.ComponentModel.Description("On parental level change event.")]
public event DVDIntegerChangeNotify Change
{
	// The dispatcher is called on every add, even with handle 0, so the registration follows the
	// latest chain.
	add
	{
		__m_VCL_OnChange = (DVDIntegerChangeNotify)System.Delegate.Combine( __m_VCL_OnChange,  value );
		
		__m_VCL_OnChangeDispatch.AddReff( Get_Own_Handle(), "OnChange", __m_VCL_OnChange );
	}
	
	// After removal the chain may be null; that null chain is still passed on so the dispatcher
	// can drop or update its registration.
	remove
	{
		__m_VCL_OnChange = (DVDIntegerChangeNotify)System.Delegate.Remove( __m_VCL_OnChange, value );

		__m_VCL_OnChangeDispatch.RemoveReff( Get_Own_Handle(), "OnChange", __m_VCL_OnChange );
	}
}

DVDParentalLevel __m_VCL_Level;
[System.ComponentModel.Browsable(true)]
[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
[System.ComponentModel.Description("Specifies the desired parental level.")]
public DVDParentalLevel Level
{
	get
	{
		return __m_VCL_Level;
	}
	set
	{
		// The old child is detached before it is replaced; the new child is a copy of value bound
		// to this object under "Level", so the caller's instance is never stored.
		Remove_VCL_Child( __m_VCL_Level );
		__m_VCL_Level = new DVDParentalLevel( this, "Level", value );
	}
}

DVDParentalLevelCountry __m_VCL_Country;
[System.ComponentModel.Browsable(true)]
[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
[System.ComponentModel.Description("Specifies the parental level country settings.")]
public DVDParentalLevelCountry Country
{
	get
	{
		return __m_VCL_Country;
	}
	set
	{
		// As with Level, the value is copied into a new child under "Country", and the child that
		// was passed in stays separate from this object.
		Remove_VCL_Child( __m_VCL_Country );
		__m_VCL_Country = new DVDParentalLevelCountry( this, "Country", value );
	}
}

/// <summary>
/// Both children are assumed non-null; every constructor creates them before it finishes, so
/// teardown reaches each child before the base.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	__m_VCL_Level.VCL_DestroyIntStorge();
	__m_VCL_Country.VCL_DestroyIntStorge();

	base.VCL_DestroyIntStorge();
}

/// <summary>
/// The dispatcher is created first because the children and the event accessors depend on this
/// object being fully wired.
/// </summary>
public DVDParentalLevelSettings( int handle ):
	base( handle )
{
	bool Constructed = false;
	try
	{
		__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDIntegerChangeNotify_( this ); 
		__m_VCL_Level = new DVDParentalLevel( this, "Level" );
		__m_VCL_Country = new DVDParentalLevelCountry( this, "Country" );
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// A null source gives default children; otherwise each child is built as a copy of the matching
/// child of other.
/// </summary>
public DVDParentalLevelSettings( Vcl.IVclContainer container, int handle, DVDParentalLevelSettings other ):
	base( container, handle, other )
{
	bool Constructed = false;
	try
	{
		__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDIntegerChangeNotify_( this ); 
		// With no source object, both children are created with their defaults.
		if( other == null )
		{
			__m_VCL_Level = new DVDParentalLevel( this, "Level" );
			__m_VCL_Country = new DVDParentalLevelCountry( this, "Country" );
			Constructed = true;
			return;
		}

		__m_VCL_Level = new DVDParentalLevel( this, "Level", other.Level );
		__m_VCL_Country = new DVDParentalLevelCountry( this, "Country", other.Country );
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// Creates default children bound to this object by property name, with no source to copy from.
/// </summary>
public DVDParentalLevelSettings( Vcl.IVclContainer container, int handle ):
	base( container, handle )
{
	bool Constructed = false;
	try
	{
		__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDIntegerChangeNotify_( this ); 
		__m_VCL_Level = new DVDParentalLevel( this, "Level" );
		__m_VCL_Country = new DVDParentalLevelCountry( this, "Country" );
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// Same as the handle-based copy constructor, except the base locates this object by property name.
/// </summary>
public DVDParentalLevelSettings( Vcl.IVclContainer container, string property_name, DVDParentalLevelSettings other ):
	base( container, property_name, other )
{
	bool Constructed = false;
	try
	{
		__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDIntegerChangeNotify_( this ); 
		// With no source object, both children are created with their defaults.
		if( other == null )
		{
			__m_VCL_Level = new DVDParentalLevel( this, "Level" );
			__m_VCL_Country = new DVDParentalLevelCountry( this, "Country" );
			Constructed = true;
			return;
		}

		__m_VCL_Level = new DVDParentalLevel( this, "Level", other.Level );
		__m_VCL_Country = new DVDParentalLevelCountry( this, "Country", other.Country );
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// Creates the dispatcher and default children, as in the other overloads without a source.
/// </summary>
public DVDParentalLevelSettings( Vcl.IVclContainer container, string property_name ):
	base( container, property_name )
{
	bool Constructed = false;
	try
	{
		__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDIntegerChangeNotify_( this ); 
		__m_VCL_Level = new DVDParentalLevel( this, "Level" );
		__m_VCL_Country = new DVDParentalLevelCountry( this, "Country" );
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// Container-only overload: the dispatcher and both children are created the same way.
/// </summary>
public DVDParentalLevelSettings( Vcl.IVclContainer container ):
	base( container )
{
	bool Constructed = false;
	try
	{
		__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDIntegerChangeNotify_( this ); 
		__m_VCL_Level = new DVDParentalLevel( this, "Level" );
		__m_VCL_Country = new DVDParentalLevelCountry( this, "Country" );
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// Each child sees this object as its container, so whether a child gets storage depends on this
/// object's Get_Has_Storage.
/// </summary>
public DVDParentalLevelSettings()
{
	bool Constructed = false;
	try
	{
		__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDIntegerChangeNotify_( this ); 
		__m_VCL_Level = new DVDParentalLevel( this, "Level" );
		__m_VCL_Country = new DVDParentalLevelCountry( this, "Country" );
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}
}

/// <summary>
/// Adds one Extension value to the default-language base and uses the same storage-or-handle scheme
/// as the country class.
/// </summary>
[System.ComponentModel.Description("DVD default audio language settings class.")]
[System.ComponentModel.ToolboxItem(false)]
public class DVDDefaultAudioLanguage : DVDDefaultLanguage
{
/// <summary>
/// Disposes only this class's storage; the base's own state is left to base.Dispose.
/// </summary>
private void DisposeStorage()
{
	if( m_IsDisposed )
		return;

	if( __VCL_TMP_Storage__ != null )
	{
		if( __VCL_TMP_Storage__ is IDisposable )
			((IDisposable)(__VCL_TMP_Storage__)).Dispose();
	}
}

protected override void Dispose(bool x)
{
if(x)
	try
	{
		DisposeStorage();
	}
	finally
	{
		base.Dispose(true);
	}
else
	base.Dispose(false);
}

/// <summary>
/// True while Extension is kept locally rather than in the native object.
/// </summary>
public override bool Get_Has_Storage()
{
	return __VCL_TMP_Storage__ != null;
}

/// <summary>
/// Existing storage is kept. A new one captures the native Extension when a handle exists and stays
/// empty otherwise, before the base does its own work.
/// </summary>
public override void VCL_PopulateStorage(bool InvalidateHandle)
{
	if( __VCL_TMP_Storage__ == null )
	{
       var __VCL_TMP_PROP__ = new DVDDefaultAudioLanguage.__T_VCL_TMP_STORAGE__();
	   if( Get_Own_Handle() != 0 )
	   {
		__VCL_TMP_PROP__.Extension.Set( Extension );
	   }
		__VCL_TMP_Storage__ = __VCL_TMP_PROP__;
	}
	
	base.VCL_PopulateStorage( InvalidateHandle );
}

/// <summary>
/// The field is cleared first so that the Extension setter writes to the native property; an
/// unassigned slot leaves the native value unchanged.
/// </summary>
public override void VCL_PopulateFromStorage()
{
	if( ( Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null) )
	{
		var __VCL_TMP_PROP__ = __VCL_TMP_Storage__;
		__VCL_TMP_Storage__ = null;
		if( __VCL_TMP_PROP__.Extension.IsAssigned() )
		   Extension = __VCL_TMP_PROP__.Extension.Get();

			if( __VCL_TMP_PROP__ is IDisposable )
				((IDisposable)__VCL_TMP_PROP__).Dispose();
	}

	base.VCL_PopulateFromStorage();
}

[System.ComponentModel.DefaultValue(DVDAudioLangExtetnsion.dvdUndefined)]
[System.ComponentModel.Browsable(true)]
[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
[System.ComponentModel.Description("Specifies the desired default language extension.")]
public DVDAudioLangExtetnsion Extension
{
	// Unlike the country getter, any existing storage answers the read without an IsAssigned
	// check. Without storage, the native integer is cast to the enum, and with no handle the
	// result is dvdUndefined.
	get
	{
		if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Extension.Get();
		
		if( Get_Own_Handle() != 0 )
			return (DVDAudioLangExtetnsion)(Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Extension"));
		
		return DVDAudioLangExtetnsion.dvdUndefined;
	}
	set
	{
	    // With no handle and no storage, storage is created so the value survives until a handle
	    // appears.
	    if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
			__VCL_TMP_Storage__ = new DVDDefaultAudioLanguage.__T_VCL_TMP_STORAGE__();

		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Extension.Set( value ) ;
		else
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Extension", (int)(value) );
	}
}

/// <summary>
/// Discards the local value without writing it to the native side, then lets the base clear its own
/// storage.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	if( __VCL_TMP_Storage__ != null )
	{
			if( __VCL_TMP_Storage__ is IDisposable )
				((IDisposable)(__VCL_TMP_Storage__)).Dispose();
			
		__VCL_TMP_Storage__ = null; 
	}
	
	base.VCL_DestroyIntStorge();
}

/// <summary>
/// A single slot that tracks whether Extension was ever assigned.
/// </summary>
private class __T_VCL_TMP_STORAGE__
{
   public Vcl.VclTmpStorage<DVDAudioLangExtetnsion> Extension;
}

private DVDDefaultAudioLanguage.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

/// <summary>
/// Bound to an existing handle with no storage, so every access goes to the native side.
/// </summary>
public DVDDefaultAudioLanguage( int handle ):
	base( handle )
{
}

/// <summary>
/// Copies other's assigned Extension from its storage, or reads it through other's handle; if other
/// has neither storage nor a handle, nothing is copied.
/// </summary>
public DVDDefaultAudioLanguage( Vcl.IVclContainer container, int handle, DVDDefaultAudioLanguage other ):
	base( container, handle, other )
{
	bool Constructed = false;
	try
	{
		if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new DVDDefaultAudioLanguage.__T_VCL_TMP_STORAGE__();

		if( other == null )
		{
			Constructed = true;
			return;
		}
		
		if( other.__VCL_TMP_Storage__ != null )
		{
		   if( other.__VCL_TMP_Storage__.Extension.IsAssigned() )
				Extension = other.__VCL_TMP_Storage__.Extension.Get();

			Constructed = true;
			return;
		}
		
		if( (!other.Get_Has_Storage()) && (other.Get_Own_Handle() == 0) )
		{
			Constructed = true;
			return;
		}
		
		Extension = other.Extension;

		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// Storage is created only when the container keeps values in storage.
/// </summary>
public DVDDefaultAudioLanguage( Vcl.IVclContainer container, int handle ):
	base( container, handle )
{
	bool Constructed = false;
	try
	{
		if( !container.Get_Has_Storage() )
		{
			Constructed = true;
			return;
		}

		__VCL_TMP_Storage__ = new DVDDefaultAudioLanguage.__T_VCL_TMP_STORAGE__();
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// Same copy sequence as the handle-based copy constructor, with the base locating this object by
/// property name.
/// </summary>
public DVDDefaultAudioLanguage( Vcl.IVclContainer container, string property_name, DVDDefaultAudioLanguage other ):
	base( container, property_name, other )
{
	bool Constructed = false;
	try
	{
		if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new DVDDefaultAudioLanguage.__T_VCL_TMP_STORAGE__();

		if( other == null )
		{
			Constructed = true;
			return;
		}
		
		if( other.__VCL_TMP_Storage__ != null )
		{
		   if( other.__VCL_TMP_Storage__.Extension.IsAssigned() )
				Extension = other.__VCL_TMP_Storage__.Extension.Get();

			Constructed = true;
			return;
		}
		
		if( (!other.Get_Has_Storage()) && (other.Get_Own_Handle() == 0) )
		{
			Constructed = true;
			return;
		}
		
		Extension = other.Extension;

		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// Creates storage only if the container is itself holding values locally.
/// </summary>
public DVDDefaultAudioLanguage( Vcl.IVclContainer container, string property_name ):
	base( container, property_name )
{
	bool Constructed = false;
	try
	{
		if( !container.Get_Has_Storage() )
		{
			Constructed = true;
			return;
		}

		__VCL_TMP_Storage__ = new DVDDefaultAudioLanguage.__T_VCL_TMP_STORAGE__();
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// Mirrors the container-and-name overload without a property name.
/// </summary>
public DVDDefaultAudioLanguage( Vcl.IVclContainer container ):
	base( container )
{
	bool Constructed = false;
	try
	{
		if( !container.Get_Has_Storage() )
		{
			Constructed = true;
			return;
		}

		__VCL_TMP_Storage__ = new DVDDefaultAudioLanguage.__T_VCL_TMP_STORAGE__();
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}

/// <summary>
/// Always starts with storage, because no container or handle exists yet.
/// </summary>
public DVDDefaultAudioLanguage()
{
	bool Constructed = false;
	try
	{
		__VCL_TMP_Storage__ = new DVDDefaultAudioLanguage.__T_VCL_TMP_STORAGE__();
		Constructed = true;
	}
    finally
    {
		if( !Constructed )
			base.Dispose( true );
    }
}
}
}
