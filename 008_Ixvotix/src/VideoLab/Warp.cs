/*
 * Wraps a native warp filter as a designer component, mapping four corner offsets, edge smoothing,
 * inverse mode and warp type onto the native object's properties. While no native handle is owned,
 * the three scalar settings live in a private interim storage object. VCL_PopulateStorage copies
 * native values into that storage, and VCL_PopulateFromStorage writes them back once a handle
 * exists. The corner offsets are child objects, recreated each time defaults are initialized.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Design;

using Ixvotix.Design.VideoLab;
using Ixvotix;

namespace Ixvotix.VideoLab
{
using VL = Ixvotix.VideoLab;

/// <summary>
/// A geometric transform filter whose settings are forwarded to a native object opened as TVLWarp
/// in _VCL_InitializeDefaults.
/// </summary>
[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[ToolboxBitmap(typeof(Ixvotix.VideoLab.Warp))]
[System.ComponentModel.TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[ToolboxItem(true)]
[Description("Warps the image.")]
public class Warp :
	VL.GeometricTransfromFilter
{
	/// <summary>
	/// Holds scalar property values while no native handle is owned; each slot records whether it
	/// was assigned, so only values that were set are applied later.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
        public Vcl.VclTmpStorage<bool> SmoothEdge;
        public Vcl.VclTmpStorage<bool> InverseTransform;
        public Vcl.VclTmpStorage<Ixvotix.VideoLab.WarpType> WarpType;
	};

	/// <summary>
	/// When non-null, property writes go here instead of to the native handle; when null, they go
	/// straight to the native object.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null ? true : false;
	}

	/// <summary>
	/// Reads native values only when a handle is owned; without one it creates empty storage.
	/// Storage that already exists is kept as it is, and the base is called in every case.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			var Storage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				Storage.SmoothEdge.Set( SmoothEdge );
				Storage.InverseTransform.Set( InverseTransform );
				Storage.WarpType.Set( WarpType );
			}

			__VCL_TMP_Storage__ = Storage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}

	/// <summary>
	/// With no handle owned, or no storage held, nothing is applied here and the storage stays for
	/// a later call.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( ( Get_Own_Handle() != 0 )  && ( __VCL_TMP_Storage__ != null ))
		{
			var Storage = __VCL_TMP_Storage__;
			// Clearing the field before assigning makes the property setters write to the native
			// handle rather than back into the storage being drained.
			__VCL_TMP_Storage__ = null;

			if( Storage.SmoothEdge.IsAssigned() )
				SmoothEdge = Storage.SmoothEdge.Get();

			if( Storage.InverseTransform.IsAssigned() )
				InverseTransform = Storage.InverseTransform.Get();

			if( Storage.WarpType.IsAssigned() )
				WarpType = Storage.WarpType.Get();

			( Storage as IDisposable )?.Dispose();
		}

		base.VCL_PopulateFromStorage();
	}

	private Ixvotix.SignalLab.Offset __m_VCL_LeftTopOffset;
	[Description("X, Y offset for the Left Top corner of the Frame Image.")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	public Ixvotix.SignalLab.Offset LeftTopOffset
	{
		get	{ return __m_VCL_LeftTopOffset; }
		set
		{
			// Detaches the current child, then wraps the new value in a fresh Offset bound to this
			// component under the property name; the other three corners work the same way.
			Remove_VCL_Child( __m_VCL_LeftTopOffset );
			__m_VCL_LeftTopOffset = new Ixvotix.SignalLab.Offset( this, "LeftTopOffset", value );
		}
	}

	private Ixvotix.SignalLab.Offset __m_VCL_RightTopOffset;
	[Description("X, Y offset for the Right Top corner of the Frame Image.")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	public Ixvotix.SignalLab.Offset RightTopOffset
	{
		get	{ return __m_VCL_RightTopOffset; }
		set
		{
			Remove_VCL_Child( __m_VCL_RightTopOffset );
			__m_VCL_RightTopOffset = new Ixvotix.SignalLab.Offset( this, "RightTopOffset", value );
		}
	}

	private Ixvotix.SignalLab.Offset __m_VCL_LeftBottomOffset;
	[Description("X, Y offset for the Left Bottom corner of the Frame Image.")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	public Ixvotix.SignalLab.Offset LeftBottomOffset
	{
		get	{ return __m_VCL_LeftBottomOffset; }
		set
		{
			Remove_VCL_Child( __m_VCL_LeftBottomOffset );
			__m_VCL_LeftBottomOffset = new Ixvotix.SignalLab.Offset( this, "LeftBottomOffset", value );
		}
	}

	private Ixvotix.SignalLab.Offset __m_VCL_RightBottomOffset;
	[Description("X, Y offset for the Right Bottom corner of the Frame Image.")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	public Ixvotix.SignalLab.Offset RightBottomOffset
	{
		get	{ return __m_VCL_RightBottomOffset; }
		set
		{
			Remove_VCL_Child( __m_VCL_RightBottomOffset );
			__m_VCL_RightBottomOffset = new Ixvotix.SignalLab.Offset( this, "RightBottomOffset", value );
		}
	}

	[Description("Smooths the edges.")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue(true)]
	public bool SmoothEdge
	{
		get
		{
			// A slot that was never assigned falls through, so the value comes from the native
			// handle, or true when there is none.
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.SmoothEdge.IsAssigned() )
				return __VCL_TMP_Storage__.SmoothEdge.Get();

			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "SmoothEdge" ) != 0 ? true : false;

			return true;
		}

		set
		{
			// Without a handle, the first write creates storage; once storage exists, writes land
			// there even if a handle is owned, until the storage is drained or destroyed.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.SmoothEdge.Set( value );

			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "SmoothEdge", value ? 1 : 0 );

		}

	}

	[Description("Perform inverse Warp.")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue(false)]
	public bool InverseTransform
	{
		get
		{
			// Whenever storage exists, its slot takes precedence over the native value.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.InverseTransform.Get();

			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "InverseTransform" ) != 0 ? true : false;

			return false;
		}

		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.InverseTransform.Set( value );

			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "InverseTransform", value ? 1 : 0 );

		}

	}

	[Description("Warp Type - Bilinear or Perspective.")]
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DefaultValue( Ixvotix.VideoLab.WarpType.Bilinear )]
	public Ixvotix.VideoLab.WarpType WarpType
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.WarpType.Get();

			if( Get_Own_Handle() != 0 )
				return (Ixvotix.VideoLab.WarpType)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "WarpType" );

			// Matches the DefaultValue(Bilinear) above.
			return Ixvotix.VideoLab.WarpType.Bilinear;
		}

		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.WarpType.Set( value );

			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "WarpType", (int)( value ));

		}

	}

	/// <summary>
	/// Discards interim values without applying them, then runs the same cleanup on the four corner
	/// offsets and the base.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as IDisposable )?.Dispose();
			__VCL_TMP_Storage__ = null;
		}

		__m_VCL_LeftTopOffset.VCL_DestroyIntStorge();
		__m_VCL_RightTopOffset.VCL_DestroyIntStorge();
		__m_VCL_LeftBottomOffset.VCL_DestroyIntStorge();
		__m_VCL_RightBottomOffset.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Does nothing while m_InUpdate is nonzero; otherwise it opens the native object and resets
	/// the offsets, and unless the call comes from AddRange it drops any interim storage.
	/// </summary>
	public override void MakeVCLInstance( bool FromAddRange )
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false, false );
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
	}

	/// <summary>
	/// Loads the native library and opens a TVLWarp instance unless the caller marks it as already
	/// opened. It then recreates the four offsets with default values and passes Opened as true to
	/// the base.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		Ixvotix.VideoLab.Native.TVLWarp._LoagVCLLibrary_();
		if( !Opened )
			OpenVcl( "TVLWarp", FormInitSection, ( !m_FromDesignMode && ( m_InUpdate != 0 )) ? false : true );

		// Old children are removed first because this can run again, from MakeVCLInstance, on an
		// object that already has offsets.
		Remove_VCL_Child(__m_VCL_LeftTopOffset);
		__m_VCL_LeftTopOffset = new Ixvotix.SignalLab.Offset(this, "LeftTopOffset");
		Remove_VCL_Child(__m_VCL_RightTopOffset);
		__m_VCL_RightTopOffset = new Ixvotix.SignalLab.Offset(this, "RightTopOffset");
		Remove_VCL_Child(__m_VCL_LeftBottomOffset);
		__m_VCL_LeftBottomOffset = new Ixvotix.SignalLab.Offset(this, "LeftBottomOffset");
		Remove_VCL_Child(__m_VCL_RightBottomOffset);
		__m_VCL_RightBottomOffset = new Ixvotix.SignalLab.Offset(this, "RightBottomOffset");
		base._VCL_InitializeDefaults( FormInitSection, true );
	}

	/// <summary>
	/// Passes Opened as true, so OpenVcl is skipped. The FormInitSection argument goes only to the
	/// base; initialization uses root != null instead.
	/// </summary>
	public Warp( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base(root, FormInitSection, false )
	{
		// This flag means success: it turns true only after initialization completes, so the
		// finally block disposes the base only when an exception escaped.
		bool Dispose = false;

		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( ( root != null ) ? true : false, true );
			--m_InUpdate;
			Dispose = true;
		}

		finally
		{
			if( !Dispose )
				base.Dispose( true );

		}

	}

	/// <summary>
	/// Same as the previous constructor, but it opens the native object during initialization.
	/// </summary>
	public Warp( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
	{
		bool Dispose = false;

		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( ( root != null ) ? true : false, false );
			--m_InUpdate;
			Dispose = true;
		}

		finally
		{
			if( !Dispose )
				base.Dispose( true );

		}

	}

	/// <summary>
	/// Leaves m_InUpdate unchanged and passes FormInitSection straight through to initialization.
	/// </summary>
	public Warp(bool FormInitSection) : base(FormInitSection)
	{
		bool Dispose = false;

		try
		{
			_VCL_InitializeDefaults(FormInitSection, false);
			Dispose = true;
		}

		finally
		{
			if( !Dispose )
				base.Dispose( true );
		}

	}

	public Warp(System.ComponentModel.IContainer container) : base(container)
	{
		bool Dispose = false;

		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults((container != null) ? true : false, false);
			--m_InUpdate;
			Dispose = true;
		}

		finally
		{
			if( !Dispose )
				base.Dispose( true );
		}

	}

	public Warp( System.ComponentModel.IComponent root ) : base( root )
	{
		bool Dispose = false;

		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( ( root != null ) ? true : false, false );
			--m_InUpdate;
			Dispose = true;
		}

		finally
		{
			if( !Dispose )
				base.Dispose( true );

		}

	}

	/// <summary>
	/// Marks the native object as already opened, so OpenVcl is skipped.
	/// </summary>
	public Warp(int x) : base(100)
	{
		bool Dispose = false;

		try
		{
			_VCL_InitializeDefaults(false, true);
			Dispose = true;
		}

		finally
		{
			if( !Dispose )
				base.Dispose( true );
		}

	}

	public Warp() : base(100)
	{
		bool Dispose = false;

		try
		{
			_VCL_InitializeDefaults(false, false);
			Dispose = true;
		}

		finally
		{
			if( !Dispose )
				base.Dispose( true );

		}

	}

    /// <summary>
    /// Returns at once when m_IsDisposed is set, so a repeated call does not dispose the storage or
    /// offsets again.
    /// </summary>
    private void DisposeMembers()
    {
            if( m_IsDisposed )
                return;

			if( __VCL_TMP_Storage__ != null )
				( __VCL_TMP_Storage__ as IDisposable )?.Dispose();

			( __m_VCL_LeftTopOffset as IDisposable )?.Dispose();
			( __m_VCL_RightTopOffset as IDisposable )?.Dispose();
			( __m_VCL_LeftBottomOffset as IDisposable )?.Dispose();
			( __m_VCL_RightBottomOffset as IDisposable )?.Dispose();
    }

	/// <summary>
	/// Members are released only on explicit disposal, and the finally block still disposes the
	/// base if a member throws. Otherwise only the base is disposed.
	/// </summary>
	protected override void Dispose ( bool disposing )
	{
		if( disposing )
			try
			{
				DisposeMembers();
			}

			finally
			{
				base.Dispose( true );
			}

		else
			base.Dispose( false );

	}

}

}
