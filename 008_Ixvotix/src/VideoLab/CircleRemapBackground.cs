/*
 * Holds the Preserve and Stretch switches of a circle remap filter's background, keeping them
 * either in a managed temporary store or in a native object reached through a handle. While the
 * store exists, both properties read and write it. Once the store is null and Get_Own_Handle() is
 * non-zero, they go to the native integer properties "Preserve" and "Stretch" as 1 or 0.
 * VCL_PopulateStorage moves native values into a new store, VCL_PopulateFromStorage writes
 * assigned store values back and drops the store, and VCL_DestroyIntStorge drops it without
 * writing. Constructors decide from the container's Get_Has_Storage() whether to start with a
 * store, and can copy values from another instance.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Ixvotix.VideoLab
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.Description( "Remapping filter background settings property class." )]
	public class CircleRemapBackground : Vcl.VclProperty
	{
		#region Vcl Handling

		#region TMP Storage
		/// <summary>
		/// Pending values held while no native object takes them, with one slot per property.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> Preserve;
			public Vcl.VclTmpStorage<bool> Stretch;
		};
		/// <summary>
		/// Null whenever values live in the native object; every accessor checks this field first.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			// An existing store is kept as it is, so a second call does not overwrite pending
			// values with native ones.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ TempStorage = new CircleRemapBackground.__T_VCL_TMP_STORAGE__();
				// With no own handle there is nothing to read, so the new store starts with both
				// slots unset.
				if( Get_Own_Handle() != 0 )
				{
					// This reads before the store is assigned below, so the getter still goes to
					// the native object; afterwards it would read the new store itself.
					TempStorage.Preserve.Set( Preserve );
					TempStorage.Stretch.Set( Stretch );
				}
				__VCL_TMP_Storage__ = TempStorage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Without an own handle nothing happens, so pending values wait until a native object
			// exists.
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ TempStorage = __VCL_TMP_Storage__;
				// The field is cleared before the assignments so that the setters see no store and
				// write through to the native object.
				__VCL_TMP_Storage__ = null;
				// Only slots whose IsAssigned() is true are written, so a property never set while
				// detached keeps its native value.
				if( TempStorage.Preserve.IsAssigned() )
					Preserve = TempStorage.Preserve.Get();
				if( TempStorage.Stretch.IsAssigned() )
					Stretch = TempStorage.Stretch.Get();
				if( TempStorage is IDisposable )
					( TempStorage as IDisposable ).Dispose();
			}

			base.VCL_PopulateFromStorage();
		}
		#endregion

		[global::System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[global::System.ComponentModel.Browsable(true)]
		[Description("Specifies if the background will be preserved.")]
		public bool Preserve
		{
			get
			{
				// The store wins, then the native object, and with neither the result is false.
				// Example: after Preserve = true on an instance with no handle, this returns the
				// stored true.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Preserve.Get();

				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Preserve" ) != 0;

				return false ;
			}
			set
			{
				// With no handle and no store the value has nowhere to go, so a store is created
				// to hold it until VCL_PopulateFromStorage.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new CircleRemapBackground.__T_VCL_TMP_STORAGE__();

				// A present store takes the value even when a handle exists; otherwise the value
				// goes to the native object as the integer 1 or 0.
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Preserve.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Preserve", ( value ? 1 : 0 ) );
			}
		}

		[global::System.ComponentModel.DefaultValue(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Description("Specifies if the background will be stretched.")]
		[global::System.ComponentModel.Browsable(true)]
		public bool Stretch
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Stretch.Get();

				if( Get_Own_Handle() != 0 )
					return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Stretch" ) != 0;

				return false ;
			}
			set
			{
				// Same routing as Preserve: the store if present, a new store when there is no
				// handle, otherwise the native integer.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new CircleRemapBackground.__T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Stretch.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Stretch", ( value ? 1 : 0 ) );
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			// Drops pending values without writing them, so later reads fall back to the native
			// object or to false.
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is IDisposable )
					( __VCL_TMP_Storage__ as IDisposable ).Dispose();

				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}

		public CircleRemapBackground( int handle ) : base( handle ) {}

		public CircleRemapBackground( Vcl.IVclContainer container, int handle, CircleRemapBackground other ) :
			base( container, handle, other )
		{
			// ok stays false only if something throws, and then the finally block disposes the
			// partly built object.
			bool ok = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new CircleRemapBackground.__T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					ok = true;
					return;
				}

				// A detached source has only its assigned slots copied, through this instance's
				// setters, so each value lands in this store or native object as the setters route
				// it.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Preserve.IsAssigned() )
						Preserve = other.__VCL_TMP_Storage__.Preserve.Get();

					if( other.__VCL_TMP_Storage__.Stretch.IsAssigned() )
						Stretch = other.__VCL_TMP_Storage__.Stretch.Get();

					ok = true;
					return;
				}

				// A source with neither a store nor a handle has nothing to read, so its getters'
				// false defaults are not copied.
				if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				{
					ok = true;
					return;
				}

				// Otherwise the source's current values are read from its native object.
				Preserve = other.Preserve;
				Stretch = other.Stretch;
				ok = true;
			}
			finally
			{
				if( ! ok )
					base.Dispose( true );
			}
		}

		public CircleRemapBackground( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool ok = false;
			try
			{
				if( ! container.Get_Has_Storage() )
				{
					ok = true;
					return;
				}

				__VCL_TMP_Storage__ = new CircleRemapBackground.__T_VCL_TMP_STORAGE__();
				ok = true;
			}
			finally
			{
				if( ! ok )
					base.Dispose( true );
			}
		}

		public CircleRemapBackground( Vcl.IVclContainer container, string property_name, CircleRemapBackground other ) :
			base( container, property_name, other )
		{
			bool ok = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new CircleRemapBackground.__T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					ok = true;
					return;
				}

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Preserve.IsAssigned() )
						Preserve = other.__VCL_TMP_Storage__.Preserve.Get();

					if( other.__VCL_TMP_Storage__.Stretch.IsAssigned() )
						Stretch = other.__VCL_TMP_Storage__.Stretch.Get();

					ok = true;
					return;
				}

				if( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				{
					ok = true;
					return;
				}

				Preserve = other.Preserve;
				Stretch = other.Stretch;
				ok = true;
			}
			finally
			{
				if( ! ok )
					base.Dispose( true );
			}
		}

		public CircleRemapBackground( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool ok = false;
			try
			{
				if( ! container.Get_Has_Storage() )
				{
					ok = true;
					return;
				}

				__VCL_TMP_Storage__ = new CircleRemapBackground.__T_VCL_TMP_STORAGE__();
				ok = true;
			}
			finally
			{
				if( ! ok )
					base.Dispose( true );
			}
		}
 
		public CircleRemapBackground( Vcl.IVclContainer container ) : base( container )
		{
			bool ok = false;
			try
			{
				if( ! container.Get_Has_Storage() )
				{
					ok = true;
					return;
				}

				__VCL_TMP_Storage__ = new CircleRemapBackground.__T_VCL_TMP_STORAGE__();
				ok = true;
			}
			finally
			{
				if( ! ok )
					base.Dispose( true );
			}
		}

		public CircleRemapBackground() : base()
		{
			bool ok = false;
			try
			{
				// A parameterless instance has no container or handle, so it always starts with a
				// store.
				__VCL_TMP_Storage__ = new CircleRemapBackground.__T_VCL_TMP_STORAGE__();
				ok = true;
			}
			finally
			{
				if( ! ok )
					base.Dispose( true );
			}
		}

		private void DisposeStorage()
		{
			// This is skipped once the object is marked disposed, so a repeated Dispose leaves the
			// store alone.
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is IDisposable )
					( __VCL_TMP_Storage__ as IDisposable ).Dispose();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The finally makes base.Dispose(true) run even if disposing the store throws.
				try
				{
					DisposeStorage();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
		#endregion
	}
}
