/*
 * A mixer channel item keeps four settings (Coefficient, CombineOperation, Enabled,
 * WaitForDataBefore) either in a temporary managed storage object or on a native handle. While the
 * item has no own handle, setters create the storage and write into it. Once a handle exists and
 * the storage is null, getters and setters use native property calls. VCL_PopulateStorage copies
 * handle values into a new storage, and VCL_PopulateFromStorage pushes the assigned stored values
 * back onto the handle and drops the storage. Copy constructors take values from another item's
 * storage or, when it has none, from its live properties.
 */
using System;
using System.ComponentModel;

using VCL_Native = Ixvotix.VideoLab.Native;

namespace Ixvotix.VideoLab
{
[Description("Video mixer channels collection item.")]
[ToolboxItem(false)]
public class VideoMixerChannelItem : Vcl.VclCollectionItem
{
	/// <summary>
	/// After the base update, the old Offset child is detached through Remove_VCL_Child and a fresh
	/// one bound to this item replaces it.
	/// </summary>
	public override void VCLUpdate()
	{
	    base.VCLUpdate();
		Remove_VCL_Child( __m_VCL_Offset );
		__m_VCL_Offset = new Ixvotix.SignalLab.Offset( this, "Offset" );
		}

public override bool Get_Has_Storage()
{
  // Only the presence of the storage counts here; a handle does not affect the result.
  bool Result = __VCL_TMP_Storage__ != null;
  return Result;
  }

public override void VCL_PopulateStorage( bool InvalidateHandle )
{
  // An existing storage is kept as is, so values already buffered are not overwritten by handle
  // values.
  if( __VCL_TMP_Storage__ == null )
  {
    __T_VCL_TMP_STORAGE__ Source = new __T_VCL_TMP_STORAGE__();
    // Without an own handle there is nothing to read, so the new storage starts with no values
    // assigned.
    if( Get_Own_Handle() != 0 )
    {
      Source.Coefficient.Set( Coefficient );
      Source.CombineOperation.Set( CombineOperation );
      Source.Enabled.Set( Enabled );
      Source.WaitForDataBefore.Set( WaitForDataBefore );
      }

    this.__VCL_TMP_Storage__ = Source;
    }

  base.VCL_PopulateStorage( InvalidateHandle );
  }

public override void VCL_PopulateFromStorage()
{
  // This needs both a handle to write to and a storage to read from; without either, nothing is
  // transferred.
  if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
  {
    __T_VCL_TMP_STORAGE__ Source = __VCL_TMP_Storage__;
    // The storage is cleared before the assignments below so that the setters take the native
    // path. Because the handle is nonzero, they will not create a new storage and write the values
    // back into it.
    __VCL_TMP_Storage__ = null;

    // Only values that were explicitly set are pushed, so unassigned ones leave the native value
    // untouched.
    if( Source.Coefficient.IsAssigned() )
      Coefficient = Source.Coefficient.Get();

    if( Source.CombineOperation.IsAssigned() )
      CombineOperation = Source.CombineOperation.Get();

    if( Source.Enabled.IsAssigned() )
      Enabled = Source.Enabled.Get();

    if( Source.WaitForDataBefore.IsAssigned() )
      WaitForDataBefore = Source.WaitForDataBefore.Get();

    if( Source is IDisposable )
      ((IDisposable)Source).Dispose();
    }

  base.VCL_PopulateFromStorage();
  }

/// <summary>
/// This is the per-property buffer used while no native handle is available; each slot tracks
/// whether it has been assigned.
/// </summary>
class __T_VCL_TMP_STORAGE__
{
  public Vcl.VclTmpStorage<double> Coefficient;
  public Vcl.VclTmpStorage<CombineOperation> CombineOperation;
  public Vcl.VclTmpStorage<bool> Enabled;
  public Vcl.VclTmpStorage<Ixvotix.SignalLab.MixerChannelWaitType> WaitForDataBefore;
  }

/// <summary>
/// When this is null, every property reads and writes through the native handle (or falls back to
/// its default if there is no handle).
/// </summary>
__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

Ixvotix.SignalLab.Offset __m_VCL_Offset;

[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Description("Specifies the X,Y offset for the channel.")]
[Browsable( true )]
[Editor( typeof( Design.VideoLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor ))]
public Ixvotix.SignalLab.Offset Offset
{
  get
  {
    return __m_VCL_Offset;
    }

  set
  {
	Remove_VCL_Child( __m_VCL_Offset );
	__m_VCL_Offset = new Ixvotix.SignalLab.Offset( this, "Offset", value );
    }
  }

[Editor( typeof( Design.VideoLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor ))]
[Description("Specifies the multiplication transparency coefficient for the channel.")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Browsable( true )] 
public double Coefficient
{
  get
  {
    // Unlike CombineOperation and Enabled, this getter returns the stored value without checking
    // IsAssigned.
    if( __VCL_TMP_Storage__ != null )
      return __VCL_TMP_Storage__.Coefficient.Get();

    if( Get_Own_Handle() != 0 )
      return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), (string)"Coefficient"  );

