/*
 * Exposes native filter and settings objects as .NET components whose properties read and write
 * either a temporary storage object or the native object behind a handle. Which one is used
 * depends on whether storage exists and whether an own handle is nonzero. Values set with no
 * native object are held in storage. VCL_PopulateStorage copies current native values into fresh
 * storage, and VCL_PopulateFromStorage writes the assigned stored values back to the native object
 * and drops the storage. Mirror opens a native "TVLMirror" object, QueuedInputQueuing takes its
 * storage mode from its container, and an event helper forwards native events to one
 * System.EventHandler.
 */
namespace Ixvotix
{
namespace VideoLab
{
[System.Drawing.ToolboxBitmap( typeof( Mirror ) )]
[System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[System.ComponentModel.TypeConverterAttribute( typeof( Vcl.VCLCopmonentConverter ))]
[System.ComponentModel.ToolboxItem( true )]
[System.ComponentModel.Description("Mirrors the image.")]
public partial  class Mirror : CommonFilter
{
	/// <summary>
	/// Non-null while property values live on the managed side; null means the getters and setters
	/// talk to the native object through the handle.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		bool Result;
		// Reports only whether storage exists, not whether any value in it was assigned.
		Result = __VCL_TMP_Storage__ != null;
		return Result;
	}
	
	public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle )
	{
		var LVStorage = __VCL_TMP_Storage__;
		// Existing storage is kept as is, so a repeated call does not overwrite values it already
		// holds.
		if( LVStorage == null )
		{
			LVStorage = new __T_VCL_TMP_STORAGE__();
			// Only when a native object exists is its current MirrorType copied; otherwise nothing
			// is copied.
			if( Get_Own_Handle() != 0 )
			{
				LVStorage.MirrorType.Set( this.MirrorType );
			}
			
			// Storage is published only after the copy because the MirrorType getter prefers
			// storage whenever the field is non-null; assigning earlier would read the new storage
			// instead of the native object.
			__VCL_TMP_Storage__ = LVStorage;
		}
		
		base.VCL_PopulateStorage(InvalidateHandle);
	}
	
