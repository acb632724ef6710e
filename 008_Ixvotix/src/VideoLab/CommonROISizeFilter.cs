/*
 * Adds Width and Height integer properties to CommonROIFilter that live on the native object once
 * it has a handle, and in a private temporary store before that. Getters read the store first,
 * then the native object, and fall back to 0. Setters write to the store whenever it exists or no
 * handle exists yet, and otherwise straight to the native object. VCL_PopulateStorage snapshots
 * native values into a new store, and VCL_PopulateFromStorage replays stored values through the
 * setters once a handle exists.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Base of the region filters that give a frame of a set size.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base of the region filters that give a frame of a set size.")]
	public class CommonROISizeFilter : CommonROIFilter
	{
		/// <summary>
		/// Each slot records whether it was assigned, so only values actually set are replayed.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<int> Width;
			public Vcl.VclTmpStorage<int> Height;
		}

		/// <summary>
		/// Non-null means values are held locally; any setter then writes here even if a handle
		/// exists.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>
		/// Builds the store only once: with a handle it copies the current native values, and
		/// without one it starts empty. Example: a native Width of 640 becomes a stored 640, and
		/// later reads of Width come from the store.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{
					Storage.Width.Set( Width );
					Storage.Height.Set( Height );
				}

				__VCL_TMP_Storage__ = Storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Needs both a handle and a store; otherwise nothing is replayed and the store is
			// kept.
			if( Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null )
			{
				// Storage is cleared first so the setters below reach the native object.
				__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
				__VCL_TMP_Storage__ = null;
				if( Storage.Width.IsAssigned() )
					Width = Storage.Width.Get();
				if( Storage.Height.IsAssigned() )
					Height = Storage.Height.Get();
			}

			base.VCL_PopulateFromStorage();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The width of the output frame.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public int Width
		{
			// Example: a Width of 320 set before a handle exists is kept in the store and read
			// back as 320; with no store and no handle the result is 0.
			get
			{
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Width.IsAssigned() )
					return __VCL_TMP_Storage__.Width.Get();

				if( Get_Own_Handle() != 0 )
					return (int)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Width" );

				return default( int );
			}
			set
			{
				// A store is created here only when no handle exists; with a handle and no store,
				// the value goes to the native object via Get_VCL_Handle.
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
		[Description("The height of the output frame.")]
		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public int Height
		{
			get
			{
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Height.IsAssigned() )
					return __VCL_TMP_Storage__.Height.Get();

				if( Get_Own_Handle() != 0 )
					return (int)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Height" );

				return default( int );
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


		public override void VCL_DestroyIntStorge()
		{
			// Drops stored values without writing them to the native object.
			__VCL_TMP_Storage__ = null;
			base.VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public CommonROISizeFilter( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Reserved ) : base( root, FormInitSection, false )
		{
			bool Done = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		public CommonROISizeFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
		{
			bool Done = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		public CommonROISizeFilter( IContainer container ) : base( container )
		{
			bool Done = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		public CommonROISizeFilter( IComponent root ) : base( root )
		{
			bool Done = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		public CommonROISizeFilter( int x ) : base( 100 )
		{
			bool Done = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		public CommonROISizeFilter() : base( 100 )
		{
			bool Done = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

	}
}
