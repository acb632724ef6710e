/*
 * Wraps a native collection item that holds a color and three per-channel tolerances, plus a typed
 * collection of such items. Each property reads and writes either a private pending-value storage
 * object, when one exists, or the native object through integer property calls on its handle.
 * Values set while no handle is owned are buffered in that storage. VCL_PopulateFromStorage later
 * pushes them to the native object and drops the storage, while VCL_PopulateStorage snapshots live
 * native values back into a new storage. The collection class creates ColorRange instances and
 * forwards typed add, insert, remove and index calls to its base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Microsoft.Win32;
using Vcl.Native;
using Vcl;
using Ixvotix.Design.VideoLab;


namespace Ixvotix.VideoLab
{
		[ToolboxItem( false )]
		[Description( "Color range settings class to be used for transparency in the TVLTransparentColor component." )]
		public class ColorRange : VclCollectionItem
		{
			/// <summary>
			/// One slot per property; a slot that was never assigned makes the matching getter fall
			/// through to the native value or the default.
			/// </summary>
			private class __T_VCL_TMP_STORAGE__
			{
				public VclTmpStorage<Color> Color;
				public VclTmpStorage<int> ToleranceRed;
				public VclTmpStorage<int> ToleranceGreen;
				public VclTmpStorage<int> ToleranceBlue;
			}

			/// <summary>
			/// Null means properties go straight to the native handle; non-null means reads prefer
			/// assigned slots and every write lands here instead of the native object.
			/// </summary>
			private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

			public override void VCLUpdate()
			{
				base.VCLUpdate();
			}

			public override bool Get_Has_Storage()
			{
				return ( __VCL_TMP_Storage__ != null );
			}

			public override void VCL_PopulateStorage( bool InvalidateHandle )
			{
				// An existing storage is kept as is, so values already buffered are not
				// overwritten by a second call.
				if( __VCL_TMP_Storage__ == null )
				{
					__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
					// When a handle is owned, the current native values are captured so they
					// survive the handle being invalidated; without one, the new storage starts
					// with no slots assigned.
					if( Get_Own_Handle() != 0 )
					{
						storage.Color.Set( Color );
						storage.ToleranceRed.Set( ToleranceRed );
						storage.ToleranceGreen.Set( ToleranceGreen );
						storage.ToleranceBlue.Set( ToleranceBlue );
					}

					__VCL_TMP_Storage__ = storage;
				}

				base.VCL_PopulateStorage( InvalidateHandle );
			}

			public override void VCL_PopulateFromStorage()
			{
				// Storage is kept until there is a native object to write it into.
				if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
				{
					__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
					// The storage is detached before the setters run so each setter sees null
					// storage and writes through to the native handle instead of back into the
					// buffer.
					__VCL_TMP_Storage__ = null;

					if( storage.Color.IsAssigned() )
						Color = storage.Color.Get();

					if( storage.ToleranceRed.IsAssigned() )
						ToleranceRed = storage.ToleranceRed.Get();

					if( storage.ToleranceGreen.IsAssigned() )
						ToleranceGreen = storage.ToleranceGreen.Get();

					if( storage.ToleranceBlue.IsAssigned() )
						ToleranceBlue = storage.ToleranceBlue.Get();

					IDisposable disposable = storage as IDisposable;
					if( disposable != null )
						disposable.Dispose();
				}

				base.VCL_PopulateFromStorage();
			}

			[Editor( typeof( LocalPropertyEditor ), typeof(UITypeEditor) )]
			[DefaultValue(KnownColor.Green)]
			[Description( "Color to be used for calculating the color range." )]
			[Browsable(true)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public Color Color
			{
				get
				{
					// Lookup order is an assigned pending value, then the live native value, then
					// Green, which matches the DefaultValue attribute.
					if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Color.IsAssigned() )
						return __VCL_TMP_Storage__.Color.Get();

					if( Get_Own_Handle() != 0 )
					{
						// The native color is an integer converted with Access.GetFromColorVCL;
						// the setter converts the other way with Access.GetVCLColor.
						Color currentVCL_Value = Access.GetFromColorVCL( Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" ));
						return currentVCL_Value;
					}

					return Color.FromKnownColor( KnownColor.Green );
				}
				set
				{
					// With no handle, storage is created on demand so the value is kept until
					// VCL_PopulateFromStorage applies it.
					if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

					if( __VCL_TMP_Storage__ != null )
					{
						__VCL_TMP_Storage__.Color.Set( value );
						return;
					}

					// Reached only when storage is null, which after the check above means a
					// handle is owned.
					int NewValue = Access.GetVCLColor( value );
					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Color", NewValue );
				}
			}


			[Editor( typeof( LocalPropertyEditor ), typeof(UITypeEditor) )]
			[DefaultValue(5)]
			[Description( "The tolerance for the red component of the transparent color range." )]
			[Browsable(true)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public int ToleranceRed
			{
				get
				{
					if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.ToleranceRed.IsAssigned() )
						return __VCL_TMP_Storage__.ToleranceRed.Get();

					if( Get_Own_Handle() != 0 )
					{
						int currentVCL_Value = Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ToleranceRed" );
						return currentVCL_Value;
					}

					// Returning 5 matches DefaultValue(5), so an untouched item reads as the
					// designer default.
					return 5;
				}
				set
				{
					// Same buffering rule as Color: without a handle the value is stored, with
					// storage present it is stored, otherwise it is written to the native
					// property.
					if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

					if( __VCL_TMP_Storage__ != null )
					{
						__VCL_TMP_Storage__.ToleranceRed.Set( value );
						return;
					}

					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ToleranceRed", value );
				}
			}

			[Description( "The tolerance for the green component of the transparent color range." )]
			[Editor( typeof( LocalPropertyEditor ), typeof(UITypeEditor) )]
			[DefaultValue(5)]
			[Browsable(true)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public int ToleranceGreen
			{
				get
				{
					if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.ToleranceGreen.IsAssigned() )
						return __VCL_TMP_Storage__.ToleranceGreen.Get();

					if( Get_Own_Handle() != 0 )
					{
						int currentVCL_Value = Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ToleranceGreen" );
						return currentVCL_Value;
					}

					return 5;
				}
				set
				{
					if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

					if( __VCL_TMP_Storage__ != null )
					{
						__VCL_TMP_Storage__.ToleranceGreen.Set( value );
						return;
					}

					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ToleranceGreen", value );
				}
			}


			[Description( "The tolerance for the blue component of the transparent color range.")]
			[Editor( typeof( LocalPropertyEditor ), typeof(UITypeEditor) )]
			[DefaultValue(5)]
			[Browsable(true)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			public int ToleranceBlue
			{
				get
				{
					if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.ToleranceBlue.IsAssigned() )
						return __VCL_TMP_Storage__.ToleranceBlue.Get();

					if( Get_Own_Handle() != 0 )
					{
						int currentVCL_Value = Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ToleranceBlue" );
						return currentVCL_Value;
					}

					return 5;
				}
				set
				{
					if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

					if( __VCL_TMP_Storage__ != null )
					{
						__VCL_TMP_Storage__.ToleranceBlue.Set( value );
						return;
					}

					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ToleranceBlue", value );
				}
			}

			public override void VCL_DestroyIntStorge()
			{
				// Pending values are discarded without being applied to the native object.
				if( __VCL_TMP_Storage__ != null )
				{
					IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
					if( disposable != null )
						disposable.Dispose();

					__VCL_TMP_Storage__ = null;
				}

				base.VCL_DestroyIntStorge();
			}

			/// <summary>
			/// Each assignment goes through this item's setters, so copied values land in this
			/// item's storage or native object depending on its own state.
			/// </summary>
			private void CopyFrom( ColorRange other )
			{
				if( other == null )
					return;

				// Only the source's assigned slots are copied, so properties it never set keep
				// this item's current values.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Color.IsAssigned() )
						Color = other.__VCL_TMP_Storage__.Color.Get();

					if( other.__VCL_TMP_Storage__.ToleranceRed.IsAssigned() )
						ToleranceRed = other.__VCL_TMP_Storage__.ToleranceRed.Get();

					if( other.__VCL_TMP_Storage__.ToleranceGreen.IsAssigned() )
						ToleranceGreen = other.__VCL_TMP_Storage__.ToleranceGreen.Get();

					if( other.__VCL_TMP_Storage__.ToleranceBlue.IsAssigned() )
						ToleranceBlue = other.__VCL_TMP_Storage__.ToleranceBlue.Get();

					return;
				}

				// Here the source's storage is null, so this reduces to whether it owns a handle;
				// with no handle, copying is skipped rather than copying getter defaults.
				if( ! other.Get_Has_Storage() && other.Get_Own_Handle() == 0 )
					return;

				// All four values are read through the source's getters, which read its native
				// object.
				Color = other.Color;
				ToleranceRed = other.ToleranceRed;
				ToleranceGreen = other.ToleranceGreen;
				ToleranceBlue = other.ToleranceBlue;
			}

			public ColorRange( int handle ) : base( handle )
			{
			}

			public ColorRange( IVclContainer container, int handle, ColorRange other ) : base( container, handle, other )
			{
				try
				{
					// Storage is created before CopyFrom so that, when the container is buffering,
					// the copied values are buffered too.
					if( container.Get_Has_Storage() )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

					CopyFrom( other );
				}
				catch
				{
					// The caller never receives a partly built object, so the base part is
					// disposed here before the exception propagates.
					base.Dispose( true );
					throw;
				}
			}

			public ColorRange( IVclContainer container, int handle ) : base( container, handle )
			{
				try
				{
					if( container.Get_Has_Storage() )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				catch
				{
					base.Dispose( true );
					throw;
				}
			}

			public ColorRange( IVclContainer container, string property_name, ColorRange other ) : base( container, property_name, other )
			{
				try
				{
					if( container.Get_Has_Storage() )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

					CopyFrom( other );
				}
				catch
				{
					base.Dispose( true );
					throw;
				}
			}

			public ColorRange( IVclContainer container, string property_name ) : base( container, property_name )
			{
				try
				{
					if( container.Get_Has_Storage() )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				catch
				{
					base.Dispose( true );
					throw;
				}
			}

			public ColorRange( IVclContainer container ) : base( container )
			{
				try
				{
					if( container.Get_Has_Storage() )
						__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				catch
				{
					base.Dispose( true );
					throw;
				}
			}

			/// <summary>
			/// With no container or handle, the item always starts buffering, so every property set
			/// before attachment is held in storage.
			/// </summary>
			public ColorRange()
			{
				try
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				catch
				{
					base.Dispose( true );
					throw;
				}
			}

			/// <summary>
			/// Does nothing once the item has been disposed.
			/// </summary>
			private void ReleaseStorage()
			{
				if( m_IsDisposed )
					return;

				if( __VCL_TMP_Storage__ != null )
				{
					IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
					if( disposable != null )
						disposable.Dispose();
				}
			}

			protected override void Dispose( bool disposing )
			{
				// Storage is released only on explicit disposal; the finally block ensures base
				// disposal runs even if releasing throws.
				if( disposing )
				{
					try
					{
						ReleaseStorage();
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

		[Editor( typeof(ColorRangesCollectionEditor), typeof(UITypeEditor) )]
		public class ColorRanges : VclCollectionProperty<ColorRange>
		{
			/// <summary>
			/// Factory used by the base collection when building items tied to a container
			/// property, optionally copying from another item.
			/// </summary>
			protected override ColorRange CreateInstance( IVclContainer container, string property_name, ColorRange other )
			{
				return new ColorRange( container, property_name, other );
			}

			/// <summary>
			/// Factory for an item wrapping an existing native collection item handle.
			/// </summary>
			protected override ColorRange CreateInstance( int CollectionItem )
			{
				return new ColorRange( CollectionItem );
			}

			/// <summary>
			/// Factory for a detached item, which starts with its own storage.
			/// </summary>
			protected override ColorRange CreateInstance()
			{
				return new ColorRange();
			}

			/// <summary>
			/// These new members hide the base versions with signatures typed to ColorRange; each
			/// only delegates to the base or to List.
			/// </summary>
			new public Ixvotix.VideoLab.ColorRange this[ int index ]
			{
				get
				{
					return GetItem( index );
				}

				set
				{
					SetItem( index, value );
				}
			}

			/// <summary>
			/// Internal typed wrapper over the base IntAdd.
			/// </summary>
			internal Ixvotix.VideoLab.ColorRange IntAdd()
			{
				return base.IntAdd();
			}

			new public void Insert( int index, Ixvotix.VideoLab.ColorRange value )
			{
				base.Insert( index, value );
			}

			new public void Add( Ixvotix.VideoLab.ColorRange value )
			{
				base.Add( value );
			}

			new public Ixvotix.VideoLab.ColorRange Add()
			{
				return base.Add();
			}

			public override void Add( int count )
			{
				base.Add( count );
			}

			new public void AddRange( Ixvotix.VideoLab.ColorRange[] value )
			{
				base.AddRange( value );
			}

			new public void Remove( int index )
			{
				base.Remove( index );
			}

			new public void Remove( Ixvotix.VideoLab.ColorRange value )
			{
				base.Remove( value );
			}

			/// <summary>
			/// Searches the underlying List directly, so the result is the position of that exact
			/// instance or -1.
			/// </summary>
			new public int IndexOf( Ixvotix.VideoLab.ColorRange value )
			{
				return List.IndexOf( value );
			}

			public override void VCL_DestroyIntStorge()
			{
				base.VCL_DestroyIntStorge();
			}

			/// <summary>
			/// Each constructor only forwards to the matching base constructor; item storage is
			/// handled by ColorRange itself.
			/// </summary>
			public ColorRanges( int handle ) : base( handle )
			{
			}

			public ColorRanges( IVclContainer container, int handle, ColorRanges other ) : base( container, handle, other )
			{
			}

			public ColorRanges( IVclContainer container, int handle ) : base( container, handle )
			{
			}

			public ColorRanges( IVclContainer container, string property_name, ColorRanges other ) : base( container, property_name, other )
			{
			}

			public ColorRanges( IVclContainer container, string property_name ) : base( container, property_name )
			{
			}

			public ColorRanges( IVclContainer container ) : base( container )
			{
			}

			public ColorRanges() : base()
			{
			}
		}
}
