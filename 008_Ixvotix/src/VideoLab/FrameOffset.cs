/*
 * Holds an X,Y pair of unsigned offsets for a native property object, either in a temporary
 * in-memory storage or directly through the native handle. While storage exists, getters and
 * setters use it. Otherwise they read and write the native integer properties "X" and "Y", and
 * with no handle and no storage the getters return 0. VCL_PopulateStorage moves the current native
 * values into storage, and VCL_PopulateFromStorage writes assigned stored values back once a
 * handle exists and drops the storage. The copy constructors take values from another instance,
 * preferring its storage.
 */
namespace Ixvotix.VideoLab
{
	[global::System.ComponentModel.Description("X,Y offset of a color frame when merging colors parameters class.")]
	public	class FrameOffset : global::Vcl.VclProperty
	{
		private class __T_VCL_TMP_STORAGE__
		{
			public	global::Vcl.VclTmpStorage< uint > X;
			public	global::Vcl.VclTmpStorage< uint > Y;
		}
		/// <summary>
		/// Null means the values live in the native object; non-null means they are buffered here.
		/// </summary>
		private	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public	override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		public	override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = new __T_VCL_TMP_STORAGE__();

				// The new storage is placed in the field only after this copy, so this.X and
				// this.Y still read the native values instead of the empty storage.
				if( this.Get_Own_Handle() != 0 )
				{
					VCL_TMP_Storage.X.Set( this.X );
					VCL_TMP_Storage.Y.Set( this.Y );
				}
				__VCL_TMP_Storage__ = VCL_TMP_Storage;

			}
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public	override void VCL_PopulateFromStorage()
		{
			if( this.Get_Own_Handle() != 0 )
			{
				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = __VCL_TMP_Storage__;
				if( VCL_TMP_Storage != null )
				{
					// The field is cleared before the writes so the X and Y setters go to the
					// native object rather than back into storage; only values that were assigned
					// are written.
					__VCL_TMP_Storage__ = null;

					if( VCL_TMP_Storage.X.IsAssigned() )
						this.X = VCL_TMP_Storage.X.Get();

					if( VCL_TMP_Storage.Y.IsAssigned() )
						this.Y = VCL_TMP_Storage.Y.Get();

					if( VCL_TMP_Storage is global::System.IDisposable )
						(VCL_TMP_Storage as global::System.IDisposable).Dispose();
				}
			}
			base.VCL_PopulateFromStorage();
		}

		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Editor(typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[global::System.ComponentModel.Description("X offset.")]
		public	uint X
		{
			get 
			{
				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = __VCL_TMP_Storage__;
				if( VCL_TMP_Storage != null )
					return VCL_TMP_Storage.X.Get();

				if( Get_Own_Handle() != 0 )
					return (uint)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "X" );

				return (uint)0;
			}
			set
			{
				// Without a handle a setter creates storage on demand, so a value set before the
				// native object exists is kept until VCL_PopulateFromStorage.
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = __VCL_TMP_Storage__;
				if( VCL_TMP_Storage != null )
				{
					VCL_TMP_Storage.X.Set( value );
					return;
				}

				// The uint is sent as an int and the getter casts the int back to uint, so in the
				// default unchecked context the value returns by bit pattern, e.g. 4294967295 is
				// passed as -1 and read back as 4294967295.
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "X", (int)value );
			}
		}

		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Editor(typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[global::System.ComponentModel.Description("Y offset.")]
		public	uint Y
		{
			get 
			{
				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = __VCL_TMP_Storage__;
				if( VCL_TMP_Storage != null )
					return VCL_TMP_Storage.Y.Get();

				if( Get_Own_Handle() != 0 )
					return (uint)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Y" );

				return (uint)0;
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				__T_VCL_TMP_STORAGE__ VCL_TMP_Storage = __VCL_TMP_Storage__;
				if( VCL_TMP_Storage != null )
				{
					VCL_TMP_Storage.Y.Set( value );
					return;
				}

				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Y", (int)value );
			}
		}


		public	FrameOffset( int handle ) : base( handle )
		{
		}

		public	FrameOffset( global::Vcl.IVclContainer container, int handle, FrameOffset other ) : base( container, handle, other )
		{
			try
			{
				// Storage is created here only when the container itself buffers its values.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
					return;

				// From another instance's storage only the assigned fields are copied; unassigned
				// ones keep this instance's defaults.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.X.IsAssigned() )
						this.X = other.__VCL_TMP_Storage__.X.Get();

					if( other.__VCL_TMP_Storage__.Y.IsAssigned() )
						this.Y = other.__VCL_TMP_Storage__.Y.Get();

					return;
				}

				// When the source has neither storage nor a handle its getters would yield 0, so
				// nothing is copied.
				if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
					return;

				this.X = other.X;
				this.Y = other.Y;
			}
			catch
			{
				Dispose( true ); // suppress finalization
				throw;
			}
		}

		public	FrameOffset( global::Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			}
			catch
			{
				Dispose( true ); // suppress finalization
				throw;
			}
		}

		public	FrameOffset( global::Vcl.IVclContainer container, string property_name, FrameOffset other ) : base( container, property_name, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
					return;

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.X.IsAssigned() )
						this.X = other.__VCL_TMP_Storage__.X.Get();

					if( other.__VCL_TMP_Storage__.Y.IsAssigned() )
						this.Y = other.__VCL_TMP_Storage__.Y.Get();

					return;
				}

				if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
					return;

				this.X = other.X;
				this.Y = other.Y;
			}
			catch
			{
				Dispose( true ); // suppress finalization
				throw;
			}
		}

		public	FrameOffset( global::Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			}
			catch
			{
				Dispose( true ); // suppress finalization
				throw;
			}
		}

		public	FrameOffset( global::Vcl.IVclContainer container ) : base( container )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			}
			catch
			{
				Dispose( true ); // suppress finalization
				throw;
			}
		}

		public	FrameOffset() 
		{
			try
			{
			// The parameterless form always starts buffered, so values set on it stay in memory.
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			}
			catch
			{
				Dispose( true ); // suppress finalization
				throw;
			}
		}
		void VCLFree__VCL_TMP_Storage__()
		{
			if( __VCL_TMP_Storage__ is global::System.IDisposable )
				(__VCL_TMP_Storage__ as global::System.IDisposable).Dispose();
		}

		/// <summary>
		/// The storage is freed before base disposal, which runs in finally even if freeing throws.
		/// </summary>
		protected	override void Dispose( global::System.Boolean disposing )
		{
			if( disposing )
			{
				try
				{
					VCLFree__VCL_TMP_Storage__();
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
