/*
 * Holds a mask's Width and Height as ushort values. While storage exists, or when a value is set
 * with no native object, the values live in temporary storage; otherwise they are read and written
 * as the native integer properties "Width" and "Height". VCL_PopulateStorage snapshots the native
 * values into storage, VCL_PopulateFromStorage writes the assigned ones back once a handle exists,
 * and VCL_DestroyIntStorge drops storage; each then calls the base. Constructors create storage
 * when the container reports it has some, and the parameterless one always does; the copy
 * constructors take values from another instance.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Ixvotix.VideoLab
{
	[Description("Mask size settings class.")]
	[ToolboxItem(false)]
	public class MaskSize : Vcl.VclProperty
	{
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<ushort> Width;
			public Vcl.VclTmpStorage<ushort> Height;
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					// The getters read the native properties here, because storage is not set on
					// the object until after this block.
					Storage.Width.Set( Width );
					Storage.Height.Set( Height );
				}

				__VCL_TMP_Storage__ = Storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				// Storage is cleared first so the setters below reach the native object.
				__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				// Only assigned values are written back; the others keep the native object's
				// setting.
				if( Storage.Width.IsAssigned() )
					Width = Storage.Width.Get();
				if( Storage.Height.IsAssigned() )
					Height = Storage.Height.Get();
			}

			base.VCL_PopulateFromStorage();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The width of the mask.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public ushort Width
		{
			get
			{
				// Whenever storage exists the value comes from it, assigned or not; the native
				// property is read only when there is no storage.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Width.Get();

				if( Get_Own_Handle() != 0 )
					return (ushort)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Width" );

				return default( ushort );
			}
			set
			{
				// With no handle, storage is made so the value is not lost; once storage exists,
				// values stay in it until VCL_PopulateFromStorage.
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Width.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Width", (int)value );
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The height of the mask.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public ushort Height
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Height.Get();

				if( Get_Own_Handle() != 0 )
					return (ushort)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Height" );

				return default( ushort );
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Height.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Height", (int)value );
			}
		}

		/// <summary>
		/// Drops the stored values without writing them anywhere.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}

		public MaskSize( int handle ) : base( handle )
		{
		}

		public MaskSize( Vcl.IVclContainer container, int handle, MaskSize other ) : base( container, handle, other )
		{
			// Storage is made before copying, so when the container has storage the copied values
			// land in it rather than on a native object.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// Only the values the other object holds are copied: the assigned ones of its storage,
			// or all of them from its native object.
			if( other != null )
			{
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
						Width = other.__VCL_TMP_Storage__.Width.Get();
					if( other.__VCL_TMP_Storage__.Height.IsAssigned() )
						Height = other.__VCL_TMP_Storage__.Height.Get();
				}
				else if( other.Get_Own_Handle() != 0 )
				{
					// other's getters read its native properties here, since its storage is null.
					Width = other.Width;
					Height = other.Height;
				}
			}
		}

		public MaskSize( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		public MaskSize( Vcl.IVclContainer container ) : base( container )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		public MaskSize( Vcl.IVclContainer container, string property_name, MaskSize other ) : base( container, property_name, other )
		{
			// Same copying as the handle-based copy constructor above.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// Only the values the other object holds are copied: the assigned ones of its storage,
			// or all of them from its native object.
			if( other != null )
			{
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
						Width = other.__VCL_TMP_Storage__.Width.Get();
					if( other.__VCL_TMP_Storage__.Height.IsAssigned() )
						Height = other.__VCL_TMP_Storage__.Height.Get();
				}
				else if( other.Get_Own_Handle() != 0 )
				{
					Width = other.Width;
					Height = other.Height;
				}
			}
		}

		public MaskSize( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		/// <summary>
		/// With no container the storage is the only place the values can live.
		/// </summary>
		public MaskSize()
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
	}
}