	public override void VCL_PopulateFromStorage()
	{
		// Needs both a native object to write to and storage to read from; otherwise only the base
		// step runs.
		if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
		{
			var LStorage = __VCL_TMP_Storage__;
			// The field is cleared before the writes, so the MirrorType setter sends the value to
			// the native object instead of back into storage.
			__VCL_TMP_Storage__ = null;
			// Unassigned entries are skipped, so the native object keeps its current value for
			// them.
			if( LStorage.MirrorType.IsAssigned() )
			{
				this.MirrorType = LStorage.MirrorType.Get();
			}
			
			if(LStorage is System.IDisposable)((System.IDisposable)LStorage).Dispose();
		}
		
		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Mirror type - mtHorizontal, mtVertical or mtBoth.")]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(MirrorType.Horizontal)]
	public MirrorType MirrorType
	{
		// With no handle, storage is created on demand so the value is kept; with a handle and no
		// storage, the value goes straight to the native integer property "MirrorType". Example:
		// set before a handle exists, the value waits in storage until VCL_PopulateFromStorage
		// applies it.
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.MirrorType.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "MirrorType", (int)value );
		}
		// Storage takes precedence over the native object; with neither, Horizontal is returned,
		// matching the DefaultValue attribute.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.MirrorType.Get();
			else if( Get_Own_Handle() != 0 )
				return (MirrorType)Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "MirrorType" );
			else
				return MirrorType.Horizontal;
		}
	}
	
	/// <summary>
	/// Discards held values without applying them, unlike VCL_PopulateFromStorage, and then lets
	/// the base class clear its own storage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if(__VCL_TMP_Storage__ is System.IDisposable)((System.IDisposable)__VCL_TMP_Storage__ ).Dispose();
			__VCL_TMP_Storage__ = null;
		}
		
		base.VCL_DestroyIntStorge();
		
	}
	
	/// <summary>
	/// Acts only when m_InUpdate is zero. It opens the native object, and unless called from an
	/// add-range path it drops storage, so values held there are discarded, not applied.
	/// </summary>
	public override void MakeVCLInstance( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromAddRange )
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false, false );
			if( ! FromAddRange )
				VCL_DestroyIntStorge();
		}
		
	}
	
	/// <summary>
	/// Loads the native library first, then opens "TVLMirror" unless Opened is true; OpenVcl's last
	/// argument is true in design mode or outside an update. The base call always gets true as its
	/// second argument.
	/// </summary>
	protected void _VCL_InitializeDefaults( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Opened )
	{
		Ixvotix.VideoLab.Native.TVLMirror._LoagVCLLibrary_();
		if( ! Opened )
			OpenVcl( "TVLMirror", FormInitSection, m_FromDesignMode || (m_InUpdate == 0) );
		
		base._VCL_InitializeDefaults( FormInitSection, true );
	}
	
	/// <summary>
	/// Raises m_InUpdate around initialization and passes Opened as true, so no native object is
	/// opened here; on an exception the base is disposed before it propagates.
	/// </summary>
	public Mirror( System.ComponentModel.IComponent root, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool __unnamed002 ) : base(root, FormInitSection, false )
	{
		bool __noException001 = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, true );
			--m_InUpdate;
			__noException001 = true;
		}
		finally
		{
			if(!__noException001)
				base.Dispose( true );
		}
	}
	/// <summary>
	/// The same pattern, but the native object is opened, and whether root is non-null replaces
	/// FormInitSection for initialization.
	/// </summary>
	public Mirror( System.ComponentModel.IComponent root, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection ) : base(root, FormInitSection, false )
	{
		bool __noException002 = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
			__noException002 = true;
		}
		finally
		{
			if(!__noException002)
				base.Dispose( true );
		}
	}
	/// <summary>
	/// m_InUpdate is not raised, so OpenVcl's last argument is true.
	/// </summary>
	public Mirror( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection ) : base(FormInitSection)
	{
		bool __noException003 = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
			__noException003 = true;
		}
		finally
		{
			if(!__noException003)
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Whether container is non-null stands in for FormInitSection during initialization.
	/// </summary>
	public Mirror( System.ComponentModel.IContainer container ) : base(container)
	{
		bool __noException004 = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( container != null, false );
			--m_InUpdate;
			__noException004 = true;
		}
		finally
		{
			if(!__noException004)
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Whether root is non-null stands in for FormInitSection during initialization.
	/// </summary>
	public Mirror( System.ComponentModel.IComponent root ) : base(root)
	{
		bool __noException005 = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
			__noException005 = true;
		}
		finally
		{
			if(!__noException005)
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Passes 100 to the base and skips opening, without raising m_InUpdate.
	/// </summary>
	public Mirror( int x ) : base(100)
	{
		bool __noException006 = false;
		try
		{
			_VCL_InitializeDefaults( false, true );
			__noException006 = true;
		}
		finally
		{
			if(!__noException006)
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Passes 100 to the base and opens the native object with FormInitSection false.
	/// </summary>
	public Mirror() : base(100)
	{
		bool __noException007 = false;
		try
		{
			_VCL_InitializeDefaults( false, false );
			__noException007 = true;
		}
		finally
		{
			if(!__noException007)
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Returns at once once disposed; otherwise it disposes storage only if that object implements
	/// IDisposable and leaves the field set.
	/// </summary>
	private void DisposeStorage(  )
	{
		/* Destructors */
		if( m_IsDisposed ) return;
		if( __VCL_TMP_Storage__ != null )
			if(__VCL_TMP_Storage__ is System.IDisposable)((System.IDisposable)__VCL_TMP_Storage__ ).Dispose();
	}
	
	/// <summary>
	/// On explicit disposal the storage step runs first, and the base disposal still runs if it
	/// throws; when x is false, storage is not touched.
	/// </summary>
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool x )
	{
		if( x )
			try
			{
			    DisposeStorage();
			}
			finally
			{
				base.Dispose( true );
			}
		else
			base.Dispose( false );
	}
	
	
	/// <summary>
	/// Holds one VclTmpStorage slot per property, read through Get and IsAssigned.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<MirrorType> MirrorType;
	}
}
}
}
namespace Ixvotix
{
namespace VideoLab
{
namespace Native
{
namespace VLQueuedSwitch
{
/// <summary>
/// Forwards a native event to a single managed EventHandler, with the owner as sender.
/// </summary>
public class _EventHandler_ : _EventHandlerBase_
{
	protected System.EventHandler mCallBack;
	
	public _EventHandler_( object aOwner ) : base( aOwner )
	{
	}
	
	/// <summary>
	/// The integer argument is not passed on; a new EventArgs is created for each call.
	/// </summary>
	override public void Delegate( int P1 )
	{
		mCallBack( mOwner, new System.EventArgs() );
	}
	
	/// <summary>
	/// Stores the delegate, replacing any earlier one, then registers the event name for the handle
	/// through AddReffInt.
	/// </summary>
	public void AddReff( int aHandle, string aEventName, System.EventHandler aDelegate )
	{
		mCallBack = aDelegate;
		AddReffInt( aHandle, aEventName );
	}
	
	/// <summary>
	/// Clears the registration only when passed null; a non-null delegate leaves it in place.
	/// </summary>
	public void RemoveReff( int aHandle, string aEventName, System.EventHandler aDelegate )
	{
		if( aDelegate == null )
			ClearReff( aHandle, aEventName );
	}
	
	/// <summary>
	/// A non-null delegate with a non-empty invocation list is cleared and then added again; a null
	/// delegate does nothing.
	/// </summary>
	public void CheckReff( int aHandle, string aEventName, System.EventHandler aDelegate )
	{
		if(( aDelegate != null ) && ( ( aDelegate.GetInvocationList() ).GetLength( 0 ) != 0 ))
		{
			ClearReff( aHandle, aEventName );
			AddReff( aHandle, aEventName, aDelegate );
		}
	}
}
}
}
}
}
namespace Ixvotix
{
namespace VideoLab
{
/// <summary>
/// Same storage-or-native scheme as Mirror for two boolean settings, which cross to the native side
/// as the integers 1 and 0.
/// </summary>
[System.ComponentModel.Description("Queuing Input settings class.")]
[System.ComponentModel.ToolboxItem(false)]
public class  QueuedInputQueuing : Vcl.VclProperty
{
	/// <summary>
	/// Non-null while values live on the managed side; null routes properties to the native handle.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		bool Result;
		Result = __VCL_TMP_Storage__ != null;
		return Result;
	}
	
	public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle )
	{
		var LVStorage = __VCL_TMP_Storage__;
		if( LVStorage == null )
		{
			LVStorage = new __T_VCL_TMP_STORAGE__();
			// The native values are read while the field is still null, so both getters query the
			// native object rather than the new storage.
			if( Get_Own_Handle() != 0 )
			{
				LVStorage.Enabled.Set( this.Enabled );
				LVStorage.PreserveLastFrame.Set( this.PreserveLastFrame );
			}
			
			__VCL_TMP_Storage__ = LVStorage;
		}
		
		base.VCL_PopulateStorage(InvalidateHandle);
	}
	
	public override void VCL_PopulateFromStorage()
	{
		if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
		{
			var LStorage = __VCL_TMP_Storage__;
			// Cleared first so both setters below write to the native object, not back into
			// storage.
			__VCL_TMP_Storage__ = null;
			if( LStorage.Enabled.IsAssigned() )
			{
				this.Enabled = LStorage.Enabled.Get();
			}
			
			if( LStorage.PreserveLastFrame.IsAssigned() )
			{
				this.PreserveLastFrame = LStorage.PreserveLastFrame.Get();
			}
			
			if(LStorage is System.IDisposable)((System.IDisposable)LStorage).Dispose();
		}
		
		base.VCL_PopulateFromStorage();
	}
 
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Enables/Disables the queuing.")]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue(false)]
	public bool Enabled
	{
		// Storage is preferred; a nonzero native integer means true, and with neither storage nor
		// a handle the result is false.
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			bool Result;
			bool LValue;
			if( __VCL_TMP_Storage__ != null )
				LValue = __VCL_TMP_Storage__.Enabled.Get();
			else if( Get_Own_Handle() != 0 )
				LValue = 0 != Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" );
			else
				LValue = false;
			Result = LValue;
			return Result;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			// Without a handle, storage is created so the value is kept; otherwise true is sent to
			// the native object as 1 and false as 0.
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Enabled.Set( value );
			else
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value? 1: 0);
		}
	}
 
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue(false)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Preserve The Last Frame.")]
	[System.ComponentModel.Browsable(true)]
	public bool PreserveLastFrame
	{
		// Same precedence as Enabled: storage, then a nonzero native integer, else false.
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			bool Result;
			bool LValue;
			if( __VCL_TMP_Storage__ != null )
				LValue = __VCL_TMP_Storage__.PreserveLastFrame.Get();
			else if( Get_Own_Handle() != 0 )
				LValue = 0 != Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "PreserveLastFrame" );
			else
				LValue = false;
			Result = LValue;
			return Result;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			// Stores the value, creating storage if there is no handle, or writes 1 or 0 to the
			// native property.
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.PreserveLastFrame.Set( value );
			else
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "PreserveLastFrame", value? 1: 0);
		}
	}
	
	/// <summary>
	/// Drops held values without applying them, then clears the base storage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			if(__VCL_TMP_Storage__ is System.IDisposable)((System.IDisposable)__VCL_TMP_Storage__ ).Dispose();
			__VCL_TMP_Storage__ = null;
		}
		
		base.VCL_DestroyIntStorge();
		
	}
	
	/// <summary>
	/// Wraps the given handle and creates no storage.
	/// </summary>
	public QueuedInputQueuing( int handle ) : base(handle)
	{
	}
	/// <summary>
	/// Starts with storage when the container has it, then copies from other: only assigned slots
	/// if other has storage, its property values if it has a handle, nothing if it is null or has
	/// neither. Example: container with storage and other on a handle with Enabled true leaves true
	/// in the new storage.
	/// </summary>
	public QueuedInputQueuing( Vcl.IVclContainer container, int handle, QueuedInputQueuing other ) : base(container, handle, other)
	{
		bool __noException008 = false;
		try
		{
			if( container.Get_Has_Storage() )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			
			if( other == null )
			{
				__noException008 = true;
				return;
			}

			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
				{
					this.Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
				}
				
				if( other.__VCL_TMP_Storage__.PreserveLastFrame.IsAssigned() )
				{
					this.PreserveLastFrame = other.__VCL_TMP_Storage__.PreserveLastFrame.Get();
				}
				
				__noException008 = true;
				return;
			}
			
			if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ))
			{
				__noException008 = true;
				return;
			}
			
			this.Enabled = other.Enabled;
			this.PreserveLastFrame = other.PreserveLastFrame;
			__noException008 = true;
		}
		finally
		{
			if( ! __noException008 )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Creates storage only when the container has it; otherwise the properties go to the handle.
	/// </summary>
	public QueuedInputQueuing( Vcl.IVclContainer container, int handle ) : base(container, handle)
	{
		bool __noException009 = false;
		try
		{
			if( ! container.Get_Has_Storage() )
			{
				__noException009 = true;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__noException009 = true;
		}
		finally
		{
			if( ! __noException009 )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Same copy rules as the handle-based copy constructor, but the object is bound by property
	/// name.
	/// </summary>
	public QueuedInputQueuing( Vcl.IVclContainer container, string property_name, QueuedInputQueuing other ) : base(container, property_name, other)
	{
		bool __noException010 = false;
		try
		{
			if( container.Get_Has_Storage() )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			
			if( other == null )
			{
				__noException010 = true;
				return;
			}

			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
				{
					this.Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
				}
				
				if( other.__VCL_TMP_Storage__.PreserveLastFrame.IsAssigned() )
				{
					this.PreserveLastFrame = other.__VCL_TMP_Storage__.PreserveLastFrame.Get();
				}
				
				__noException010 = true;
				return;
			}
			
			if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ))
			{
				__noException010 = true;
				return;
			}
			
			this.Enabled = other.Enabled;
			this.PreserveLastFrame = other.PreserveLastFrame;
			__noException010 = true;
		}
		finally
		{
			if( ! __noException010 )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Creates storage only when the container has storage.
	/// </summary>
	public QueuedInputQueuing( Vcl.IVclContainer container, string property_name ) : base(container, property_name)
	{
		bool __noException011 = false;
		try
		{
			if( ! container.Get_Has_Storage() )
			{
				__noException011 = true;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__noException011 = true;
		}
		finally
		{
			if( ! __noException011 )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Creates storage only when the container has storage.
	/// </summary>
	public QueuedInputQueuing( Vcl.IVclContainer container ) : base(container)
	{
		bool __noException012 = false;
		try
		{
			if( ! container.Get_Has_Storage() )
			{
				__noException012 = true;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__noException012 = true;
		}
		finally
		{
			if( ! __noException012 )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Passes no container or handle, so values are kept in storage from the start.
	/// </summary>
	public QueuedInputQueuing(  )
	{
		bool __noException013 = false;
		try
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__noException013 = true;
		}
		finally
		{
			if( ! __noException013 )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Stops once disposed; disposes storage only if it implements IDisposable and leaves the field
	/// set.
	/// </summary>
	private void DisposeStorage(  )
	{
		/* Destructors */
		if( m_IsDisposed ) return;
		if( __VCL_TMP_Storage__ != null )
			if(__VCL_TMP_Storage__ is System.IDisposable)((System.IDisposable)__VCL_TMP_Storage__ ).Dispose();
	}
	
	/// <summary>
	/// Storage is disposed before the base on explicit disposal; the finally block keeps the base
	/// disposal running if that throws.
	/// </summary>
	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool x )
	{
		if( x )
			try
			{
			    DisposeStorage();
			}
			finally
			{
				base.Dispose( true );
			}
		else
			base.Dispose( false );
	
	}
	/// <summary>
	/// One VclTmpStorage slot for each of the two boolean properties.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool> Enabled;
		public Vcl.VclTmpStorage<bool> PreserveLastFrame;
	}
}
}
}