    // With no storage and no handle, the property reads as 0.
    return (double)0;
  }

  set
  {
    // With neither a handle nor a storage, a storage is created so the value is buffered rather
    // than lost.
    if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
    {
      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      }

    // If a storage exists, it takes precedence even when a handle is present, so the value waits
    // there until VCL_PopulateFromStorage applies it.
    if( __VCL_TMP_Storage__ != null )
      __VCL_TMP_Storage__.Coefficient.Set( value );

    else
      Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), (string)"Coefficient", value );
    }
  }



[DefaultValue( CombineOperation.Over )]
[Editor( typeof( Design.VideoLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor ))]
[Description("Specifies the combine operation for the channel.")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Browsable( true )] 
public CombineOperation CombineOperation
{
  get
  {
    if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.CombineOperation.IsAssigned() )
      return __VCL_TMP_Storage__.CombineOperation.Get();

    if( Get_Own_Handle() != 0 )
      return (CombineOperation)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), (string)"CombineOperation" );

    // This fallback matches the DefaultValue attribute (Over).
    return CombineOperation.Over;
  }

  set
  {
    if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
    {
      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      }

    if( __VCL_TMP_Storage__ != null )
      __VCL_TMP_Storage__.CombineOperation.Set( value );

    else
      Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), (string)"CombineOperation", (int)value );
    }
  }

[DefaultValue( true )]
[Description("Enables/Disables the mixer channel.")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Editor( typeof( Design.VideoLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor ))]
[Browsable( true )] 
public bool Enabled
{
  get
  {
    if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Enabled.IsAssigned() )
      return __VCL_TMP_Storage__.Enabled.Get();

    if( Get_Own_Handle() != 0 )
      return VCL_Native.TVLVideoMixerChannelItem.GetEnabled(Get_Own_Handle());

    return true;
    }

  set
  {
    if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
    {
      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      }

    if( __VCL_TMP_Storage__ != null )
      __VCL_TMP_Storage__.Enabled.Set( value );

    else
      VCL_Native.TVLVideoMixerChannelItem.SetEnabled( Get_Own_Handle(), value);
    }
  }

[DefaultValue( Ixvotix.SignalLab.MixerChannelWaitType.Default)]
[Description("Specifies the channel start behavior.")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Editor( typeof( Design.VideoLab.LocalPropertyEditor ), typeof(System.Drawing.Design.UITypeEditor ))]
[Browsable( true )] 
public Ixvotix.SignalLab.MixerChannelWaitType WaitForDataBefore
{
  get
  {
    if( __VCL_TMP_Storage__ != null )
      return __VCL_TMP_Storage__.WaitForDataBefore.Get();

    if( Get_Own_Handle() != 0 )
      return (Ixvotix.SignalLab.MixerChannelWaitType)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), (string)"WaitForDataBefore" );

    return Ixvotix.SignalLab.MixerChannelWaitType.Default;
  }

  set
  {
    if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
    {
      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      }

    if( __VCL_TMP_Storage__ != null )
      __VCL_TMP_Storage__.WaitForDataBefore.Set( value );

    else
      Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), (string)"WaitForDataBefore", (int)value );
    }
  }

[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Browsable(false)] 
public override Vcl.VclBinaryData InternalData
{
  get { return fBinaryData; }
  set
  {
    // The same data object is kept, and it is told that this item owns it; a null value is stored
    // as is.
    fBinaryData = value;
    if( fBinaryData != null )
      fBinaryData.SetOwner( this );
    }
  }



/// <summary>
/// Buffered values are discarded without being applied, and then the Offset child and the base
/// clear their own storage.
/// </summary>
public override void VCL_DestroyIntStorge()
{
  if( __VCL_TMP_Storage__ != null )
    {
    if( __VCL_TMP_Storage__ is IDisposable )
      ((IDisposable)__VCL_TMP_Storage__).Dispose();

    __VCL_TMP_Storage__ = null;
    }

  // Every constructor and the Offset setter assign this field, so it is not null here.
  __m_VCL_Offset.VCL_DestroyIntStorge();
  base.VCL_DestroyIntStorge();
  }

void ReleaseOwned()
{
  // Returning here prevents a second dispose of the storage and the Offset child.
  if( m_IsDisposed )
    return;

  if( __VCL_TMP_Storage__ != null )
    {
    if( __VCL_TMP_Storage__ is IDisposable )
      ((IDisposable)__VCL_TMP_Storage__).Dispose();
    }

  if( __m_VCL_Offset != null )
    ((IDisposable)__m_VCL_Offset).Dispose();
  }

protected override void Dispose( bool disposing )
{
  if( disposing )
    {
    // The finally block makes sure the base dispose still runs if releasing the owned objects
    // throws.
    try
      {
      ReleaseOwned();
      }

    finally
      {
      base.Dispose( true );
      }
    }

  else
    base.Dispose( false );
  }

