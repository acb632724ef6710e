/*
 * Wraps native filter objects in .NET classes: a Gaussian kernel settings object, a Gaussian blur
 * filter that owns one, and a base noise filter with a background color. Each property talks to
 * the native object by property name once a handle exists. Before that, values are held in a
 * private nested storage object whose slots record whether they were assigned. VCL_PopulateStorage
 * snapshots native values into that storage, VCL_PopulateFromStorage writes the assigned ones back
 * and discards it, and VCL_DestroyIntStorge drops it without applying anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Ixvotix.VideoLab
{
/// <summary>
/// Holds kernel width, height and two sigmas, either as pending values in private storage or as
/// properties of the native object reached through its handle.
/// </summary>
[Description("Defines the Gaussian kernel settings.")]
[ToolboxItem(false)]
public class GaussianKernel : MaskSize
{
	/// <summary>
	/// True exactly while the private storage object exists; the copy constructors check it on the
	/// source to decide how to copy.
	/// </summary>
	public override Boolean Get_Has_Storage()
	{
		Boolean Result = __VCL_TMP_Storage__ != null;
		return Result;
	}
	
	/// <summary>
	/// Creates storage only if none exists, first copying the four current native values into it
	/// when a handle is present, so later reads and writes hit the snapshot. Existing storage is
	/// kept as is, and the base call runs in every case.
	/// </summary>
	public override void VCL_PopulateStorage(Boolean InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ Temp = new __T_VCL_TMP_STORAGE__();
			// Without a handle the slots stay unassigned, so the Width and Height getters fall
			// back to 5.
			if( Get_Own_Handle() != 0 )
			{
					Temp.Width.Set( (UInt16)(Width) );
					Temp.Height.Set( (UInt16)(Height) );
					Temp.SigmaX.Set( (Single)(SigmaX) );
					Temp.SigmaY.Set( (Single)(SigmaY) );
			}
			
			__VCL_TMP_Storage__ = Temp;
		}
		
		base.VCL_PopulateStorage( InvalidateHandle );
	}
	
	/// <summary>
	/// Acts only when both a handle and storage exist, pushing each assigned slot to the native
	/// object and disposing the snapshot if it is disposable.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ Temp = __VCL_TMP_Storage__;
			// Clearing the field before the assignments is what routes them to the native path:
			// the setters see a handle and no storage, whereas with the field still set they would
			// write back into storage.
			__VCL_TMP_Storage__ = null;
			if( Temp.Width.IsAssigned() )
			{
				Width = (UInt16)(Temp.Width.Get());
			}

			if( Temp.Height.IsAssigned() )
			{
				Height = (UInt16)(Temp.Height.Get());
			}

			if( Temp.SigmaX.IsAssigned() )
			{
				SigmaX = (Single)(Temp.SigmaX.Get());
			}

			if( Temp.SigmaY.IsAssigned() )
			{
				SigmaY = (Single)(Temp.SigmaY.Get());
			}

			IDisposable DisposableTemp = Temp as IDisposable;
			if( DisposableTemp != null )
			{
				DisposableTemp.Dispose();
			}
		}
		
		base.VCL_PopulateFromStorage();
	}
	
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[DefaultValue(5)]
	[Description("Specifies the Width of the Gaussian kernel.")]
	public UInt16 Width
	{
		// Lookup order is an assigned storage slot, then the native integer property narrowed to
		// UInt16, then 5, which matches DefaultValue.
		get
		{
			UInt16 Result;
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Width.IsAssigned() )
			{
				Result = __VCL_TMP_Storage__.Width.Get();
			}
			else
			if( Get_Own_Handle() != 0 )
			{
				Int32 X = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Width" );

				Result = (UInt16)(X);
			}
			else
				Result = 5;
				
			return Result;
		}
		// Without a handle, storage is created on demand. Whenever storage exists, the value is
		// parked there and the native object is untouched until VCL_PopulateFromStorage. The
		// native object is written only with a handle and no storage.
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Width.Set( value );
				return;
			}

			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Width", value );
		}
	}
	
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[DefaultValue(5)]
	[Description("Specifies the Height of the Gaussian kernel.")]
	public UInt16 Height
	{
		// Same order as Width: assigned slot, native integer narrowed to UInt16, then 5.
		get
		{
			UInt16 Result;
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Height.IsAssigned() )
			{
				Result = __VCL_TMP_Storage__.Height.Get();
			}
			else
			if( Get_Own_Handle() != 0 )
			{
				Int32 X = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Height" );

				Result = (UInt16)(X);
			}
			else
				Result = 5;
				
			return Result;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.Height.Set( value );
				return;
			}

			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Height", value );
		}
	}
	
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description("The horizontal Gaussian sigma.")]
	public Single SigmaX
	{
		// Returns the storage slot whenever storage exists, without consulting IsAssigned;
		// otherwise it reads the native float, or returns 0 with no handle.
		get
		{
			Single Result;
			if( __VCL_TMP_Storage__ != null )
			{
				Result = __VCL_TMP_Storage__.SigmaX.Get();
			}
			else
			if( Get_Own_Handle() != 0 )
			{
				Single X = Vcl.Native.Access.VCL_GetFloatProperty( Get_VCL_Handle(), "SigmaX" );

				Result = (Single)(X);
			}
			else
				Result = 0;
				
			return Result;
		}
		// Same parking rule as Width, but writes a native float property on the direct path.
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.SigmaX.Set( value );
				return;
			}

			Vcl.Native.Access.VCL_SetFloatProperty( Get_VCL_Handle(), "SigmaX", value );
		}
	}
	
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description("The vertical Gaussian sigma.")]
	public Single SigmaY
	{
		// Mirrors SigmaX for the vertical sigma.
		get
		{
			Single Result;
			if( __VCL_TMP_Storage__ != null )
			{
				Result = __VCL_TMP_Storage__.SigmaY.Get();
			}
			else
			if( Get_Own_Handle() != 0 )
			{
				Single X = Vcl.Native.Access.VCL_GetFloatProperty( Get_VCL_Handle(), "SigmaY" );

				Result = (Single)(X);
			}
			else
				Result = 0;
				
			return Result;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.SigmaY.Set( value );
				return;
			}

			Vcl.Native.Access.VCL_SetFloatProperty( Get_VCL_Handle(), "SigmaY", value );
		}
	}
	
	/// <summary>
	/// Discards pending values without applying them to the native object, unlike
	/// VCL_PopulateFromStorage, then lets the base drop its own storage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			IDisposable AsDisposable = __VCL_TMP_Storage__ as IDisposable;
			if( AsDisposable != null )
				AsDisposable.Dispose();
				
			__VCL_TMP_Storage__ = null;
		}
	
		base.VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// Passes the handle to the base and creates no storage here, so properties go to the native
	/// side whenever Get_Own_Handle is nonzero.
	/// </summary>
	public GaussianKernel( int handle ) : base( handle )
	{
	}
	
	/// <summary>
	/// Storage is created when the container still has storage. A source with storage contributes
	/// only its assigned slots, read directly. A source without storage but with a handle or a
	/// storage flag is copied through its getters, so native values or getter defaults are used. A
	/// null source copies nothing.
	/// </summary>
	public GaussianKernel( Vcl.IVclContainer container, int handle, GaussianKernel other ) : base( container, handle, other )
	{
		bool Success = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other != null )
			{
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
						Width = other.__VCL_TMP_Storage__.Width.Get();

					if( other.__VCL_TMP_Storage__.Height.IsAssigned() )
						Height = other.__VCL_TMP_Storage__.Height.Get();

					if( other.__VCL_TMP_Storage__.SigmaX.IsAssigned() )
						SigmaX = other.__VCL_TMP_Storage__.SigmaX.Get();

					if( other.__VCL_TMP_Storage__.SigmaY.IsAssigned() )
						SigmaY = other.__VCL_TMP_Storage__.SigmaY.Get();
				}
				else
				if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
				{
					Width = other.Width;
					Height = other.Height;
					SigmaX = other.SigmaX;
					SigmaY = other.SigmaY;
				}
			}

			Success = true;
		}

		finally
		{
			// Calls base.Dispose directly, so this class's Destroy step does not run on this path
			// before the exception propagates.
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Same as the copy constructor without the copy: storage exists only if the container reports
	/// storage.
	/// </summary>
	public GaussianKernel( Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		bool Success = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Same copy rules as the handle-based copy constructor, but the base binds by property name;
	/// GaussianBlur's Kernel setter passes "Kernel" and the assigned value.
	/// </summary>
	public GaussianKernel( Vcl.IVclContainer container, String property_name, GaussianKernel other ) : base( container, property_name, other )
	{
		bool Success = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other != null )
			{
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
						Width = other.__VCL_TMP_Storage__.Width.Get();

					if( other.__VCL_TMP_Storage__.Height.IsAssigned() )
						Height = other.__VCL_TMP_Storage__.Height.Get();

					if( other.__VCL_TMP_Storage__.SigmaX.IsAssigned() )
						SigmaX = other.__VCL_TMP_Storage__.SigmaX.Get();

					if( other.__VCL_TMP_Storage__.SigmaY.IsAssigned() )
						SigmaY = other.__VCL_TMP_Storage__.SigmaY.Get();
				}
				else
				if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
				{
					Width = other.Width;
					Height = other.Height;
					SigmaX = other.SigmaX;
					SigmaY = other.SigmaY;
				}
			}

			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Name-bound variant without a source; GaussianBlur's _VCL_InitializeDefaults creates its
	/// kernel this way.
	/// </summary>
	public GaussianKernel( Vcl.IVclContainer container, String property_name ) : base( container, property_name )
	{
		bool Success = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Storage again depends only on whether the container reports storage.
	/// </summary>
	public GaussianKernel( Vcl.IVclContainer container ) : base( container )
	{
		bool Success = false;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// With no container or handle, storage is always created, so every property set is parked
	/// until a handle appears and values are pushed.
	/// </summary>
	public GaussianKernel()
	{
		bool Success = false;
		try
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Returns at once after disposal; otherwise disposes the storage if it is disposable, leaving
	/// the field set.
	/// </summary>
	private void Destroy()
	{
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
		{
			IDisposable AsDisposable;
 			AsDisposable = __VCL_TMP_Storage__ as IDisposable;
			if( AsDisposable != null )
				AsDisposable.Dispose();

		}
	}
	
	/// <summary>
	/// Destroy sits in try so base disposal still happens if it throws; with Param false only the
	/// base runs.
	/// </summary>
	protected override void Dispose( Boolean Param )
	{
		if( Param )
		{
			try { Destroy(); }

			finally
				{ base.Dispose( Param ); }
			return;
		}

		base.Dispose( Param );
	}
	
	/// <summary>
	/// One slot per property; IsAssigned lets populate and copy code apply only the values that
	/// were actually set.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<UInt16> Width;
		public Vcl.VclTmpStorage<UInt16> Height;
		public Vcl.VclTmpStorage<Single> SigmaX;
		public Vcl.VclTmpStorage<Single> SigmaY;
	}
	
	/// <summary>
	/// When null, getters read the native handle if present and otherwise return their defaults.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
}
}

namespace Ixvotix.VideoLab
{
/// <summary>
/// Blur filter that owns a GaussianKernel child and opens the native class named "TVLGaussianBlur".
/// </summary>
[Description("Gaussian blur filter.")]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[ToolboxItem(true)]
[ToolboxBitmap(typeof(GaussianBlur))]
public class GaussianBlur : CommonROIFilter
{
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description("Specifies the Gaussian kernel settings.")]
	public GaussianKernel Kernel
	{
		get
		{
			GaussianKernel Result = m_Kernel;
			return Result;
		}
		// Replaces the child rather than changing it: the old kernel is detached and a new one
		// bound to "Kernel" copies from value. A null value gives a kernel with nothing copied.
		set
		{
			Remove_VCL_Child( m_Kernel );
			m_Kernel = new GaussianKernel( this, "Kernel", value );
		}
	}
	
	/// <summary>
	/// Dereferences m_Kernel without a null check; each constructor sets it through
	/// _VCL_InitializeDefaults. The kernel's pending values are dropped before the filter's own.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		m_Kernel.VCL_DestroyIntStorge();
		
		base.VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// Returns at once inside an update bracket. Otherwise it opens the native object and recreates
	/// the kernel, then drops pending storage unless called from AddRange.
	/// </summary>
	public override void MakeVCLInstance( Boolean FromAddRange )
	{
		if( m_InUpdate != 0 )
			return;
			
		_VCL_InitializeDefaults( false, false ); 
		
		if( !FromAddRange )
			VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// Loads the native library and opens the native object unless Opened is true, then swaps in a
	/// fresh name-bound kernel. It calls the base with Opened forced true so the base does not open
	/// a second time.
	/// </summary>
	protected void _VCL_InitializeDefaults( Boolean FormInitSection, Boolean Opened )
	{
		Native.TVLGaussianBlur._LoagVCLLibrary_();
		
		if( !Opened )
			base.OpenVcl( "TVLGaussianBlur", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 ) ) );
		Remove_VCL_Child( m_Kernel );
		m_Kernel = new GaussianKernel( this, "Kernel" );
		base._VCL_InitializeDefaults( FormInitSection, true );
		
	}
	
	/// <summary>
	/// Opened is true, so OpenVcl is skipped; m_InUpdate stays raised during init, so a
	/// MakeVCLInstance call made meanwhile returns early.
	/// </summary>
	public GaussianBlur( System.ComponentModel.IComponent root, Boolean FormInitSection, Boolean __unnamed002 ) : base( root, FormInitSection , false )
	{
		bool Success = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( ( root != null ), true );
			--m_InUpdate;
			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// The init's FormInitSection comes from whether root is non-null, not from the parameter,
	/// which only reaches the base.
	/// </summary>
	public GaussianBlur( System.ComponentModel.IComponent root, Boolean FormInitSection ) : base( root, FormInitSection , false )
	{
		bool Success = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( ( root != null ), false );
			--m_InUpdate;
			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// m_InUpdate is not raised here, so OpenVcl receives true as its third argument unless the
	/// base left it nonzero.
	/// </summary>
	public GaussianBlur( Boolean FormInitSection ) : base( FormInitSection )
	{
		bool Success = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Whether a container was given decides FormInitSection for the init.
	/// </summary>
	public GaussianBlur( System.ComponentModel.IContainer container ) : base( container )
	{
		bool Success = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( ( container != null ), false );
			--m_InUpdate;
			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	public GaussianBlur( System.ComponentModel.IComponent root ) : base( root )
	{
		bool Success = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( ( root != null ), false );
			--m_InUpdate;
			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Passes 100 to the base and Opened true, so no OpenVcl call is made here.
	/// </summary>
	public GaussianBlur( int x ) : base( 100 )
	{
		bool Success = false;
		try
		{
			_VCL_InitializeDefaults( false, true );
			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Passes 100 to the base and opens the native object with no update bracket raised here.
	/// </summary>
	public GaussianBlur() : base( 100 )
	{
		bool Success = false;
		try
		{
			_VCL_InitializeDefaults( false, false );

			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Disposes the kernel child unless already disposed; the field stays set.
	/// </summary>
	private void Destroy()
	{
		if( m_IsDisposed )
			return;

		if( m_Kernel != null )
			m_Kernel.Dispose();
	}
	
	protected override void Dispose( Boolean Param )
	{
		if( Param )
		{
			try { Destroy(); }

			finally
				{ base.Dispose( Param ); }
			return;
		}

		base.Dispose( Param );
	}
	
	/// <summary>
	/// Recreated by _VCL_InitializeDefaults and by the Kernel setter, each time after detaching the
	/// previous child.
	/// </summary>
	private GaussianKernel m_Kernel;
}
}

namespace Ixvotix.VideoLab
{
/// <summary>
/// Base for noise filters that adds a background color, kept as a Color while pending and as a
/// native integer color on the handle.
/// </summary>
[ToolboxItem(false)]
[Description("Abstract base class for all the noise generator/filters.")]
public class BasicNoise : CommonROIGenFilter
{
	public override Boolean Get_Has_Storage()
	{
		Boolean Result = __VCL_TMP_Storage__ != null;
		return Result;
	}
	
	/// <summary>
	/// Snapshots the native background color into new storage before the base stores its own state.
	/// </summary>
	public override void VCL_PopulateStorage(Boolean InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ Temp = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
					Temp.BackgroundColor.Set( (System.Drawing.Color)(BackgroundColor) );
			}
			
			__VCL_TMP_Storage__ = Temp;
		}
		
		base.VCL_PopulateStorage( InvalidateHandle );
	}
	
	/// <summary>
	/// Clears the field before assigning so the setter takes the native path, then disposes the
	/// snapshot.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ Temp = __VCL_TMP_Storage__;
			__VCL_TMP_Storage__ = null;
			if( Temp.BackgroundColor.IsAssigned() )
			{
				BackgroundColor = Temp.BackgroundColor.Get();
			}

			IDisposable DisposableTemp = Temp as IDisposable;
			if( DisposableTemp != null )
			{
				DisposableTemp.Dispose();
			}
		}
		
		base.VCL_PopulateFromStorage();
	}
	
	[Description("Specifies the background color of the noise.")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[DefaultValue(System.Drawing.KnownColor.Black)]
	public System.Drawing.Color BackgroundColor
	{
		// The native integer is converted by GetFromColorVCL; with no assigned slot and no handle
		// the result is Black, matching DefaultValue.
		get
		{
			System.Drawing.Color Result;
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.BackgroundColor.IsAssigned() )
			{
				Result = __VCL_TMP_Storage__.BackgroundColor.Get();
			}
			else
			if( Get_Own_Handle() != 0 )
			{
				Int32 X = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "BackgroundColor" );

				System.Drawing.Color Y = Vcl.Native.Access.GetFromColorVCL( X );

				Result = (System.Drawing.Color)(Y);
			}
			else
				Result = System.Drawing.Color.Black;
				
			return Result;
		}
		// Pending values stay as Color; conversion through GetVCLColor happens only on the direct
		// native write.
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if( __VCL_TMP_Storage__ != null )
			{
				__VCL_TMP_Storage__.BackgroundColor.Set( value );
				return;
			}

			Int32 X = Vcl.Native.Access.GetVCLColor( value );
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "BackgroundColor", X );
		}
	}
	
	/// <summary>
	/// Drops the pending color unapplied, then lets the base drop its storage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			IDisposable AsDisposable = __VCL_TMP_Storage__ as IDisposable;
			if( AsDisposable != null )
				AsDisposable.Dispose();
				
			__VCL_TMP_Storage__ = null;
		}
	
		base.VCL_DestroyIntStorge();
	}
	
	/// <summary>
	/// Ignores Opened and always passes true, so no native object is opened at this level.
	/// </summary>
	protected void _VCL_InitializeDefaults( Boolean FormInitSection, Boolean Opened )
	{
		base._VCL_InitializeDefaults( FormInitSection, true );
	}
	
	/// <summary>
	/// m_InUpdate is raised around the init, as in GaussianBlur.
	/// </summary>
	public BasicNoise( System.ComponentModel.IComponent root, Boolean FormInitSection, Boolean __unnamed002 ) : base( root, FormInitSection , false )
	{
		bool Success = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( ( root != null ), true );
			--m_InUpdate;
			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	public BasicNoise( System.ComponentModel.IComponent root, Boolean FormInitSection ) : base( root, FormInitSection , false )
	{
		bool Success = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( ( root != null ), false );
			--m_InUpdate;
			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	public BasicNoise( Boolean FormInitSection ) : base( FormInitSection )
	{
		bool Success = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	public BasicNoise( System.ComponentModel.IContainer container ) : base( container )
	{
		bool Success = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( ( container != null ), false );
			--m_InUpdate;
			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	public BasicNoise( System.ComponentModel.IComponent root ) : base( root )
	{
		bool Success = false;
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( ( root != null ), false );
			--m_InUpdate;
			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Opened has no effect here because _VCL_InitializeDefaults ignores it, so this behaves like
	/// the parameterless constructor apart from the argument value.
	/// </summary>
	public BasicNoise( int x ) : base( 100 )
	{
		bool Success = false;
		try
		{
			_VCL_InitializeDefaults( false, true );
			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	public BasicNoise() : base( 100 )
	{
		bool Success = false;
		try
		{
			_VCL_InitializeDefaults( false, false );

			Success = true;
		}

		finally
		{
			if( !Success )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Returns at once after disposal; disposes pending storage if it is disposable.
	/// </summary>
	private void Destroy()
	{
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
		{
			IDisposable AsDisposable;
 			AsDisposable = __VCL_TMP_Storage__ as IDisposable;
			if( AsDisposable != null )
				AsDisposable.Dispose();

		}
	}
	
	/// <summary>
	/// Base disposal runs in finally even if Destroy throws.
	/// </summary>
	protected override void Dispose( Boolean Param )
	{
		if( Param )
		{
			try { Destroy(); }

			finally
				{ base.Dispose( Param ); }
			return;
		}

		base.Dispose( Param );
	}
	
	/// <summary>
	/// Single slot for the pending background color.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<System.Drawing.Color> BackgroundColor;
	}
	
	/// <summary>
	/// Null means the getter reads the handle or returns Black.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
}
}
