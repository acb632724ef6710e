/*
 * Base for components that merge two video images. It holds the output frame size rules, the
 * offset between the sources, a start-if-not-all-running flag and a background color. The flag and
 * color live either in the native object, which is reached through Access by property name, or in
 * a temporary storage object used while there is no own native handle. Setters write to storage
 * whenever storage exists, and getters prefer a value assigned in storage. VCL_PopulateStorage
 * snapshots native values into storage, VCL_PopulateFromStorage pushes them back once a handle
 * exists, and VCL_DestroyIntStorge drops them without applying them.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;
using Ixvotix.Design.VideoLab;
using System.Drawing;
using Vcl;
using Vcl.Native;
using OpenWire;
using Ixvotix.VideoLab.Native;

namespace Ixvotix.VideoLab
{
	[ToolboxItem(false)]
	[Description("Abstract base class for video image combine components.")]
	public class CommonCombine : Ixvotix.VideoLab.MultiInput
	{
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The rules to be used to calculate the size of the output frame.")]
		public  Ixvotix.VideoLab.CombineFrameSize FrameSize
		{
			get
			{
				Ixvotix.VideoLab.CombineFrameSize Result = __m_VCL_FrameSize;
				return Result;
			}
			// Detaches the current child before wrapping the assigned value in a new one, so the
			// getter returns the wrapper and not the object passed in; Offset works the same way.
			set
			{
				Remove_VCL_Child(__m_VCL_FrameSize);
				__m_VCL_FrameSize = new  Ixvotix.VideoLab.CombineFrameSize( this, "FrameSize", value );
			}
		}
		
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The X,Y offset between the two source images.")]
		public  Ixvotix.VideoLab.CombineOffset Offset
		{
			get
			{
				Ixvotix.VideoLab.CombineOffset Result = __m_VCL_Offset;
				return Result;
			}
			set
			{
				Remove_VCL_Child(__m_VCL_Offset);
				__m_VCL_Offset = new  Ixvotix.VideoLab.CombineOffset( this, "Offset", value );
			}
		}
		
		/// <summary>
		/// Holds values set while the native object is unavailable; a field counts only after Set,
		/// which IsAssigned reports.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> StartIfNotAllRunning;
			public Vcl.VclTmpStorage<System.Drawing.Color> BackgroundColor;
		}
		
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool Result = __VCL_TMP_Storage__ != null;
			return Result;
		}
		
		/// <summary>
		/// Creates storage only if none exists. When a handle is present, it first copies the
		/// current native flag and color into the new storage; otherwise the storage starts with
		/// nothing assigned. Existing storage is left as it is, so pending values survive.
		/// </summary>
		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ LocalStorage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					LocalStorage.StartIfNotAllRunning.Set( StartIfNotAllRunning );
					System.Drawing.Color LocalValue = BackgroundColor;
					LocalStorage.BackgroundColor.Set( LocalValue );
				}

				__VCL_TMP_Storage__ = LocalStorage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}
		
		public override void VCL_PopulateFromStorage()
		{
			if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
			{
				__T_VCL_TMP_STORAGE__ LocalStorage = __VCL_TMP_Storage__;
				// Storage is cleared before the assignments below so that, with a handle and no
				// storage, each setter takes its native branch instead of writing back into
				// storage. Unassigned fields keep their native value.
				__VCL_TMP_Storage__ = null;
				if( LocalStorage.StartIfNotAllRunning.IsAssigned() )
					StartIfNotAllRunning = LocalStorage.StartIfNotAllRunning.Get();

				if( LocalStorage.BackgroundColor.IsAssigned() )
				{
					System.Drawing.Color LocalValue = LocalStorage.BackgroundColor.Get();
					BackgroundColor = LocalValue;
				}

				IDisposable LocalDisposable = LocalStorage as IDisposable;
				if( LocalDisposable != null )
					LocalDisposable.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}
		
		Ixvotix.VideoLab.CombineFrameSize __m_VCL_FrameSize;
		Ixvotix.VideoLab.CombineOffset __m_VCL_Offset;
		
		[Description("Specifies if the component can start if not all inputs have started.")]
		[DefaultValue( true )]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool StartIfNotAllRunning
		{
			// Order of precedence: an assigned storage value, then the native integer (any nonzero
			// value is true), then true when there is no handle.
			[return: MarshalAs(UnmanagedType.U1)]
			get { if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.StartIfNotAllRunning.IsAssigned() ) return __VCL_TMP_Storage__.StartIfNotAllRunning.Get(); else if( Get_Own_Handle() != 0 ) { bool Result = Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "StartIfNotAllRunning") != 0; return Result; } else return true; }
			// Storage is created on demand when there is no handle. Whenever storage exists, even
			// with a handle, the value goes there and reaches the native object only through
			// VCL_PopulateFromStorage.
			[param: MarshalAs(UnmanagedType.U1)]
			set { if( Get_Own_Handle() == 0 ) if( __VCL_TMP_Storage__ == null ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__(); if( __VCL_TMP_Storage__ != null ) __VCL_TMP_Storage__.StartIfNotAllRunning.Set(value); else { Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "StartIfNotAllRunning", value ? 1 : 0 ); }; }
		}
		
		[Description("The color of the area in the image not covered by any of the input images (The remaining area.).")]
		[DefaultValue((object)System.Drawing.KnownColor.Black), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Vcl.VclAlphaColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color BackgroundColor
		{
			get { if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.BackgroundColor.IsAssigned() ) return __VCL_TMP_Storage__.BackgroundColor.Get(); else if( Get_Own_Handle() != 0 ) { System.Drawing.Color Result = Access.GetFromAlphaColorVCL( Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "BackgroundColor")); return Result; } else return System.Drawing.Color.Black; }
			// Packs the color as 0xAARRGGBB with blue in the low byte: A=255, R=0x12, G=0x34,
			// B=0x56 gives 0xFF123456.
			set { if( Get_Own_Handle() == 0 ) if( __VCL_TMP_Storage__ == null ) __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__(); if( __VCL_TMP_Storage__ != null ) __VCL_TMP_Storage__.BackgroundColor.Set(value); else { uint LocalColor = (uint)value.B + (((uint)value.G) << 8) + (((uint)value.R) << 16) + (((uint)value.A) << 24 ); Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "BackgroundColor", LocalColor ); }; }
		}
		
		/// <summary>
		/// Discards pending values unapplied, then makes the two children created in
		/// _VCL_InitializeDefaults and the base drop their own storage.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				IDisposable LocalDisposable = __VCL_TMP_Storage__ as IDisposable;
				if( LocalDisposable != null )
					LocalDisposable.Dispose();

				__VCL_TMP_Storage__ = null;
			}
			__m_VCL_FrameSize.VCL_DestroyIntStorge();
			__m_VCL_Offset.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// This method is not virtual, so constructors here bind to this version, and ApplyAlpha's
		/// initializer calls it again through base; each existing child is removed before a new one
		/// is built. Opened is unused, and the base always gets true.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			Remove_VCL_Child(__m_VCL_FrameSize);
			__m_VCL_FrameSize = new  Ixvotix.VideoLab.CombineFrameSize (this, "FrameSize" );
			Remove_VCL_Child(__m_VCL_Offset);
			__m_VCL_Offset = new  Ixvotix.VideoLab.CombineOffset (this, "Offset" );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		
		/// <summary>
		/// In every overload, failure leaves Check false and the finally block disposes what was
		/// built; this overload initializes with m_InUpdate raised.
		/// </summary>
		public CommonCombine( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			bool Check = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		public CommonCombine( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool Check = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		public CommonCombine([MarshalAs(UnmanagedType.U1)] bool FormInitSection) : base( FormInitSection )
		{
			bool Check = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false);
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		public CommonCombine( System.ComponentModel.IContainer container ) : base( container )
		{
			bool Check = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		public CommonCombine( IComponent root ) : base( root )
		{
			bool Check = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// The int argument is unused; the constructor chains to the base with 100.
		/// </summary>
		public CommonCombine( int x ) : base(100)
		{
			bool Check = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		public CommonCombine() : base(100)
		{
			bool Check = false;
			try
			{
				_VCL_InitializeDefaults( false, false);
				Check = true;
			}
			finally
			{
				if( !Check )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Returns if already disposed; otherwise it disposes the pending storage if it implements
		/// IDisposable, then both children.
		/// </summary>
		void __ReleaseObjects()
		{
		
			if( m_IsDisposed )
			 return;
			if( __VCL_TMP_Storage__ != null )
			{
				IDisposable LocalDisposable = __VCL_TMP_Storage__ as IDisposable;
				if( LocalDisposable != null )
					LocalDisposable.Dispose();

			}
			{
				IDisposable LocalDisposable = (IDisposable) __m_VCL_FrameSize;
				if( LocalDisposable != null )
					LocalDisposable.Dispose();

			}
			{
				IDisposable LocalDisposable = (IDisposable) __m_VCL_Offset;
				if( LocalDisposable != null )
					LocalDisposable.Dispose();

			}
		}
		
		/// <summary>
		/// base.Dispose(true) runs in finally even if releasing the children throws; the finalizer
		/// path goes straight to base.Dispose(false).
		/// </summary>
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool Disposing )
		{
			if( Disposing )
			{
				try
				{
				    __ReleaseObjects();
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
