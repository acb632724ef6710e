/*
 * Exposes a native TVLDSFromSourceFilter object, reached through a handle, as a designer-visible
 * component with three OpenWire pins and four settings. A setting is read from a temporary storage
 * object while one exists. It is written there while storage exists or no handle exists; otherwise
 * it goes straight to the native integer property of the same name. VCL_PopulateStorage and
 * VCL_PopulateFromStorage move values between the storage and the native object. Every constructor
 * runs _VCL_InitializeDefaults, which calls the library loader, opens the native object unless
 * told it is already open, creates and registers the pins, then initializes the base. Open, Close,
 * Start and Stop forward to the native filter by handle, and Dispose unregisters and disposes the
 * pins.
 */
using System;
using System.Runtime.InteropServices;
using Vcl;
using Ixvotix.VideoLab.Native;
using Ixvotix.SignalLab;
using Ixvotix.AudioLab;
using System.ComponentModel;
using OpenWire;
using OpenWire.Proxy;

namespace Ixvotix.VideoLab
{
[System.Drawing.ToolboxBitmap(typeof(DSFromSourceFilter))]
[System.ComponentModel.Description("Captures video from DirectShow filter.")]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[System.ComponentModel.ToolboxItem(true)]
public class DSFromSourceFilter : Ixvotix.AudioLab.DSBasicFilter
{
    private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
    private OpenWire.Proxy.StatePin __m_VCL_EnablePin;
    private OpenWire.Proxy.SinkPin __m_VCL_ClockPin;
    /// <summary>
    /// Holds settings while there is no native handle or while values are being carried across a
    /// rebuild. When non-null it takes precedence over the handle in every property getter and
    /// setter; when null the native properties are used.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

  /// <summary>
  /// Reports whether settings are currently held in the temporary storage rather than on the native
  /// object.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public override bool Get_Has_Storage()
  {
   bool x = __VCL_TMP_Storage__ != null;
   return x;
  }
  public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
  {
   // An existing storage is kept as is, so pending values are not overwritten. With a live handle
   // the current native values are copied in, so later reads return what the native object held.
   // Without a handle nothing is copied.
   if( __VCL_TMP_Storage__ == null )
   {
    __T_VCL_TMP_STORAGE__ x = new __T_VCL_TMP_STORAGE__();
    if( Get_Own_Handle() != 0 )
    {
     x.Enabled.Set( Enabled );
     x.PumpType.Set( PumpType );
     x.PumpPriority.Set( PumpPriority );
     x.ClockSource.Set( ClockSource );
    }
    __VCL_TMP_Storage__ = x ;
   }
   base.VCL_PopulateStorage(InvalidateHandle);
  }
  public override void VCL_PopulateFromStorage()
  {
   if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
   {
    // The storage is detached before values are applied, so each setter below sees a live handle
    // and no storage and writes to the native object instead of back into storage. Example:
    // Enabled set to true with no handle lands in storage; here it becomes
    // VCL_SetIntegerProperty(handle, "Enabled", 1).
    __T_VCL_TMP_STORAGE__ x = __VCL_TMP_Storage__;
    __VCL_TMP_Storage__ = null;
     // Slots whose IsAssigned is false are skipped, leaving that native property as it is.
     if( x.Enabled.IsAssigned() )
      Enabled = x.Enabled.Get();
     if( x.PumpType.IsAssigned() )
      PumpType = x.PumpType.Get();
     if( x.PumpPriority.IsAssigned() )
      PumpPriority = x.PumpPriority.Get();
     if( x.ClockSource.IsAssigned() )
      ClockSource = x.ClockSource.Get();
    IDisposable d = x as IDisposable;
    if( d != null )
     d.Dispose();
   }
   base.VCL_PopulateFromStorage();
  }
  /// <summary>
  /// One slot per setting; Set, Get and IsAssigned let a value be held and later replayed to the
  /// native object.
  /// </summary>
  class __T_VCL_TMP_STORAGE__
  {
   public VclTmpStorage<bool> Enabled;
   public VclTmpStorage<Vcl.PumpType> PumpType;
   public VclTmpStorage<int> PumpPriority;
   public VclTmpStorage<Ixvotix.SignalLab.ClockSource> ClockSource;
  };

  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  [Description("The Video Output Pin of the component.")]
  [Category("OpenWire")]
  public OpenWire.Proxy.SourcePin OutputPin
  {
   get
   {
    OpenWire.Proxy.SourcePin value = __m_VCL_OutputPin;
    return value;
   }
   set
   {
    // The assigned pin is wrapped in a new SourcePin owned by this component under the name
    // "OutputPin", and that wrapper is what gets stored and registered.
    __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
    Pin.OWPinRegister( OutputPin );
   }
  }

  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  [Description("The enable pin of the component.")]
  [Category("OpenWire")]
  public OpenWire.Proxy.StatePin EnablePin
  {
   get
   {
    OpenWire.Proxy.StatePin value = __m_VCL_EnablePin;
    return value;
   }
   set
   {
    // Same wrapping and registration as OutputPin, using a StatePin named "EnablePin".
    __m_VCL_EnablePin = new OpenWire.Proxy.StatePin( this, "EnablePin", value );
    Pin.OWPinRegister( EnablePin );
   }
  }

  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  [Description("The external clock pin for the source filter.")]
  [Category("OpenWire")]
  public OpenWire.Proxy.SinkPin ClockPin
  {
   get
   {
    OpenWire.Proxy.SinkPin value = __m_VCL_ClockPin;
    return value;
   }
   set
   {
    // Same wrapping and registration as OutputPin, using a SinkPin named "ClockPin".
    __m_VCL_ClockPin = new OpenWire.Proxy.SinkPin( this, "ClockPin", value );
    Pin.OWPinRegister( ClockPin );
   }
  }

