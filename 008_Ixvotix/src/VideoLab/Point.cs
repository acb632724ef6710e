/*
 * Keeps an X,Y pair either in a managed storage or in the native properties X and Y. Values go to
 * the storage while there is no own native handle or the container is in storage mode.
 * VCL_PopulateStorage and VCL_PopulateFromStorage move the values between the two sides. Reads
 * fall back from the storage to the native object and then to 0.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Ixvotix.VideoLab
{
	[Description("X,Y point settings class.")]
	[ToolboxItem(false)]
	public class Point : Vcl.VclProperty
	{
		/// <summary>
		/// Each field records whether it was assigned, so only X or Y values that were actually set
		/// are pushed to the native object later.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<ushort> X;
			public Vcl.VclTmpStorage<ushort> Y;
		}

		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>
		/// An existing storage is left untouched. A new one copies X and Y from the native object
		/// only when there is an own handle.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					Storage.X.Set( X );
					Storage.Y.Set( Y );
				}

				__VCL_TMP_Storage__ = Storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// The storage is only handed over when a native object exists; otherwise it stays
			// until a later call.
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				// Storage is cleared first so the setters below reach the native object.
				__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				if( Storage.X.IsAssigned() )
					X = Storage.X.Get();
				if( Storage.Y.IsAssigned() )
					Y = Storage.Y.Get();
			}

			base.VCL_PopulateFromStorage();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The X coordinate.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public ushort X
		{
			get
			{
				// The storage is read first even when a handle exists, so a value set during
				// storage mode reads back unchanged.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.X.Get();

				if( Get_Own_Handle() != 0 )
					return (ushort)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "X" );

				return default( ushort );
			}
			set
			{
				// With no handle, the first write creates the storage; for example, X = 5 is kept
				// there until VCL_PopulateFromStorage writes it to the native object.
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.X.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "X", (int)value );
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The Y coordinate.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public ushort Y
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Y.Get();

				if( Get_Own_Handle() != 0 )
					return (ushort)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Y" );

				return default( ushort );
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Y.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Y", (int)value );
			}
		}

		/// <summary>
		/// Discards any values not yet written, without pushing them to the native object.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}

		public Point( Vcl.IVclContainer container, string property_name, Point other ) : base( container, property_name, other )
		{
			// The storage follows the container's mode, so the values copied below go wherever
			// this object currently keeps them.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// Only the values the other object holds are copied: the assigned ones of its storage,
			// or all of them from its native object.
			if( other != null )
			{
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.X.IsAssigned() )
						X = other.__VCL_TMP_Storage__.X.Get();
					if( other.__VCL_TMP_Storage__.Y.IsAssigned() )
						Y = other.__VCL_TMP_Storage__.Y.Get();
				}
				else if( other.Get_Own_Handle() != 0 )
				{
					X = other.X;
					Y = other.Y;
				}
			}
		}

		public Point( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		/// <summary>
		/// With no container the storage is the only place the values can live.
		/// </summary>
		public Point()
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
	}
}
