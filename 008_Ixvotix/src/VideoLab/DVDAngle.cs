/*
 * Wraps a native DVD angle object reached through a handle, and lets Angle be set before that
 * handle exists. While there is no own handle, Angle reads and writes go to a private temporary
 * storage object. VCL_PopulateFromStorage later pushes any assigned value into the native object,
 * drops the storage, and rechecks the Change and Available handlers against the handle.
 * VCL_PopulateStorage goes the other way and captures the live value into fresh storage. Event
 * handlers are kept as combined delegates on the managed side, and each change is forwarded to a
 * dispatcher along with the current own handle.
 */
namespace Ixvotix.VideoLab
{
	[global::System.ComponentModel.ToolboxItem(false)]
	[global::System.ComponentModel.Description("DVD angle parameters class.")]
	public class DVDAngle : DVDBasicDefaultItem
	{
		/// <summary>
		/// Combined Change handlers. The whole combined delegate, not only the handler just added
		/// or removed, is handed to the dispatcher on add, remove and repopulate.
		/// </summary>
		private DVDChangeNotify __m_VCL_OnChange;
		/// <summary>
		/// Created in every constructor; it ties the Change handlers to the "OnChange" name on the
		/// own handle.
		/// </summary>
		private Ixvotix.VideoLab.Native.VLDVDPlayer._DVDChangeNotify_ __m_VCL_OnChangeDispatch;
		/// <summary>
		/// Combined Available handlers, passed whole to their dispatcher in the same way as the
		/// Change handlers.
		/// </summary>
		private DVDAvailableNotify __m_VCL_OnAvailable;
		private Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_ __m_VCL_OnAvailableDispatch;
		/// <summary>
		/// True only while the temporary storage object exists, that is, while values are held on
		/// the managed side.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			return ( __VCL_TMP_Storage__ != null );
		}
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			// Storage is created only when none exists, so repeated calls keep the values already
			// held.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ __Storage = new __T_VCL_TMP_STORAGE__();
				// Angle is read before the new storage is assigned to the field, so the getter
				// still reaches the native property. With no own handle, the storage is left with
				// Angle unassigned.
				if ( Get_Own_Handle() != 0 )
				{
					__Storage.Angle.Set( Angle );
				}
			
