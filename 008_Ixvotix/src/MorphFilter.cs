/*
 * Exposes a native erode/dilate filter, opened under the name TVLMorphFilter, as a designer
 * component with a MorphType choice and a MorphShape sub-object. While there is no native handle,
 * MorphType lives in a private temporary store. VCL_PopulateFromStorage later pushes the stored
 * value into the native object, and VCL_PopulateStorage copies it back out. Reads try the store
 * first, then the native object, and fall back to Erode. Construction opens the native object and
 * creates the shape, and disposal releases both.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;

namespace Ixvotix
{
namespace VideoLab
{
[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner)), TypeConverter(typeof(Vcl.VCLCopmonentConverter)), Description(@"Erodes or deludes the video."), ToolboxItem(true), ToolboxBitmap(typeof(MorphFilter))]
public partial class MorphFilter : CommonROIMatrixFilterIntermidiate
{
	#region Temporary Storage class definion
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<Ixvotix.VideoLab.MorphType> MorphType;
	}
	#endregion

	/// <summary>
	/// When this is non-null, MorphType reads and writes go here instead of to the native object,
	/// even while a handle exists.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	#region Temporary Storage support
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}
	public override void VCL_PopulateStorage(bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ __stor__ = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				// A native value can only be copied when there is a handle; without one the slot
				// stays unassigned.
				__stor__.MorphType.Set(MorphType);
			}
			__VCL_TMP_Storage__ = __stor__;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			__T_VCL_TMP_STORAGE__ __stor__ = __VCL_TMP_Storage__;
			if( __stor__ != null )
			{
				// The store is cleared before the assignment below, so the MorphType setter sees a
				// handle and no store and writes straight to the native object rather than back
				// into this store.
				__VCL_TMP_Storage__ = null;
				if( __stor__.MorphType.IsAssigned() )
					MorphType = __stor__.MorphType.Get();
				IDisposable d = __stor__ as IDisposable;
				if( d != null )
					d.Dispose();
			}
		}
		base.VCL_PopulateFromStorage();
	}
	#endregion
	private MorphShape __m_VCL_MorphShape;
	[Description(@"The Morph shape to be used."), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	public MorphShape MorphShape
	{
		get
		{
			return __m_VCL_MorphShape;
		}
		set
		{
			// A new shape bound to this filter is built from the given one instead of keeping the
			// passed instance, so its ShapeType and InternalData are copied across.
			__m_VCL_MorphShape = new MorphShape(this, "MorphShape", value);
		}
	}
	
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor)), Browsable(true), DefaultValue(MorphType.Erode), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description(@"The Morph type to be used - Erode or Dilate.")]
	public MorphType MorphType
	{
		get
		{
			__T_VCL_TMP_STORAGE__ __stor__ = __VCL_TMP_Storage__;
			if( __stor__ != null )
			{
				return __stor__.MorphType.Get();
			}
			if( Get_Own_Handle() != 0 )
			{
				return (MorphType)Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "MorphType");
			}
			return MorphType.Erode;
		}
		set
		{
			// With no handle yet, the first write creates the store, so the value survives until
			// VCL_PopulateFromStorage.
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__T_VCL_TMP_STORAGE__ __stor__ = __VCL_TMP_Storage__;
			if( __stor__ != null )
				__stor__.MorphType.Set(value);
			else
				Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "MorphType", (int)value);
		}
	}
	protected void _VCL_InitializeDefaults(bool FormInitSection)
	{
		Ixvotix.VideoLab.Native.TVLMorphFilter._LoagVCLLibrary_();
		if( m_InUpdate == 0 )
		{
			OpenVcl("TVLMorphFilter", FormInitSection);
		}
		// The shape is created after OpenVcl and before the base call. Its constructor asks this
		// filter for Get_Has_Storage, so the shape buffers its own values exactly when the filter
		// does.
		__m_VCL_MorphShape = new MorphShape(this, "MorphShape");
		base._VCL_InitializeDefaults(FormInitSection);
	}
	public MorphFilter(bool FormInitSection) : base(FormInitSection)
	{
		try
		{
			_VCL_InitializeDefaults(FormInitSection);
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}
	public MorphFilter(IComponent root) : base(root)
	{
		try
		{
			// A non-null root is treated as form initialization.
			_VCL_InitializeDefaults(root == null ? false : true );
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}
	public MorphFilter()
	{
		try
		{
			_VCL_InitializeDefaults(false);
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}
	private void __DoneTemplate()
	{
		__T_VCL_TMP_STORAGE__ __stor__ = __VCL_TMP_Storage__;
		if( __stor__ != null )
		{
			IDisposable d = __stor__ as IDisposable;
			if( d != null )
				d.Dispose();
		}
	}
	protected override void Dispose(bool disposing)
	{
		if( disposing )
		try
		{
			__DoneTemplate();
			// The shape is disposed after the temporary store, and the base dispose in finally
			// runs even if either of these throws.
			IDisposable __m_VCL_MorphShape_disp = __m_VCL_MorphShape;
			if( __m_VCL_MorphShape_disp != null )
				__m_VCL_MorphShape_disp.Dispose();
		}
		finally {
			base.Dispose(true);
		}
		else
			base.Dispose(false);
	}
}
}
}
