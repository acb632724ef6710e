/*
 * Wraps a native TVLSwitch as a designer component that gates a video stream. It exposes an
 * OpenWire video InputPin and OutputPin, an EnabledPin, and two boolean settings, Enabled and
 * ResetOnEnable. While no native handle exists, the settings are buffered in a private temporary
 * storage object; once a handle exists and no storage is present, they are read and written by
 * property name on the native object. VCL_PopulateStorage, VCL_PopulateFromStorage and
 * VCL_DestroyIntStorge move values between these two places. The three pins are created and
 * registered in _VCL_InitializeDefaults after the native instance is opened, re-registered or
 * unregistered through _VCL_RegisterPins and _VCL_UnRegisterPins, and finally unregistered and
 * disposed in VCLDispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Vcl;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Ixvotix.VideoLab.Native;
using Ixvotix.VideoLab;
namespace Ixvotix.VideoLab
{
  [Description("Enables or disables the video to go trough.")]
  [Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
  [System.Drawing.ToolboxBitmapAttribute(typeof(Ixvotix.VideoLab.Switch))]
  [ToolboxItem(true)]
  [System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
  public class Switch : Vcl.VclComponent
  {
    /// <summary>
    /// Buffer for the two settings while there is no native object; only slots marked as assigned
    /// are written back.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__ 
    {
      public Vcl.VclTmpStorage<bool> Enabled;
      public Vcl.VclTmpStorage<bool> ResetOnEnable;
    }
    
    /// <summary>
    /// Non-null means property access is routed here rather than to the native handle.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    
    public override bool Get_Has_Storage() {
      return __VCL_TMP_Storage__ != null;
    }
    
    public override void VCL_PopulateStorage(bool InvalidateHandle)
    {
      if( __VCL_TMP_Storage__ == null ) 
      {
        __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
        // Values are read through the getters while the field is still null, so they come from the
        // native object and not from this empty storage.
        if( Get_Own_Handle() != 0 )
        {
          storage.Enabled.Set( Enabled );
          storage.ResetOnEnable.Set( ResetOnEnable );
        }
        __VCL_TMP_Storage__ = storage;
      }
      base.VCL_PopulateStorage( InvalidateHandle );
    }
    
    public override void VCL_PopulateFromStorage()
    {
      if( ( Get_Own_Handle() != 0 ) &&
          ( __VCL_TMP_Storage__ != null ) ) 
      {
        __T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
        // Cleared first so the setters below write to the native handle rather than back into this
        // storage.
        __VCL_TMP_Storage__ = null;
        // Unassigned slots leave the native value untouched.
        if( storage.Enabled.IsAssigned() )
          Enabled = storage.Enabled.Get();
        if( storage.ResetOnEnable.IsAssigned() )
          ResetOnEnable = storage.ResetOnEnable.Get();
        if( storage as System.IDisposable != null )
          ((IDisposable)storage).Dispose();
      }
      
      base.VCL_PopulateFromStorage();
    }
    
    private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Category("OpenWire")]
    [Browsable(true)]
    [Description("The Video Output Pin of the switch.")]
    public OpenWire.Proxy.SourcePin OutputPin 
    {
      get 
      {
        return __m_VCL_OutputPin;
      }
      set 
      {
        // Each assignment replaces the pin with a new one wrapping the given value. The pin is
        // then registered through the getter, which already returns the new pin.
        __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
        OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
      }
    }
    private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
    [Category("OpenWire")]
    [Browsable(true)]
    [Description("The Video Input Pin of the switch.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public OpenWire.Proxy.SinkPin InputPin 
    {
      get 
      {
        return __m_VCL_InputPin;
      }
      set 
      {
        // Same replace-then-register pattern as OutputPin.
        __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );
        OpenWire.Proxy.Pin.OWPinRegister( InputPin );
      }
    }
    private OpenWire.Proxy.SinkPin __m_VCL_EnabledPin;
    [Category("OpenWire")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("The enable pin of the component.")]
    public OpenWire.Proxy.SinkPin EnabledPin 
    {
      get 
      {
        return __m_VCL_EnabledPin;
      }
      set 
      {
        // Same replace-then-register pattern, for the enable input.
        __m_VCL_EnabledPin = new OpenWire.Proxy.SinkPin( this, "EnabledPin", value );
        OpenWire.Proxy.Pin.OWPinRegister( EnabledPin );
      }
    }
    [Browsable(true)]
    [DefaultValue(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Enables the video to go trough.")]
    [Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
    public bool Enabled 
    {
      get 
      {
        // Unlike ResetOnEnable, a present storage answers only if this slot was assigned.
        // Otherwise the read falls through to the native property, or to true.
        if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Enabled.IsAssigned() ) 
          return __VCL_TMP_Storage__.Enabled.Get();
        if( Get_Own_Handle() != 0 )
          return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0 ? true : false;
        // Matches the DefaultValue(true) above when there is neither storage nor a handle.
        return true;
      }
      set 
      {
        // Without a handle, the first write creates the storage and holds the value until
        // VCL_PopulateFromStorage.
        if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        if( __VCL_TMP_Storage__ != null )
          __VCL_TMP_Storage__.Enabled.Set( value );
        else    
          Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
      }
    }
    [Browsable(true)]
    [Description("Send a Stop/Start command when enabled.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
    [DefaultValue(false)]
    public bool ResetOnEnable 
    {
      get 
      {
        // Any present storage answers, whether or not this slot was assigned.
        if( __VCL_TMP_Storage__ != null )
           return __VCL_TMP_Storage__.ResetOnEnable.Get();
        if( Get_Own_Handle() != 0 ) 
          return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ResetOnEnable" ) != 0 ? true : false;
        // Matches DefaultValue(false).
        return false;
      }
      set 
      {
        if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        if( __VCL_TMP_Storage__ != null ) 
          __VCL_TMP_Storage__.ResetOnEnable.Set( value );
        else
          Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ResetOnEnable", value ? 1 : 0 );
      }
    }
  
    public override void _VCL_RegisterPins()
    {
      // Registers all three pins before the base pins.
      OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
      OpenWire.Proxy.Pin.OWPinRegister( InputPin );
      OpenWire.Proxy.Pin.OWPinRegister( EnabledPin );
      base._VCL_RegisterPins();
    }
    public override void _VCL_UnRegisterPins()
    {
      // Removes the same three pins, in the same order, before the base pins.
      OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
      OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
      OpenWire.Proxy.Pin.OWPinDeleted( EnabledPin );
      base._VCL_UnRegisterPins();
    }
    public override void VCL_DestroyIntStorge() 
    {
      // Disposed if possible and cleared, so later property access uses the handle.
      if( __VCL_TMP_Storage__ != null )  
      {
        if( __VCL_TMP_Storage__ as System.IDisposable != null )
          ((IDisposable)__VCL_TMP_Storage__).Dispose();
        __VCL_TMP_Storage__ = null;
      }
      
      base.VCL_DestroyIntStorge();
    }
    
    public override void MakeVCLInstance( bool FromAddRange )
    {
      // Skipped while m_InUpdate is nonzero. Otherwise it opens the native object, which also
      // recreates the pins, and drops buffered values unless called from AddRange.
      if( m_InUpdate == 0 )
      {
        _VCL_InitializeDefaults( false/*FormInitSection*/, false/*OpenVcl*/ );
        if( !FromAddRange )
          VCL_DestroyIntStorge();
      }
    }
    
    protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
    {
      Ixvotix.VideoLab.Native.TVLSwitch._LoagVCLLibrary_();
      if( !Opened ) 
      {
        // The third argument is false only outside design mode during an update, e.g.
        // m_FromDesignMode false with m_InUpdate 1.
        OpenVcl( "TVLSwitch", FormInitSection, !( (!m_FromDesignMode ) && (m_InUpdate != 0) ) );
      }
      // The pins are created after OpenVcl and before the base defaults. Each call builds fresh,
      // unwired pins, so any earlier pin objects are replaced.
      __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
      OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
      __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );
      OpenWire.Proxy.Pin.OWPinRegister( InputPin );
      __m_VCL_EnabledPin = new OpenWire.Proxy.SinkPin( this, "EnabledPin" );
      OpenWire.Proxy.Pin.OWPinRegister( EnabledPin );
      base._VCL_InitializeDefaults( FormInitSection, true );
    }
    
    public Switch( System.ComponentModel.IComponent root, bool FormInitSection, bool VoidParam ) : base( root, FormInitSection, false /* __VoidParamType__ */  )
    {
      bool VCL_ConstructorSucceeded = false;
      try 
      {
        ++m_InUpdate;
        // Opened true skips OpenVcl, but the pins are still created.
        _VCL_InitializeDefaults( root != null/*FormInitSection*/, true/*OpenVcl*/ );
        --m_InUpdate;
        VCL_ConstructorSucceeded = true;
      }
      finally
      {
        if( !VCL_ConstructorSucceeded )
          base.Dispose( true );
      }    
    }
    
    public Switch( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false /* __VoidParamType__ */  )
    {
      bool VCL_ConstructorSucceeded = false;
      try 
      {
        ++m_InUpdate;
        // Opened false, so the native instance is opened while m_InUpdate is raised.
        _VCL_InitializeDefaults( root != null/*FormInitSection*/, false/*OpenVcl*/ );
        --m_InUpdate;
        VCL_ConstructorSucceeded = true;
      }
      finally
      {
        if( !VCL_ConstructorSucceeded )
          base.Dispose( true );
      }    
    }
    
    public Switch( bool FormInitSection ) : base( FormInitSection )
    {
      bool VCL_ConstructorSucceeded = false;
      try 
      {
        // m_InUpdate is left as is here, so the OpenVcl flag depends on its current value.
        _VCL_InitializeDefaults( FormInitSection, false/*OpenVcl*/ );
        VCL_ConstructorSucceeded = true;
      }
      finally
      {
        if( !VCL_ConstructorSucceeded )
          base.Dispose( true );
      }    
    }
    
    public Switch( System.ComponentModel.IContainer container ) : base( container )
    {
      bool VCL_ConstructorSucceeded = false;
      try 
      {
        ++m_InUpdate;
        // FormInitSection is true exactly when a container was supplied.
        _VCL_InitializeDefaults( container != null/*FormInitSection*/, false/*OpenVcl*/ );
        --m_InUpdate;
        VCL_ConstructorSucceeded = true;
      }
      finally
      {
        if( !VCL_ConstructorSucceeded )
          base.Dispose( true );
      }    
    }
    
    public Switch( System.ComponentModel.IComponent root ) : base( root )
    {
      bool VCL_ConstructorSucceeded = false;
      try 
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null/*FormInitSection*/, false/*OpenVcl*/ );
        --m_InUpdate;
        VCL_ConstructorSucceeded = true;
      }
      finally
      {
        if( !VCL_ConstructorSucceeded )
          base.Dispose( true );
      }    
    }
    
    public Switch( int x ) : base( 100 )
    {
      bool VCL_ConstructorSucceeded = false;
      try 
      {
        // OpenVcl is skipped; only the library load, the pins and the base defaults run.
        _VCL_InitializeDefaults( false/*FormInitSection*/, true/*OpenVcl*/ );
        VCL_ConstructorSucceeded = true;
      }
      finally
      {
        if( !VCL_ConstructorSucceeded )
          base.Dispose( true );
      }    
    }
    
    public Switch() : base( 100 )
    {
      bool VCL_ConstructorSucceeded = false;
      try 
      {
        _VCL_InitializeDefaults( false/*FormInitSection*/, false/*OpenVcl*/ );
        VCL_ConstructorSucceeded = true;
      }
      finally
      {
        if( !VCL_ConstructorSucceeded )
          base.Dispose( true );
      }    
    }
    
    void VCLDispose()
    {
      // Runs only before m_IsDisposed is set; storage is disposed but the field is not cleared.
      if(!m_IsDisposed)
      {
        if( __VCL_TMP_Storage__ != null )
        {
          if( __VCL_TMP_Storage__ as System.IDisposable != null )
            ((IDisposable)__VCL_TMP_Storage__).Dispose();
        }
        // Pins are unregistered before being disposed, so nothing registered refers to a disposed
        // pin.
        OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
        OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
        OpenWire.Proxy.Pin.OWPinDeleted( EnabledPin );
        if( __m_VCL_OutputPin as System.IDisposable != null )
          ((IDisposable)__m_VCL_OutputPin).Dispose();
        if( __m_VCL_InputPin as System.IDisposable != null )
          ((IDisposable)__m_VCL_InputPin).Dispose();
        if( __m_VCL_EnabledPin as System.IDisposable != null )
          ((IDisposable)__m_VCL_EnabledPin).Dispose();
      }
    }
    
    protected override void Dispose( bool x )
    {
      // Base cleanup sits in a finally block so it runs even if unregistering or disposing the
      // pins throws.
      if( x ) 
      {
        try
        {
          VCLDispose();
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
