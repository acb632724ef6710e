/*
 * Wraps a native ripple filter object whose three settings (InterpolationType, DampingFactor,
 * Smoothing) are kept either in a managed storage object or on the native side, reached through
 * the own handle. With no handle, the setters create the storage and record values there.
 * VCL_PopulateFromStorage later pushes the assigned values into the native object, and
 * VCL_PopulateStorage snapshots native values back into storage. Every constructor runs
 * _VCL_InitializeDefaults, which loads the native library, opens a "TVLRipple" object unless told
 * it is already open, rebuilds the Rain child and chains to the base class. DropAt bypasses
 * storage and calls native code directly.
 */
namespace Ixvotix.VideoLab
{
//------------------------------------------
[System.ComponentModel.Description(@"Applies water ripple effect over the frames, or generates frames with water ripple.")]
[System.Drawing.ToolboxBitmap(typeof(Ixvotix.VideoLab.Ripple))]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.Designer(typeof(Design.VideoLab.LocalComponentDesigner))]
[System.ComponentModel.ToolboxItem( true )]
public partial class Ripple : Ixvotix.VideoLab.CommonROIGenFilter
{
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}


	/// <summary>
	/// Storage is created only if none exists, so a repeated call keeps the earlier values. When a
	/// handle is present, the native values are copied in first. The getters run while the field is
	/// still null, so they read the native object rather than the new, empty storage.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				storage.InterpolationType.Set( InterpolationType );
				storage.DampingFactor.Set( DampingFactor );
				storage.Smoothing.Set( Smoothing );
			}

			__VCL_TMP_Storage__ = storage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}


	/// <summary>
	/// Acts only when both a handle and storage exist. The field is cleared before the setters run
	/// so that each assigned value is written through to the native object instead of back into
	/// storage. Unassigned slots leave the native value untouched.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
			__VCL_TMP_Storage__ = null;
			if( storage.InterpolationType.IsAssigned() )
				InterpolationType = storage.InterpolationType.Get();
			if( storage.DampingFactor.IsAssigned() )
				DampingFactor = storage.DampingFactor.Get();
			if( storage.Smoothing.IsAssigned() )
				Smoothing = storage.Smoothing.Get();

			System.IDisposable disposable = storage as System.IDisposable;
			if( disposable != null )
				disposable.Dispose();
		}

		base.VCL_PopulateFromStorage();

	}
	/// <summary>
	/// One slot per setting. Each slot records whether it was assigned, which lets
	/// VCL_PopulateFromStorage tell a set value from an untouched one.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<Ixvotix.VideoLab.InterpolationType> InterpolationType;
		public Vcl.VclTmpStorage<float> DampingFactor;
		public Vcl.VclTmpStorage<uint> Smoothing;
	}

	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	[System.ComponentModel.Description(@"Specifies the rain settings.")]
	[System.ComponentModel.Editor(typeof( Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public Ixvotix.VideoLab.Rain Rain
	{
		get { return __m_VCL_Rain; }
		set
		{
			// The given object is not kept: the current child is removed and a new Rain, owned by
			// this component under the name "Rain", is built from value.
			Remove_VCL_Child( __m_VCL_Rain );
			__m_VCL_Rain = new Ixvotix.VideoLab.Rain( this, "Rain", value );
		}
	}
	Ixvotix.VideoLab.Rain __m_VCL_Rain;
	[System.ComponentModel.Editor(typeof( Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[ System.ComponentModel.DefaultValue( Ixvotix.VideoLab.InterpolationType.Bicubic ) ]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Description(@"Specifies the remapping interpolation type.")]
	public Ixvotix.VideoLab.InterpolationType InterpolationType
	{
		// Looks in storage first, then on the native object, and falls back to Bicubic, matching
		// DefaultValue, when neither has a value.
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.InterpolationType.IsAssigned() )
				return __VCL_TMP_Storage__.InterpolationType.Get();
			if( Get_Own_Handle() != 0 )
				return ( Ixvotix.VideoLab.InterpolationType )Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "InterpolationType" );
			return Ixvotix.VideoLab.InterpolationType.Bicubic;
		}
		set 
		{ 	
			// Without a handle the value must stay managed, so storage is created on demand. Once
			// storage exists, even alongside a handle, writes go there and reach the native object
			// only through VCL_PopulateFromStorage.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.InterpolationType.Set( value );

			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "InterpolationType", ( int )( value ));
		}
	}

	[System.ComponentModel.Description(@"Specifies the ripple damping factor.")]
	[System.ComponentModel.Editor(typeof( Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public float DampingFactor
	{
		get
		{
			// Returns the stored slot whenever storage exists; 0 comes back when there is neither
			// storage nor a handle.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.DampingFactor.Get();
			if( Get_Own_Handle() != 0 )
			{
				float __retVal = Vcl.Native.Access.VCL_GetFloatProperty( Get_VCL_Handle(), "DampingFactor" );
				return __retVal;
			}

			return 0;
			
		}
		set
		{
			// Same routing as InterpolationType: storage when it exists or no handle is present,
			// otherwise a direct native float write.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.DampingFactor.Set( value );

			else
				Vcl.Native.Access.VCL_SetFloatProperty( Get_VCL_Handle(), "DampingFactor", value );
		}
	}

	[System.ComponentModel.Description(@"Specifies the ripple smoothing.")]
	[System.ComponentModel.Editor(typeof( Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public uint Smoothing
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Smoothing.Get();
			if( Get_Own_Handle() != 0 )
			{
				uint __retVal = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Smoothing" );
				return __retVal;
			}

			return 0;
			
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Smoothing.Set( value );

			else
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Smoothing", value );
		}
	}
	public void DropAt( int x, int y, int radius, float depth)
	{
		// Nothing is buffered here; the request and the own handle go straight to native code.
		Ixvotix.VideoLab.Native.TVLRipple.DropAt( Get_Own_Handle() , x, y, radius, depth);
	}
	/// <summary>
	/// Discards stored settings without applying them, then has the Rain child and the base class
	/// drop theirs.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is System.IDisposable )
				((System.IDisposable)( __VCL_TMP_Storage__ )).Dispose();
			__VCL_TMP_Storage__ = null;
		}

		__m_VCL_Rain.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}
	public override void MakeVCLInstance( bool FromAddRange )
	{
		// Skipped while an update is in progress. Otherwise the native object is reopened and Rain
		// rebuilt. Unless the call comes from a range add, stored settings are then thrown away
		// rather than applied.
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false, false );
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
	}
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		// The library is loaded before OpenVcl. OpenVcl's last argument is true in design mode or
		// outside an update.
		Ixvotix.VideoLab.Native.TVLRipple._LoagVCLLibrary_();
		if( !Opened )
			OpenVcl( "TVLRipple", FormInitSection, ( m_FromDesignMode || m_InUpdate == 0 ) );

		// Any existing Rain child is replaced by one with defaults. The base class gets Opened as
		// true because the opening was done above.
		Remove_VCL_Child( __m_VCL_Rain );
		__m_VCL_Rain = new Ixvotix.VideoLab.Rain( this, "Rain" );

		base._VCL_InitializeDefaults( FormInitSection, true );
	}
	public Ripple( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false)
	{
		bool Ripple_InConstructor = false;
		// m_InUpdate is raised around initialization. If initialization throws, the flag stays
		// false and the finally block disposes the partly built object.
		try
		{
			++m_InUpdate;
			// Opened is true here, so OpenVcl is not called.
			_VCL_InitializeDefaults( root != null, true );
			--m_InUpdate;
			Ripple_InConstructor = true;
		}
		finally
		{
			if( !Ripple_InConstructor )
				base.Dispose( true );
		}
	}
	public Ripple( System.ComponentModel.IComponent root, bool FormInitSection) : base( root, FormInitSection, false)
	{
		bool Ripple_InConstructor = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
			Ripple_InConstructor = true;
		}
		finally
		{
			if( !Ripple_InConstructor )
				base.Dispose( true );
		}
	}
	public Ripple( bool FormInitSection) : base( FormInitSection)
	{
		bool Ripple_InConstructor = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
			Ripple_InConstructor = true;
		}
		finally
		{
			if( !Ripple_InConstructor )
				base.Dispose( true );
		}
	}
	public Ripple( System.ComponentModel.IContainer container) : base( container)
	{
		bool Ripple_InConstructor = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( container != null, false );
			--m_InUpdate;
			Ripple_InConstructor = true;
		}
		finally
		{
			if( !Ripple_InConstructor )
				base.Dispose( true );
		}
	}
	public Ripple( System.ComponentModel.IComponent root) : base( root)
	{
		bool Ripple_InConstructor = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
			Ripple_InConstructor = true;
		}
		finally
		{
			if( !Ripple_InConstructor )
				base.Dispose( true );
		}
	}
	public Ripple( int x) : base( 100)
	{
		bool Ripple_InConstructor = false;
		try
		{
			_VCL_InitializeDefaults( false, true );
			Ripple_InConstructor = true;
		}
		finally
		{
			if( !Ripple_InConstructor )
				base.Dispose( true );
		}
	}
	public Ripple() : base( 100)
	{
		bool Ripple_InConstructor = false;
		try
		{
			_VCL_InitializeDefaults( false, false );
			Ripple_InConstructor = true;
		}
		finally
		{
			if( !Ripple_InConstructor )
				base.Dispose( true );
		}
	}
	private void DisposeMembers()
	{
		// Returns at once for an already disposed component, so members are not disposed twice.
		if( m_IsDisposed )
		{

			return;
		}
        if( __VCL_TMP_Storage__ != null )
        {
            if( __VCL_TMP_Storage__ is System.IDisposable )
                (( System.IDisposable )( __VCL_TMP_Storage__ )).Dispose();
        }
		{
			var obj = __m_VCL_Rain;
			if( obj != null ) obj.Dispose();
		}
	}
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			// The finally block runs base disposal even if a member throws. On the finalizer path,
			// only base cleanup runs.
			try
			{
				DisposeMembers();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
		{
			base.Dispose( false );
		}
	}
}
//------------------------------------------
}
