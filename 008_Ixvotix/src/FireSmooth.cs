/*
 * FireSmooth holds two settings, Enabled and MaskSize, and reads or writes them by name on a
 * native object through its handle, or keeps them in a temporary storage object while no handle is
 * in use or the container is in storage mode. VCL_PopulateStorage copies the native values into
 * that storage, and VCL_PopulateFromStorage writes the assigned values back once a handle exists,
 * then drops the storage. The getters look in storage first, then at the native object, and
 * otherwise return the defaults true and _3x3. The constructors decide whether to start with
 * storage from the container's state, and some copy values from another instance. Each constructor
 * with a body disposes the object if that body throws.
 */
namespace Ixvotix
{
namespace VideoLab
{

[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Fire smoothing properties class.")]
public class FireSmooth : Vcl.VclProperty
{
    /// <summary>
    /// Records values set while no native object can take them; each field tracks whether it was
    /// assigned, so only assigned values are written back later.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
        public Vcl.VclTmpStorage<bool> Enabled;
        public Vcl.VclTmpStorage<FixedMaskSize> MaskSize;
        public __T_VCL_TMP_STORAGE__() {}
    }

    /// <summary>
    /// When this is non-null the instance is in storage mode, and both setters write here instead
    /// of to the native object.
    /// </summary>
    __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

    public override bool Get_Has_Storage()
    {

        System.Boolean x = __VCL_TMP_Storage__ != null;

        return x;
    }

    public override void VCL_PopulateStorage(bool InvalidateHandle)
    {
        // Storage is created only once, so values already held in an existing storage are kept.
        if( __VCL_TMP_Storage__ == null )
        {
            __T_VCL_TMP_STORAGE__ s = new __T_VCL_TMP_STORAGE__();
            // Without a handle there are no native values to copy, so both fields stay unassigned.
            if( Get_Own_Handle() != 0 )
            {
                s.Enabled.Set( Enabled );
                s.MaskSize.Set( MaskSize );
            }

            __VCL_TMP_Storage__ = s;
        }

        base.VCL_PopulateStorage( InvalidateHandle );
    }

    public override void VCL_PopulateFromStorage()
    {
        // This needs both a handle and storage. The field is cleared before the setters run, so
        // the setters write to the native object instead of back into storage.
        if( (Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null) )
        {
            __T_VCL_TMP_STORAGE__ s = __VCL_TMP_Storage__;
            __VCL_TMP_Storage__ = null;

            // Unassigned fields are skipped, which leaves the native value unchanged.
            if( s.Enabled.IsAssigned() )
                Enabled = s.Enabled.Get();

            if( s.MaskSize.IsAssigned() )
                MaskSize = s.MaskSize.Get();

            var d = s as System.IDisposable;
            if( d != null )
                d.Dispose();

        }

        base.VCL_PopulateFromStorage();
    }

	[System.ComponentModel.Description("Enables or disables the fire smoothing.")]
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]

	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
	[System.ComponentModel.Browsable(true)]

	public bool Enabled
	{
		get
		{
        	System.Boolean x;
        	// Storage is used only if Enabled was assigned there; otherwise the value comes from
        	// the native object or the default true.
        	if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Enabled.IsAssigned() )
        		x = __VCL_TMP_Storage__.Enabled.Get();

			else if( Get_Own_Handle() != 0 )
			{
				// Any nonzero native integer counts as true, so 2 gives true and 0 gives false.
				System.Int32 t = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" );

				System.Boolean s;
				if( t != 0 )
					s = true;

				else
					s = false;

				x = s;
			}

			else
				x = true;

			return x;
		}

		set
		{
			// With no handle, the setter creates storage so the value is not lost. With a handle
			// and no storage, it writes 1 or 0 straight to the native object.
			if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				 __VCL_TMP_Storage__.Enabled.Set( value );

			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
		}
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
	[System.ComponentModel.Description("Specifies the fire smoothing mask size.")]
	[System.ComponentModel.DefaultValue( Ixvotix.VideoLab.FixedMaskSize._3x3 )]
	[System.ComponentModel.Browsable(true)]

	public Ixvotix.VideoLab.FixedMaskSize MaskSize
	{
		get
		{
			// Unlike Enabled, this does not check IsAssigned, so while storage exists it never
			// falls back to the native value or to _3x3.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.MaskSize.Get();

			if( Get_Own_Handle() != 0 )
				return (Ixvotix.VideoLab.FixedMaskSize)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "MaskSize" );

			return Ixvotix.VideoLab.FixedMaskSize._3x3;
		}

