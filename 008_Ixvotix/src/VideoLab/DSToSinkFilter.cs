/*
 * Exposes a native TVLDSToSinkFilter object as a designer-visible component with two OpenWire
 * input pins, one for video and one for audio. It has no settings of its own, so it keeps no
 * temporary storage, and VCL_DestroyIntStorge only defers to the base. Each constructor calls
 * _VCL_InitializeDefaults, which calls the library loader, opens the native object unless told it
 * is already open, creates and registers both pins, then initializes the base. A failed
 * initialization disposes the base, and Dispose unregisters and disposes the pins before base
 * disposal.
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
[System.Drawing.ToolboxBitmap(typeof(DSToSinkFilter))]
[System.ComponentModel.Description("Sends video to a DirectShow filter.")]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[System.ComponentModel.ToolboxItem(true)]
public class DSToSinkFilter : Ixvotix.AudioLab.DSBasicFilter
{
    private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
    private OpenWire.Proxy.SinkPin __m_VCL_AudioInputPin;

  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  [Description("The Video Input Pin of the compressor.")]
  [Category("OpenWire")]
  public OpenWire.Proxy.SinkPin InputPin
  {
   get
   {
    OpenWire.Proxy.SinkPin value = __m_VCL_InputPin;
    return value;
   }
   set
   {
    // The assigned pin is wrapped in a new SinkPin named "InputPin" owned by this component, and
    // that wrapper is stored and registered.
    __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
    Pin.OWPinRegister( InputPin );
   }
  }

  [Browsable(true)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  [Description("The Audio Input Pin of the component.")]
  [Category("OpenWire")]
  public OpenWire.Proxy.SinkPin AudioInputPin
  {
   get
   {
    OpenWire.Proxy.SinkPin value = __m_VCL_AudioInputPin;
    return value;
   }
   set
   {
    // Same wrapping and registration as InputPin, under the name "AudioInputPin".
    __m_VCL_AudioInputPin = new OpenWire.Proxy.SinkPin( this, "AudioInputPin", value );
    Pin.OWPinRegister( AudioInputPin );
   }
  }

  public override void _VCL_RegisterPins()
  {
      // Registers both input pins before the base class's pins; _VCL_UnRegisterPins deletes them
      // in the same order.
      Pin.OWPinRegister( InputPin );
      Pin.OWPinRegister( AudioInputPin );
   base._VCL_RegisterPins();
  }

  public override void _VCL_UnRegisterPins()
  {
      Pin.OWPinDeleted( InputPin );
      Pin.OWPinDeleted( AudioInputPin );
   base._VCL_UnRegisterPins();
  }

  public override void VCL_DestroyIntStorge()
  {
   base.VCL_DestroyIntStorge();
  }

  /// <summary>
  /// Does nothing while m_InUpdate is nonzero. Otherwise it reopens the native object and replaces
  /// both pins, then drops base storage unless called from AddRange.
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
  /// Opened true skips OpenVcl. The last OpenVcl argument is true in design mode or when m_InUpdate
  /// is zero, and the base initializer always receives Opened true.
  /// </summary>
  protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
  {
   TVLDSToSinkFilter._LoagVCLLibrary_();
   if( ! Opened )
    base.OpenVcl( "TVLDSToSinkFilter", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 ) ) ? true : false );
   __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
   Pin.OWPinRegister( InputPin );
   __m_VCL_AudioInputPin = new OpenWire.Proxy.SinkPin( this, "AudioInputPin" );
   Pin.OWPinRegister( AudioInputPin );
   base._VCL_InitializeDefaults( FormInitSection, true );
  }

  public DSToSinkFilter( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002 ) : base ( root, FormInitSection, false  )
  {
   // Set only after initialization finishes, so an exception from _VCL_InitializeDefaults disposes
   // the base in the finally block.
   bool __PLEASE_FIND_ME = false;
   try
   {
    // Starting from zero, m_InUpdate stays nonzero during initialization, so MakeVCLInstance does
    // nothing and the OpenVcl flag follows m_FromDesignMode.
    ++m_InUpdate;
    // Opened true here skips OpenVcl; FormInitSection is true whenever root is non-null.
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

  public DSToSinkFilter( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base ( root, FormInitSection, false  )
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

  public DSToSinkFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base ( FormInitSection )
  {
   bool __PLEASE_FIND_ME = false;
   try
   {
    _VCL_InitializeDefaults( FormInitSection, false );
    __PLEASE_FIND_ME = true;
   }
   finally
   {
    if( ! __PLEASE_FIND_ME )
     base.Dispose( true );
   }
  }

  public DSToSinkFilter( System.ComponentModel.IContainer container ) : base ( container )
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

  public DSToSinkFilter( System.ComponentModel.IComponent root ) : base ( root )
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

  public DSToSinkFilter( int x ) : base ( 100  )
  {
   bool __PLEASE_FIND_ME = false;
   try
   {
    // Passes 100 to the base and Opened true, so OpenVcl is skipped.
    _VCL_InitializeDefaults( false, true );
    __PLEASE_FIND_ME = true;
   }
   finally
   {
    if( ! __PLEASE_FIND_ME )
     base.Dispose( true );
   }
  }

  public DSToSinkFilter() : base ( 100  )
  {
   bool __PLEASE_FIND_ME = false;
   try
   {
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
   // Returns at once on an already disposed component. Both pins are unregistered before their
   // proxies are disposed.
   if( m_IsDisposed )
    return;
      Pin.OWPinDeleted( InputPin );
      Pin.OWPinDeleted( AudioInputPin );
   {
    IDisposable d = __m_VCL_InputPin as IDisposable;
    if( d != null )
     d.Dispose();
   }
   {
    IDisposable d = __m_VCL_AudioInputPin as IDisposable;
    if( d != null )
     d.Dispose();
   }
  }

  protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool Disposing )
  {
   if( Disposing )
   {
    // The finally block makes base disposal run even if pin cleanup throws; when Disposing is
    // false only the base is called.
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

} // DSToSinkFilter

}
