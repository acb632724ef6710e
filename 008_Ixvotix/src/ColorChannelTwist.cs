/*
 * Holds four float settings (Red, Green, Blue, Offset) for one color channel. Each setting is read
 * and written either through a native handle by property name or, while no handle exists, in a
 * private temporary storage object. Each getter checks the temporary storage first, then the
 * native object, and returns 0 when neither is present. VCL_PopulateStorage copies the native
 * values into storage, VCL_PopulateFromStorage writes the stored values back once a handle exists,
 * and VCL_DestroyIntStorge throws the storage away. The constructors that take a source object
 * copy only the values that source actually holds.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using Vcl;

using Ixvotix.Design.VideoLab;
using Ixvotix.VideoLab;

namespace Ixvotix
{
namespace VideoLab
{
	[ToolboxItem(false)]
	[Description("Twist information for single image channels ( R, G or B ) settings class.")]
	public class ColorChannelTwist : VclProperty
	{
		/// <summary>
		/// Reports true while the values live in the temporary storage rather than in the native
		/// object.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}
		public override void VCL_PopulateStorage( bool InvalidateHandle ) 
		{
			// A snapshot is taken only once; a storage that already exists holds the current
			// values and is left as it is.
			if( __VCL_TMP_Storage__ == null )
			{
				// The new storage is filled while the field is still null, so the getters read
				// from the native object; assigning the field first would make them read back the
				// empty storage. With a handle, a native Red of 0.5 goes into TempStorage.Red as
				// 0.5; without a handle no value is set on it.
				__T_VCL_TMP_STORAGE__ TempStorage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 ) {
					TempStorage.Red.Set( Red );
					TempStorage.Green.Set( Green );
					TempStorage.Blue.Set( Blue );
					TempStorage.Offset.Set( Offset );
				}
				__VCL_TMP_Storage__ = TempStorage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}
		public override void VCL_PopulateFromStorage() 
		{
			// Needs both a native object to write to and stored values to write.
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				// The field is cleared before the copy so the setters below skip the storage and
				// write straight to the native properties. Only values that were set are written,
				// so a channel whose Green was never assigned keeps its native Green.
				__VCL_TMP_Storage__ = null;
				
				if( Storage.Red.IsAssigned() )
					Red = Storage.Red.Get();

				if( Storage.Green.IsAssigned() )
					Green = Storage.Green.Get();

				if( Storage.Blue.IsAssigned() )
					Blue = Storage.Blue.Get();

				if( Storage.Offset.IsAssigned() )
					Offset = Storage.Offset.Get();

				if( Storage is IDisposable )
					((IDisposable)Storage).Dispose();

			}

			base.VCL_PopulateFromStorage();
		}
		/// <summary>
		/// Holds pending values while this object has no native handle, or a snapshot taken by
		/// VCL_PopulateStorage; while it is null, values go to the native object.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;


		[Description("Specifies the Red component of the Twist."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		public  float Red
		{
			// Storage takes priority over the native value, so after VCL_PopulateStorage reads
			// return the snapshot even though a handle exists.
			get { if( __VCL_TMP_Storage__ != null ) { return __VCL_TMP_Storage__.Red.Get(); } else if( Get_Own_Handle() != 0 ) { float __Value = Vcl.Native.Access.VCL_GetFloatProperty(Get_VCL_Handle(), "Red" ); return __Value; } else return 0; }
			set { 
				// With neither a handle nor storage, the setter creates storage so the value is
				// kept until VCL_PopulateFromStorage can apply it; otherwise it writes to the
				// storage when there is one, else to the native "Red" property.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null ) { __VCL_TMP_Storage__.Red.Set( value ); } 
				else { Vcl.Native.Access.VCL_SetFloatProperty( Get_VCL_Handle(), "Red", value ); }
			}
		}

		[Description("Specifies the Green component of the Twist."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		public  float Green
		{
			get { if( __VCL_TMP_Storage__ != null ) { return __VCL_TMP_Storage__.Green.Get(); } else if( Get_Own_Handle() != 0 ) { float __Value = Vcl.Native.Access.VCL_GetFloatProperty(Get_VCL_Handle(), "Green" ); return __Value; } else return 0; }
			set { 
				// Same routing as Red, for the native "Green" property.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null ) { __VCL_TMP_Storage__.Green.Set( value ); } 
				else { Vcl.Native.Access.VCL_SetFloatProperty( Get_VCL_Handle(), "Green", value ); }
			}
		}

		[Description("Specifies the Blue component of the Twist."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		public  float Blue
		{
			get { if( __VCL_TMP_Storage__ != null ) { return __VCL_TMP_Storage__.Blue.Get(); } else if( Get_Own_Handle() != 0 ) { float __Value = Vcl.Native.Access.VCL_GetFloatProperty(Get_VCL_Handle(), "Blue" ); return __Value; } else return 0; }
			set { 
				// Same routing as Red, for the native "Blue" property.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null ) { __VCL_TMP_Storage__.Blue.Set( value ); } 
				else { Vcl.Native.Access.VCL_SetFloatProperty( Get_VCL_Handle(), "Blue", value ); }
			}
		}

		[Description("Specifies the Offset of the Twist."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true), Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		public  float Offset
		{
			get { if( __VCL_TMP_Storage__ != null ) { return __VCL_TMP_Storage__.Offset.Get(); } else if( Get_Own_Handle() != 0 ) { float __Value = Vcl.Native.Access.VCL_GetFloatProperty(Get_VCL_Handle(), "Offset" ); return __Value; } else return 0; }
			set { 
				// Same routing as Red, for the native "Offset" property.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null ) { __VCL_TMP_Storage__.Offset.Set( value ); } 
				else { Vcl.Native.Access.VCL_SetFloatProperty( Get_VCL_Handle(), "Offset", value ); }
			}
		}

		/// <summary>
		/// Drops the stored values without applying them; afterwards the getters go to the native
		/// object or return 0.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is IDisposable )
					((IDisposable)__VCL_TMP_Storage__).Dispose();

				__VCL_TMP_Storage__ = null;
			}

			base.VCL_DestroyIntStorge();
		}

		public ColorChannelTwist( int handle ) : base( handle ) { }

		/// <summary>
		/// Storage is created first when the container keeps storage, so the values copied from
		/// other go there instead of to the native object. Any exception in the body disposes the
		/// base part and is rethrown.
		/// </summary>
		public ColorChannelTwist( IVclContainer container, int handle, ColorChannelTwist other ) : base( container, handle, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
					return;

				// A source in storage mode passes on only its assigned values, and unassigned ones
				// keep this object's defaults; the return prevents a second copy through the
				// getters.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Red.IsAssigned() )
						Red = other.__VCL_TMP_Storage__.Red.Get();

					if( other.__VCL_TMP_Storage__.Green.IsAssigned() )
						Green = other.__VCL_TMP_Storage__.Green.Get();

					if( other.__VCL_TMP_Storage__.Blue.IsAssigned() )
						Blue = other.__VCL_TMP_Storage__.Blue.Get();

					if( other.__VCL_TMP_Storage__.Offset.IsAssigned() )
						Offset = other.__VCL_TMP_Storage__.Offset.Get();

					return;
				}

				// A source with no storage and no handle has nothing to read, since its getters
				// would only return 0.
				if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
					return;

				Red = other.Red;
				Green = other.Green;
				Blue = other.Blue;
				Offset = other.Offset;
			}
			catch
			{
				base.Dispose( true );

				throw;
			}
		}

		public ColorChannelTwist( IVclContainer container, int handle ) : base( container, handle )
		{
			try
			{
				if( !container.Get_Has_Storage() )
					return;

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );

				throw;
			}
		}

		/// <summary>
		/// Follows the same copy rules as the handle-based constructor, but binds this object to
		/// its container under property_name.
		/// </summary>
		public ColorChannelTwist( IVclContainer container, string property_name, ColorChannelTwist other ) : base( container, property_name, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
					return;

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Red.IsAssigned() )
						Red = other.__VCL_TMP_Storage__.Red.Get();

					if( other.__VCL_TMP_Storage__.Green.IsAssigned() )
						Green = other.__VCL_TMP_Storage__.Green.Get();

					if( other.__VCL_TMP_Storage__.Blue.IsAssigned() )
						Blue = other.__VCL_TMP_Storage__.Blue.Get();

					if( other.__VCL_TMP_Storage__.Offset.IsAssigned() )
						Offset = other.__VCL_TMP_Storage__.Offset.Get();

					return;
				}

				if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
					return;

				Red = other.Red;
				Green = other.Green;
				Blue = other.Blue;
				Offset = other.Offset;
			}
			catch
			{
				base.Dispose( true );

				throw;
			}
		}

		public ColorChannelTwist( IVclContainer container, string property_name ) : base( container, property_name )
		{
			try
			{
				if( !container.Get_Has_Storage() )
					return;

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );

				throw;
			}
		}

		public ColorChannelTwist( IVclContainer container ) : base( container )
		{
			try
			{
				if( !container.Get_Has_Storage() )
					return;

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{
				base.Dispose( true );

				throw;
			}
		}

		/// <summary>
		/// Creates storage without checking any container, so values set before a handle exists are
		/// kept.
		/// </summary>
		public ColorChannelTwist()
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

		private void __ReleaseObjectPointers()
		{
			// Once m_IsDisposed is set the release is skipped, so a repeated disposal does not
			// release the storage again.
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is IDisposable )
					((IDisposable)__VCL_TMP_Storage__).Dispose();
			}
		}

		/// <summary>
		/// With Value true the storage is released before base.Dispose(true), and the finally makes
		/// sure the base is disposed even if the release throws; with false only the base is
		/// disposed.
		/// </summary>
		protected override void Dispose( bool Value )
		{
			if( Value )
			{
				try
				{
					__ReleaseObjectPointers();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );

		}

		/// <summary>
		/// One slot per setting; each VclTmpStorage&lt;float&gt; records through IsAssigned whether
		/// it was set, which lets partial copies skip settings that were never touched.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<float> Red;
			public VclTmpStorage<float> Green;
			public VclTmpStorage<float> Blue;
			public VclTmpStorage<float> Offset;
		}
	}
}
}
