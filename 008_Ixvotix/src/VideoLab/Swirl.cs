/*
 * Wraps a native TVLSwirl filter, built on CircleRemapFilter, as a designer component with two
 * settings: a double Coefficient and an unsigned NumReversals. Each setting lives in one of two
 * places. While no native handle exists, setters buffer values in a private temporary storage
 * object. Once a handle exists and no storage is present, getters and setters go straight to the
 * native object by property name. VCL_PopulateStorage snapshots native values into storage,
 * VCL_PopulateFromStorage pushes buffered values back and drops the storage, and every constructor
 * and MakeVCLInstance route through _VCL_InitializeDefaults, which loads the native library and
 * may open the instance.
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
  [System.Drawing.ToolboxBitmapAttribute(typeof(Ixvotix.VideoLab.Swirl))]
  [Description("Applies FishEye effect over the image.")]
  [Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
  [ToolboxItem(true)]
  [System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
  public class Swirl : Ixvotix.VideoLab.CircleRemapFilter
  {
    /// <summary>
    /// Buffer for values set while there is no native object. Each slot knows whether it was
    /// assigned, so only assigned values are written back later.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__ 
    {
      public Vcl.VclTmpStorage<double> Coefficient;
      public Vcl.VclTmpStorage<uint> NumReversals;
    }
    
    /// <summary>
    /// While this is non-null, both properties read and write here instead of the native handle;
    /// Get_Has_Storage reports exactly this.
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
        // Values are copied only when a native object exists. They are read through the getters
        // while the field is still null, so they come from the native side and not from this empty
        // storage.
        if( Get_Own_Handle() != 0 )
        {
          storage.Coefficient.Set( Coefficient );
          storage.NumReversals.Set( NumReversals );
        }
        // Published only after the copy, for the reason above.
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
        // Detached before the assignments below, so the setters find no storage and write through
        // to the native handle instead of back into the same storage.
        __VCL_TMP_Storage__ = null;
        // Unassigned slots are skipped, which leaves the native value unchanged.
        if( storage.Coefficient.IsAssigned() )
          Coefficient = storage.Coefficient.Get();
        if( storage.NumReversals.IsAssigned() )
          NumReversals = storage.NumReversals.Get();
        if( storage as System.IDisposable != null )
          ((IDisposable)storage).Dispose();
      }
      
      base.VCL_PopulateFromStorage();
    }
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Specifies the Swirl coefficient.")]
    [Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
    public double Coefficient 
    {
      get 
      {
        // Whenever storage is present it takes precedence over the handle.
        if( __VCL_TMP_Storage__ != null )
           return __VCL_TMP_Storage__.Coefficient.Get();
        if( Get_Own_Handle() != 0 ) 
          return Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Coefficient" );
        // With neither storage nor a handle, the read yields 0.
        return (double)0;
      }
      set 
      {
        // The first write without a handle creates the storage, so the value is held until
        // VCL_PopulateFromStorage. With a handle and no storage, the value goes straight to the
        // native property.
        if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        if( __VCL_TMP_Storage__ != null ) 
          __VCL_TMP_Storage__.Coefficient.Set( value );
        else
          Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Coefficient", value );
      }
    }
    [Browsable(true)]
    [Description("Specifies the number of Swirl r"+
    "eversals.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
    [DefaultValue(0)]
    public uint NumReversals 
    {
      get 
      {
        if( __VCL_TMP_Storage__ != null )
           return __VCL_TMP_Storage__.NumReversals.Get();
        if( Get_Own_Handle() != 0 ) 
          return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "NumReversals" );
        // Same fallback as Coefficient: 0 when there is neither storage nor a handle.
        return (uint)0;
      }
      set 
      {
        if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        if( __VCL_TMP_Storage__ != null ) 
          __VCL_TMP_Storage__.NumReversals.Set( value );
        else
          Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "NumReversals", value );
      }
    }
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public override VclBinaryData InternalData 
    { 
      get 
      {
        VclBinaryData Value = fBinaryData;
        return Value;
      }
      set 
      {
        // Null is accepted and stored; only a non-null value gets this component set as its owner.
        fBinaryData = value;
        if( fBinaryData != null )
          fBinaryData.SetOwner( this );
      }
    }
    
    public override void VCL_DestroyIntStorge() 
    {
      // Disposed if possible, then cleared so later property access goes to the handle again.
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
      // Does nothing while m_InUpdate is nonzero, as it is inside most constructors. Otherwise it
      // opens the native object, and unless called from AddRange it drops this class's buffered
      // values without pushing them to the native object.
      if( m_InUpdate == 0 )
      {
        _VCL_InitializeDefaults( false/*FormInitSection*/, false/*OpenVcl*/ );
        if( !FromAddRange )
          VCL_DestroyIntStorge();
      }
    }
    
    protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
    {
      Ixvotix.VideoLab.Native.TVLSwirl._LoagVCLLibrary_();
      if( !Opened ) 
      {
        // The third argument is false only outside design mode during an update. For example,
        // m_FromDesignMode false and m_InUpdate 1 give !(true && true) = false; with
        // m_FromDesignMode true it is always true.
        OpenVcl( "TVLSwirl", FormInitSection, !( (!m_FromDesignMode ) && (m_InUpdate != 0) ) );
      }
      // Base is passed true for Opened, so it is not asked to open the instance a second time.
      base._VCL_InitializeDefaults( FormInitSection, true );
    }
    
    public Swirl( System.ComponentModel.IComponent root, bool FormInitSection, bool VoidParam ) : base( root, FormInitSection, false /* __VoidParamType__ */  )
    {
      // Set only after initialization completes, so the finally block disposes the partly built
      // component only when an exception escaped.
      bool VCL_ConstructorSucceeded = false;
      try 
      {
        ++m_InUpdate;
        // Opened is true here, so OpenVcl is skipped and only the library load and the base
        // defaults run.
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
    
    public Swirl( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false /* __VoidParamType__ */  )
    {
      bool VCL_ConstructorSucceeded = false;
      try 
      {
        ++m_InUpdate;
        // Same as above, but Opened is false, so the native instance is opened while m_InUpdate is
        // raised.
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
    
    public Swirl( bool FormInitSection ) : base( FormInitSection )
    {
      bool VCL_ConstructorSucceeded = false;
      try 
      {
        _VCL_InitializeDefaults( FormInitSection, false/*OpenVcl*/ );
        VCL_ConstructorSucceeded = true;
      }
      finally
      {
        if( !VCL_ConstructorSucceeded )
          base.Dispose( true );
      }    
    }
    
    public Swirl( System.ComponentModel.IContainer container ) : base( container )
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
    
    public Swirl( System.ComponentModel.IComponent root ) : base( root )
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
    
    public Swirl( int x ) : base( 100 )
    {
      bool VCL_ConstructorSucceeded = false;
      try 
      {
        // As in the three-argument form, passing true skips OpenVcl.
        _VCL_InitializeDefaults( false/*FormInitSection*/, true/*OpenVcl*/ );
        VCL_ConstructorSucceeded = true;
      }
      finally
      {
        if( !VCL_ConstructorSucceeded )
          base.Dispose( true );
      }    
    }
    
    public Swirl() : base( 100 )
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
      // Skipped once m_IsDisposed is set. The storage is disposed if it can be, but the field is
      // not cleared.
      if(!m_IsDisposed)
      {
        if( __VCL_TMP_Storage__ != null )
        {
          if( __VCL_TMP_Storage__ as System.IDisposable != null )
            ((IDisposable)__VCL_TMP_Storage__).Dispose();
        }
      }
    }
    
    protected override void Dispose( bool x )
    {
      // base.Dispose(true) sits in a finally block so base cleanup runs even if VCLDispose throws.
      // The finalizer path (false) skips VCLDispose.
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