				__VCL_TMP_Storage__ = __Storage;
			}

			// The base class runs after this class's storage is in place.
			base.VCL_PopulateStorage( InvalidateHandle );
		}
		public override void VCL_PopulateFromStorage()
		{
			// Nothing in this class happens without an own handle, so buffered values and handlers
			// wait until one exists.
			if ( Get_Own_Handle() != 0 )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					__T_VCL_TMP_STORAGE__ TheStorage = __VCL_TMP_Storage__;
					// The field is cleared before the Angle setter runs, so the setter writes to
					// the native property instead of back into the storage.
					__VCL_TMP_Storage__ = null;
					// Only a value that was actually set is applied; an unassigned Angle leaves
					// the native value untouched.
					if ( TheStorage.Angle.IsAssigned() )
						Angle = TheStorage.Angle.Get();
					
					if ( TheStorage is global::System.IDisposable )
						( TheStorage as global::System.IDisposable ).Dispose();
				}

				// Handlers attached while there was no handle are rechecked now that the handle is
				// valid.
				__m_VCL_OnChangeDispatch.CheckReff( Get_Own_Handle(), "OnChange", __m_VCL_OnChange );
				__m_VCL_OnAvailableDispatch.CheckReff( Get_Own_Handle(), "OnAvailable", __m_VCL_OnAvailable );
			}
	
			base.VCL_PopulateFromStorage();
		}

		[global::System.ComponentModel.Description("On the number of available angles changed or the current angle number changed change event.")]
		public event DVDChangeNotify Change
		{
			add
			{
				// Combine with a null current list yields just the new handler, and the dispatcher
				// then receives the whole list.
				__m_VCL_OnChange = (DVDChangeNotify)global::System.Delegate.Combine( __m_VCL_OnChange, value );
				__m_VCL_OnChangeDispatch.AddReff( Get_Own_Handle(), "OnChange", __m_VCL_OnChange );
			}
			remove
			{
				// Removing the last handler leaves a null delegate, and that null is still passed
				// to RemoveReff.
				__m_VCL_OnChange = (DVDChangeNotify)global::System.Delegate.Remove( __m_VCL_OnChange, value );
				__m_VCL_OnChangeDispatch.RemoveReff( Get_Own_Handle(), "OnChange", __m_VCL_OnChange );
			}
		}
		[global::System.ComponentModel.Description("On whether an angle block is being played and angle changes can be performed.")]
		public event DVDAvailableNotify Available
		{
			add
			{
				__m_VCL_OnAvailable = (DVDAvailableNotify)global::System.Delegate.Combine( __m_VCL_OnAvailable, value );
				__m_VCL_OnAvailableDispatch.AddReff( Get_Own_Handle(), "OnAvailable", __m_VCL_OnAvailable );
			}
			remove
			{
				__m_VCL_OnAvailable = (DVDAvailableNotify)global::System.Delegate.Remove( __m_VCL_OnAvailable, value );
				__m_VCL_OnAvailableDispatch.RemoveReff( Get_Own_Handle(), "OnAvailable", __m_VCL_OnAvailable );
			}
		}
		/// <summary>
		/// Holds values set while the object has no own handle. Angle records whether it was
		/// assigned as well as its value.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__ 
		{
			public Vcl.VclTmpStorage<int> Angle;
		};
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		[global::System.ComponentModel.DefaultValue((int) 0)]
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Description("Specifies the desired angle.")]
		[global::System.ComponentModel.Browsable(true)]
		public int Angle
		{
			get
			{
				// Lookup order is storage, then the native property, then 0. For example, a 3 set
				// before a handle exists is returned as 3 from storage until
				// VCL_PopulateFromStorage moves it.
				if ( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Angle.Get();
					
				if ( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Angle" );

				return 0;
			}
			set
			{
				// Without a handle, storage is created on demand so the value is kept. With a
				// handle and no storage, the value goes straight to the native property.
				if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				if ( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Angle.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Angle", value );
			}
		}
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[global::System.ComponentModel.Description("Indicates if the DVD angle can be selected.")]
		[global::System.ComponentModel.Browsable(false)]
		public bool CanSelect
		{
			get
			{
				// Always queries the native object through the own handle and never consults the
				// temporary storage.
				return Ixvotix.VideoLab.Native.TVLDVDAngle.GetCanSelect( Get_Own_Handle() );
			}
		}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.Description("Returns the current angle.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public int CurrentAngle
		{
			get
			{
				// Unlike Angle, this reads through the own handle with no storage lookup, so it
				// does not return a value buffered before the handle exists.
				return Ixvotix.VideoLab.Native.TVLDVDAngle.GetAngle( Get_Own_Handle() );
			}
		}
		/// <summary>
		/// Discards buffered values without applying them, then lets the base class do the same.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is global::System.IDisposable )
					(__VCL_TMP_Storage__ as global::System.IDisposable).Dispose();

				__VCL_TMP_Storage__ = null;
			}
	
			base.VCL_DestroyIntStorge();
		}
		public DVDAngle( int handle ) : base( handle )
		{
			// Dummy becomes true only after every step succeeds. If anything throws first, the
			// finally block disposes the base part before the exception leaves the constructor.
			bool Dummy = false;
			try
			{
				__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDChangeNotify_( this );
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
				


				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		public DVDAngle( Vcl.IVclContainer container, int handle, DVDAngle other ) : base( container, handle, other )
		{
			bool Dummy = false;
			try
			{
				// Storage is created only when the container holds storage, so a child of a
				// buffering container buffers too.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDChangeNotify_( this );
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
				if( other == null )
				{
					Dummy = true;
					return;
				}

				// When other is still buffering, only an assigned Angle is copied; an unassigned
				// one keeps this object's default.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if ( other.__VCL_TMP_Storage__.Angle.IsAssigned() )
						Angle = other.__VCL_TMP_Storage__.Angle.Get();
					
					Dummy = true;
					return;
				}
				// A source with neither storage nor own handle has nothing to read, so nothing is
				// copied.
				if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				{
					Dummy = true;
					return;
				}

				// Otherwise the value comes through other's getter, which at this point reads
				// other's native property.
				Angle = other.Angle;


				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		public DVDAngle( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool Dummy = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDChangeNotify_( this );
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
				


				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// Same copy rules as the handle-based copy constructor, with the object identified by
		/// property name within container.
		/// </summary>
		public DVDAngle( Vcl.IVclContainer container, string property_name, DVDAngle other ) : base( container, property_name, other )
		{
			bool Dummy = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDChangeNotify_( this );
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
				if( other == null )
				{
					Dummy = true;
					return;
				}

				if( other.__VCL_TMP_Storage__ != null )
				{
					if ( other.__VCL_TMP_Storage__.Angle.IsAssigned() )
						Angle = other.__VCL_TMP_Storage__.Angle.Get();
					
					Dummy = true;
					return;
				}
				if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				{
					Dummy = true;
					return;
				}

				Angle = other.Angle;


				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		public DVDAngle( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool Dummy = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDChangeNotify_( this );
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
				


				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		public DVDAngle( Vcl.IVclContainer container ) : base( container )
		{
			bool Dummy = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDChangeNotify_( this );
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
				


				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// Always starts with storage, so an Angle set right after construction is buffered.
		/// </summary>
		public DVDAngle()
		{
			bool Dummy = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__m_VCL_OnChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDChangeNotify_( this );
				__m_VCL_OnAvailableDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDAvailableNotify_( this );
				


				Dummy = true;
			}
			finally
			{
				if( !Dummy )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// The m_IsDisposed check makes a second disposal do nothing. Storage is disposed but not
		/// cleared, and both dispatchers drop their registrations for the own handle.
		/// </summary>
		private void DisposeIt()
		{
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is global::System.IDisposable )
					(__VCL_TMP_Storage__ as global::System.IDisposable).Dispose();
			}
	
			__m_VCL_OnChangeDispatch.ClearReff( Get_Own_Handle(), "OnChange" );
			__m_VCL_OnAvailableDispatch.ClearReff( Get_Own_Handle(), "OnAvailable" );

		}
		protected override void Dispose( bool Disposing )
		{
			// Base disposal sits in finally so it runs even if DisposeIt throws. The false path
			// skips DisposeIt and its dispatcher calls.
			if( Disposing )
			{
				try
				{
					DisposeIt();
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
