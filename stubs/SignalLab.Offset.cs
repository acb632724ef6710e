// Stand-in for the offset settings class of another product's runtime (Ixvotix.SignalLab): a
// horizontal and a vertical offset, kept until the native object exists.
using System;
using System.ComponentModel;

namespace Ixvotix.SignalLab
{
	[Description("X,Y offset settings class.")]
	[ToolboxItem(false)]
	public class Offset : Vcl.VclProperty
	{
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<int> CX;
			public Vcl.VclTmpStorage<int> CY;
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
					Storage.CX.Set( CX );
					Storage.CY.Set( CY );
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
				if( Storage.CX.IsAssigned() )
					CX = Storage.CX.Get();
				if( Storage.CY.IsAssigned() )
					CY = Storage.CY.Get();
			}

			base.VCL_PopulateFromStorage();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The horizontal offset.")]
		public int CX
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.CX.Get();

				if( Get_Own_Handle() != 0 )
					return (int)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "CX" );

				return default( int );
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.CX.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "CX", (int)value );
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The vertical offset.")]
		public int CY
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.CY.Get();

				if( Get_Own_Handle() != 0 )
					return (int)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "CY" );

				return default( int );
			}
			set
			{
				if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.CY.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "CY", (int)value );
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}

		public Offset( Vcl.IVclContainer container, string property_name, Offset other ) : base( container, property_name, other )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// Only the values the other object holds are copied: the assigned ones of its storage,
			// or all of them from its native object.
			if( other != null )
			{
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.CX.IsAssigned() )
						CX = other.__VCL_TMP_Storage__.CX.Get();
					if( other.__VCL_TMP_Storage__.CY.IsAssigned() )
						CY = other.__VCL_TMP_Storage__.CY.Get();
				}
				else if( other.Get_Own_Handle() != 0 )
				{
					CX = other.CX;
					CY = other.CY;
				}
			}
		}

		public Offset( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}

		/// <summary>
		/// The offset of the native object of that handle, or of the container's own.
		/// </summary>
		public Offset( Vcl.IVclContainer container, int handle, Offset other ) : base( container, handle )
		{
			if( container.Get_Has_Storage() || Get_Own_Handle() == 0 )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other != null )
			{
				CX = other.CX;
				CY = other.CY;
			}
		}

		/// <summary>
		/// The offset of the native object of that handle, with no container.
		/// </summary>
		public Offset( int handle ) : base( handle )
		{
		}

		public Offset( Vcl.IVclContainer container, int handle ) : this( container, handle, null )
		{
		}

		public Offset( Vcl.IVclContainer container ) : this( container, 0, null )
		{
		}

		/// <summary>
		/// With no container the storage is the only place the values can live.
		/// </summary>
		public Offset()
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
	}
}