  [Browsable(true)]
  [DefaultValue(false)]
  [Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  [Description("Enables/Disables the compressor.")]
  public bool Enabled
  {
   [return: MarshalAs(UnmanagedType.U1)]
   get
   {
    bool Result;
    // Lookup order: the stored value, then the native "Enabled" integer where any nonzero value
    // reads as true, then false when there is neither storage nor handle.
    if( __VCL_TMP_Storage__ != null )
     Result = __VCL_TMP_Storage__.Enabled.Get();
    else
     if( Get_Own_Handle() != 0 )
      Result = ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0 );
    else
     Result = false;
    return Result;
   }
   [param: MarshalAs(UnmanagedType.U1)]
   set
   {
    // With no handle and no storage, a storage is created so the value survives until a handle
    // exists. With a handle and no storage, true and false are written natively as 1 and 0.
    if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
    if( __VCL_TMP_Storage__ != null )
     __VCL_TMP_Storage__.Enabled.Set( value );
    else
     Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", ( value == true ) ? 1 : 0 );
   }
  }

  [Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
  [Browsable(true)]
  [DefaultValue(Vcl.PumpType.Pull)]
  [Description("Specifies the pump type of the component.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  public Vcl.PumpType PumpType
  {
   get
   {
    Vcl.PumpType Result;
    // Same lookup order as Enabled. The native integer is cast directly to PumpType, and Pull, the
    // declared default, is returned with neither storage nor handle.
    if( __VCL_TMP_Storage__ != null )
     Result = __VCL_TMP_Storage__.PumpType.Get();
    else
     if( Get_Own_Handle() != 0 )
      Result = (Vcl.PumpType)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "PumpType" );
    else
     Result = Vcl.PumpType.Pull;
    return Result;
   }
   set
   {
    if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
    if( __VCL_TMP_Storage__ != null )
     __VCL_TMP_Storage__.PumpType.Set( value );
    else
     Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "PumpType", unchecked(((int)value)) );
   }
  }

  [Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
  [Browsable(true)]
  [DefaultValue(0)]
  [Description("Specifies the priority of the component as a pump.")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  public int PumpPriority
  {
   get
   {
    int Result;
    // Falls back to 0 with neither storage nor handle, matching the declared default.
    if( __VCL_TMP_Storage__ != null )
     Result = __VCL_TMP_Storage__.PumpPriority.Get();
    else
     if( Get_Own_Handle() != 0 )
     {
      int which = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "PumpPriority" );
      Result = which;
     }
    else
     Result = 0;
    return Result;
   }
   set
   {
    if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
    if( __VCL_TMP_Storage__ != null )
     __VCL_TMP_Storage__.PumpPriority.Set( value );
    else
     Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "PumpPriority", ( value ) );
   }
  }

  [Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  [Description("Specifies what should be the desired Clock Source for the Video data transfer.")]
  [DefaultValue(Ixvotix.SignalLab.ClockSource.Internal)]
  public Ixvotix.SignalLab.ClockSource ClockSource
  {
   get
   {
    Ixvotix.SignalLab.ClockSource Result;
    // Falls back to Internal with neither storage nor handle, matching the declared default; the
    // native integer is cast directly to ClockSource.
    if( __VCL_TMP_Storage__ != null )
     Result = __VCL_TMP_Storage__.ClockSource.Get();
    else
     if( Get_Own_Handle() != 0 )
      Result = (Ixvotix.SignalLab.ClockSource)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ClockSource" );
    else
     Result = Ixvotix.SignalLab.ClockSource.Internal;
    return Result;
   }
   set
   {
    if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
    if( __VCL_TMP_Storage__ != null )
     __VCL_TMP_Storage__.ClockSource.Set( value );
    else
     Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ClockSource", unchecked(((int)value)) );
   }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool Open()
  {
   // Forwards to the native filter with this component's own handle and returns its result
   // unchanged.
   bool Result = TVLDSFromSourceFilter.Open( Get_Own_Handle() );
   return Result;
  }

  public void Close()
  {
   TVLDSFromSourceFilter.Close( Get_Own_Handle() );
  }

  public void Start()
  {
   TVLDSFromSourceFilter.Start( Get_Own_Handle() );
  }

  public void Stop()
  {
   TVLDSFromSourceFilter.Stop( Get_Own_Handle() );
  }

  /// <summary>
  /// Registers this class's three pins before the base class's pins; _VCL_UnRegisterPins deletes
  /// them in the same order.
  /// </summary>
  public override void _VCL_RegisterPins()
  {
      Pin.OWPinRegister( OutputPin );
      Pin.OWPinRegister( EnablePin );
      Pin.OWPinRegister( ClockPin );
   base._VCL_RegisterPins();
  }

  public override void _VCL_UnRegisterPins()
  {
      Pin.OWPinDeleted( OutputPin );
      Pin.OWPinDeleted( EnablePin );
      Pin.OWPinDeleted( ClockPin );
   base._VCL_UnRegisterPins();
  }

  /// <summary>
  /// Discards held settings without applying them, so values set while no handle existed are lost.
  /// Afterwards the properties read from the native object or return their defaults.
  /// </summary>
  public override void VCL_DestroyIntStorge()
  {
   if( __VCL_TMP_Storage__ != null )
   {
    IDisposable d = __VCL_TMP_Storage__ as IDisposable;
    if( d != null )
     d.Dispose();
    __VCL_TMP_Storage__ = null ;
   }
   base.VCL_DestroyIntStorge();
  }

  /// <summary>
  /// Does nothing while m_InUpdate is nonzero, as inside the constructors that raise it. Otherwise
  /// it reruns _VCL_InitializeDefaults with Opened false, which calls OpenVcl again and creates
  /// fresh pins. Unless it was called from AddRange, held settings are then discarded rather than
  /// applied.
  /// </summary>
  public override void MakeVCLInstance( [MarshalAs(UnmanagedType.U1)] bool FromAddRange )
  {
   if( m_InUpdate == 0 )
   {
    _VCL_InitializeDefaults( false, false );
    if( ! FromAddRange )
     VCL_DestroyIntStorge();
   }
  }

  /// <summary>
  /// Opened true skips OpenVcl for callers whose native object is already open. The last OpenVcl
  /// argument is true in design mode or when m_InUpdate is zero. Each run replaces the pin objects,
  /// and the base initializer always receives Opened true.
  /// </summary>
  protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
  {
   TVLDSFromSourceFilter._LoagVCLLibrary_();
   if( ! Opened )
    base.OpenVcl( "TVLDSFromSourceFilter", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 ) ) ? true : false );
   __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
   Pin.OWPinRegister( OutputPin );
   __m_VCL_EnablePin = new OpenWire.Proxy.StatePin( this, "EnablePin" );
   Pin.OWPinRegister( EnablePin );
   __m_VCL_ClockPin = new OpenWire.Proxy.SinkPin( this, "ClockPin" );
   Pin.OWPinRegister( ClockPin );
   base._VCL_InitializeDefaults( FormInitSection, true );
  }

  public DSFromSourceFilter( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002 ) : base ( root, FormInitSection, false  )
  {
   // The flag is set only after initialization completes. If _VCL_InitializeDefaults throws, the
   // finally block disposes the base before the exception propagates.
   bool __PLEASE_FIND_ME = false;
   try
   {
    // Starting from zero, the increment keeps m_InUpdate nonzero during initialization. The last
    // OpenVcl argument then depends on m_FromDesignMode alone, and MakeVCLInstance does nothing if
    // it is reached meanwhile.
    ++m_InUpdate;
    // This overload passes Opened true, so OpenVcl is not called here; FormInitSection is true
    // whenever root is non-null.
    _VCL_InitializeDefaults( ( root != null ) ? true : false, true );
    --m_InUpdate;
    __PLEASE_FIND_ME = true;
   }
   finally
   {
    if( ! __PLEASE_FIND_ME )
     base.Dispose( true );
   }
  }

  public DSFromSourceFilter( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base ( root, FormInitSection, false  )
  {
   bool __PLEASE_FIND_ME = false;
   try
   {
    ++m_InUpdate;
    _VCL_InitializeDefaults( ( root != null ) ? true : false, false );
    --m_InUpdate;
    __PLEASE_FIND_ME = true;
   }
   finally
   {
    if( ! __PLEASE_FIND_ME )
     base.Dispose( true );
   }
  }

  public DSFromSourceFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base ( FormInitSection )
  {
   bool __PLEASE_FIND_ME = false;
   try
   {
    // m_InUpdate is not raised here, so the last OpenVcl argument is true whenever the counter is
    // zero.
    _VCL_InitializeDefaults( FormInitSection, false );
    __PLEASE_FIND_ME = true;
   }
   finally
   {
    if( ! __PLEASE_FIND_ME )
     base.Dispose( true );
   }
  }

  public DSFromSourceFilter( System.ComponentModel.IContainer container ) : base ( container )
  {
   bool __PLEASE_FIND_ME = false;
   try
   {
    ++m_InUpdate;
    _VCL_InitializeDefaults( ( container != null ) ? true : false, false );
    --m_InUpdate;
    __PLEASE_FIND_ME = true;
   }
   finally
   {
    if( ! __PLEASE_FIND_ME )
     base.Dispose( true );
   }
  }

  public DSFromSourceFilter( System.ComponentModel.IComponent root ) : base ( root )
  {
   bool __PLEASE_FIND_ME = false;
   try
   {
    ++m_InUpdate;
    _VCL_InitializeDefaults( ( root != null ) ? true : false, false );
    --m_InUpdate;
    __PLEASE_FIND_ME = true;
   }
   finally
   {
    if( ! __PLEASE_FIND_ME )
     base.Dispose( true );
   }
  }

  /// <summary>
  /// Passes 100 to the base and Opened true, so OpenVcl is skipped.
  /// </summary>
  public DSFromSourceFilter( int x ) : base ( 100  )
  {
   bool __PLEASE_FIND_ME = false;
   try
   {
    _VCL_InitializeDefaults( false, true );
    __PLEASE_FIND_ME = true;
   }
   finally
   {
    if( ! __PLEASE_FIND_ME )
     base.Dispose( true );
   }
  }

  public DSFromSourceFilter() : base ( 100  )
  {
   bool __PLEASE_FIND_ME = false;
   try
   {
    // Passes 100 to the base and Opened false, so the native object is opened here.
    _VCL_InitializeDefaults( false, false );
    __PLEASE_FIND_ME = true;
   }
   finally
   {
    if( ! __PLEASE_FIND_ME )
     base.Dispose( true );
   }
  }

  private void __DestroyEvents()
  {
   // Returns at once on an already disposed component. Each pin is unregistered before its proxy
   // is disposed.
   if( m_IsDisposed )
    return;
   if( __VCL_TMP_Storage__ != null )
   {
    IDisposable d = __VCL_TMP_Storage__ as IDisposable;
    if( d != null )
     d.Dispose();
   }
      Pin.OWPinDeleted( OutputPin );
      Pin.OWPinDeleted( EnablePin );
      Pin.OWPinDeleted( ClockPin );
   {
    IDisposable d = __m_VCL_OutputPin as IDisposable;
    if( d != null )
     d.Dispose();
   }
   {
    IDisposable d = __m_VCL_EnablePin as IDisposable;
    if( d != null )
     d.Dispose();
   }
   {
    IDisposable d = __m_VCL_ClockPin as IDisposable;
    if( d != null )
     d.Dispose();
   }
  }

  protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool Disposing )
  {
   if( Disposing )
   {
    // The finally block makes base disposal run even if pin cleanup throws. When Disposing is
    // false, only the base is called.
    try
    {
     __DestroyEvents();
    }
    finally
    {
     base.Dispose(true);
    }
   }
   else
    base.Dispose( false );
  }

} // DSFromSourceFilter

}