		set
		{
			if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				 __VCL_TMP_Storage__.MaskSize.Set( value );

			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "MaskSize", (System.Int32)(value) );
		}
	}

	/// <summary>
	/// Storage is dropped without being written back, so any value held only in storage is
	/// discarded.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
        if( __VCL_TMP_Storage__ != null )
        {
            var d = __VCL_TMP_Storage__ as System.IDisposable;
            if( d != null )
                d.Dispose();

            __VCL_TMP_Storage__ = null;
        }

        base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Its native object is the smoothing sub-object the fire hands it, never the fire itself;
	/// built on a zero handle it holds its values until the fire rebuilds it on that sub-object.
	/// </summary>
	protected override bool Get_Uses_Container_Handle()
	{
		return false;
	}

	public FireSmooth( System.Int32 handle ) : base( handle ) {}
	public FireSmooth( Vcl.IVclContainer container, System.Int32 handle, FireSmooth other ) : base( container, handle, other )
    {
    	bool s = false;
    	try 
    	{
            // Storage is created when the container is in storage mode, so the copies below go
            // into storage instead of to the native object.
            if( container.Get_Has_Storage()  )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

    		if( other == null )
    		{
    			s = true;
    			return;
    		}

            // Only the values assigned in other's storage are copied, and they pass through this
            // instance's setters, which pick storage or native.
            if( other.__VCL_TMP_Storage__ != null )
            {
                if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
                	Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
                if( other.__VCL_TMP_Storage__.MaskSize.IsAssigned() )
                	MaskSize = other.__VCL_TMP_Storage__.MaskSize.Get();
    			s = true;
                return;
            }

    		// Here other has no storage and no handle, and this instance has no storage, so
    		// nothing is copied and the defaults apply.
    		if( (( __VCL_TMP_Storage__ == null ) && !other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ) )
    		{
    			s = true;
    			return;
    		}

    			// Otherwise other is read through its getters, which use storage, native or
    			// default, and each value goes through this instance's setters.
    			Enabled = other.Enabled;
    			MaskSize = other.MaskSize;
    		s = true;
    	}
    	finally
    	{
    		// s stays false only if an exception left the body, and in that case storage and base
    		// resources are released before the exception propagates.
    		if( !s )
    			Dispose( true );

    	}

    }

	public FireSmooth( Vcl.IVclContainer container, System.Int32 handle ) : base( container, handle )
    {
    	bool s = false;
    	try 
    	{
            // Storage is created only when the container reports storage mode; otherwise the
            // instance works directly on the native object through its handle.
            if( __VCL_TMP_Storage__ == null )
            {
                if( !container.Get_Has_Storage()  )
                {
        			s = true;
        			return;
                }

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
    		s = true;
    	}
    	finally
    	{
    		if( !s )
    			Dispose( true );

    	}

    }
	/// <summary>
	/// This does the same copy as the handle-based constructor, but the base locates the object by
	/// property name.
	/// </summary>
	public FireSmooth( Vcl.IVclContainer container, string property_name, FireSmooth other ) : base( container, property_name, other )
    {
    	bool s = false;
    	try 
    	{
            if( container.Get_Has_Storage()  )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

    		if( other == null )
    		{
    			s = true;
    			return;
    		}

            if( other.__VCL_TMP_Storage__ != null )
            {
                if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
                	Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
                if( other.__VCL_TMP_Storage__.MaskSize.IsAssigned() )
                	MaskSize = other.__VCL_TMP_Storage__.MaskSize.Get();
    			s = true;
                return;
            }

    		if( (( __VCL_TMP_Storage__ == null ) && !other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ) )
    		{
    			s = true;
    			return;
    		}

    			Enabled = other.Enabled;
    			MaskSize = other.MaskSize;
    		s = true;
    	}
    	finally
    	{
    		if( !s )
    			Dispose( true );

    	}

    }

	public FireSmooth( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
    {
    	bool s = false;
    	try 
    	{
            if( __VCL_TMP_Storage__ == null )
            {
                if( !container.Get_Has_Storage()  )
                {
        			s = true;
        			return;
                }

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
    		s = true;
    	}
    	finally
    	{
    		if( !s )
    			Dispose( true );

    	}

    }
	/// <summary>
	/// Like the other non-copying constructors, storage depends only on the container's storage
	/// state.
	/// </summary>
	public FireSmooth( Vcl.IVclContainer container) : base( container )
    {
    	bool s = false;
    	try 
    	{
            if( __VCL_TMP_Storage__ == null )
            {
                if( !container.Get_Has_Storage()  )
                {
        			s = true;
        			return;
                }

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
    		s = true;
    	}
    	finally
    	{
    		if( !s )
    			Dispose( true );

    	}

    }
	/// <summary>
	/// This always starts in storage mode, so the setters hold values until VCL_PopulateFromStorage
	/// writes them to a native object.
	/// </summary>
	public FireSmooth()
    {
    	bool s = false;
    	try 
    	{
            if( __VCL_TMP_Storage__ == null )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    		s = true;
    	}
    	finally
    	{
    		if( !s )
    			Dispose( true );

    	}

    }

    void ReleaseStorage()
    {
    	// The early return stops storage from being disposed a second time after disposal.
    	if( m_IsDisposed  )
    		return;

        // Storage is disposed only if it implements IDisposable, and the field itself is left set.
        if( __VCL_TMP_Storage__ != null )
        {
            var d = __VCL_TMP_Storage__ as System.IDisposable;
            if( d != null )
                d.Dispose();
        }

    }

    protected override void Dispose( bool x )
	{
		// Storage is released only on the disposing path, and the finally makes sure
		// base.Dispose(true) runs even if releasing storage throws.
		if( x )
		{
			try 
			{
				ReleaseStorage();
			}
			finally
			{
				base.Dispose( true );
			}

			return;
		}

		// On the finalizer path storage is not touched, and only the base cleans up.
		base.Dispose( false );
	}
}
}
}