/// <summary>
/// A parameterless item always starts with a storage, so values set before a handle exists are
/// buffered.
/// </summary>
public VideoMixerChannelItem() : base()
{
  this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
  __m_VCL_Offset = new Ixvotix.SignalLab.Offset( this, "Offset" );
}

/// <summary>
/// No storage is created, so when the own handle is nonzero the properties go straight to the
/// native side.
/// </summary>
public VideoMixerChannelItem( int handle ) : base( handle )
{
  __m_VCL_Offset = new Ixvotix.SignalLab.Offset( this, "Offset" );
}

public VideoMixerChannelItem( Vcl.IVclContainer container ) : base( container ) 
{
  // The item buffers only when its container does, which keeps an item and its collection in the
  // same mode.
  if( container.Get_Has_Storage() )
    this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
  __m_VCL_Offset = new Ixvotix.SignalLab.Offset( this, "Offset" );
}

public VideoMixerChannelItem( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) 
{
  if( container.Get_Has_Storage() )
    this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
  __m_VCL_Offset = new Ixvotix.SignalLab.Offset( this, "Offset" );
}

public VideoMixerChannelItem( Vcl.IVclContainer container, int handle ) : base( container, handle ) 
{
  if( container.Get_Has_Storage() )
    this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
  __m_VCL_Offset = new Ixvotix.SignalLab.Offset( this, "Offset" );
}

public VideoMixerChannelItem( Vcl.IVclContainer container, string property_name, VideoMixerChannelItem other ) : base( container, property_name, other ) 
{
  if( container.Get_Has_Storage() )
    this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
  // A null source gets an offset with its defaults.
  if( other == null )
    {
    __m_VCL_Offset = new Ixvotix.SignalLab.Offset( this, "Offset" );
    return;
    }

  __m_VCL_Offset = new Ixvotix.SignalLab.Offset( this, "Offset", other.Offset );
  // The other item's buffered values are preferred, and only the assigned ones are copied.
  // Assigning through this item's setters sends each value to this item's storage or handle,
  // whichever is active.
  if( other.__VCL_TMP_Storage__ != null )
    {
    if( other.__VCL_TMP_Storage__.Coefficient.IsAssigned() )
      Coefficient = other.__VCL_TMP_Storage__.Coefficient.Get();

    if( other.__VCL_TMP_Storage__.CombineOperation.IsAssigned() )
      CombineOperation = other.__VCL_TMP_Storage__.CombineOperation.Get();

    if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
      Enabled = other.__VCL_TMP_Storage__.Enabled.Get();

    if( other.__VCL_TMP_Storage__.WaitForDataBefore.IsAssigned() )
      WaitForDataBefore = other.__VCL_TMP_Storage__.WaitForDataBefore.Get();
    }

  else
    if(( other.Get_Has_Storage() ) || ( other.Get_Own_Handle() != 0 ))
    {
      // The other item has no storage here, so its getters read from its native handle.
      Coefficient = other.Coefficient;
      CombineOperation = other.CombineOperation;
      Enabled = other.Enabled;
      WaitForDataBefore = other.WaitForDataBefore;
      }

  // The same InternalData reference is assigned, and the setter makes this item its owner.
  InternalData = other.InternalData;
  }

/// <summary>
/// This follows the same copy rules as the constructor above, but the base is bound to a native
/// handle instead of a property name.
/// </summary>
public VideoMixerChannelItem( Vcl.IVclContainer container, int handle, VideoMixerChannelItem other ) : base( container, handle, other ) 
{
  if( container.Get_Has_Storage() )
    this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
  if( other == null )
    {
    __m_VCL_Offset = new Ixvotix.SignalLab.Offset( this, "Offset" );
    return;
    }

  __m_VCL_Offset = new Ixvotix.SignalLab.Offset( this, "Offset", other.Offset );
  if( other.__VCL_TMP_Storage__ != null )
    {
    if( other.__VCL_TMP_Storage__.Coefficient.IsAssigned() )
      Coefficient = other.__VCL_TMP_Storage__.Coefficient.Get();

    if( other.__VCL_TMP_Storage__.CombineOperation.IsAssigned() )
      CombineOperation = other.__VCL_TMP_Storage__.CombineOperation.Get();

    if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
      Enabled = other.__VCL_TMP_Storage__.Enabled.Get();

    if( other.__VCL_TMP_Storage__.WaitForDataBefore.IsAssigned() )
      WaitForDataBefore = other.__VCL_TMP_Storage__.WaitForDataBefore.Get();
    }

  else
    if(( other.Get_Has_Storage() ) || ( other.Get_Own_Handle() != 0 ))
    {
      Coefficient = other.Coefficient;
      CombineOperation = other.CombineOperation;
      Enabled = other.Enabled;
      WaitForDataBefore = other.WaitForDataBefore;
      }

  InternalData = other.InternalData;
  }
}
}
