/*
 * Holds the morph shape settings as a property object that lives inside a container such as
 * MorphFilter. ShapeType is buffered the same way as the filter's values: while a temporary store
 * exists, reads and writes stay in it, and VCL_PopulateFromStorage moves them to the native object
 * once a handle exists. The per-cell bit grid and ShowDialog go straight to the native object
 * through the own handle. Each constructor that takes a container decides whether to buffer by
 * asking that container for Get_Has_Storage. The copying constructors also carry ShapeType and
 * InternalData over from another instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Ixvotix
{
namespace VideoLab
{
[Description(@"Morph shape parameters class.")]
public partial class MorphShape : Vcl.VclProperty
{
	#region Temporary Storage class definion
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<Ixvotix.VideoLab.MorphShapeType> ShapeType;
	}
	#endregion

	/// <summary>
	/// When this is non-null, ShapeType is in buffered mode. It is set by the container-aware
	/// constructors when the container buffers, by the setter when no handle exists, and by
	/// VCL_PopulateStorage.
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
				__stor__.ShapeType.Set(ShapeType);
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
				// The store is cleared first, so the ShapeType assignment, with a handle and no
				// store, reaches the native object.
				__VCL_TMP_Storage__ = null;
				if( __stor__.ShapeType.IsAssigned() )
					ShapeType = __stor__.ShapeType.Get();
				IDisposable d = __stor__ as IDisposable;
				if( d != null )
					d.Dispose();
			}
		}
		base.VCL_PopulateFromStorage();
	}
	#endregion
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor)), Description(@"Morph shape type."), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(MorphShapeType.Rect)]
	public MorphShapeType ShapeType
	{
		get
		{
			__T_VCL_TMP_STORAGE__ __stor__ = __VCL_TMP_Storage__;
			if( __stor__ != null )
			{
				return __stor__.ShapeType.Get();
			}
			if( Get_Own_Handle() != 0 )
			{
				return (MorphShapeType)Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "ShapeType");
			}
			// Rect is the fallback when there is neither a store nor a handle, matching the
			// DefaultValue attribute.
			return MorphShapeType.Rect;
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__T_VCL_TMP_STORAGE__ __stor__ = __VCL_TMP_Storage__;
			if( __stor__ != null )
				__stor__.ShapeType.Set(value);
			else
				Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "ShapeType", (int)value);
		}
	}
	/// <summary>
	/// Reads and writes one cell of the custom shape grid on the native object by X and Y. Unlike
	/// ShapeType it never goes through the temporary store, and the coordinates are passed to the
	/// native call unchanged.
	/// </summary>
	[IndexerName("Items")]
	[ Browsable(false), Description(@"Two dimensional array of bits for defining custom Morph shape."), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool this[UInt32 X, UInt32 Y]
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get{ return Ixvotix.VideoLab.Native.TVLMorphShape.GetItem(Get_Own_Handle(), X, Y); }
		[param: MarshalAs(UnmanagedType.U1)]
		set{ Ixvotix.VideoLab.Native.TVLMorphShape.SetItem(Get_Own_Handle(), X, Y, value); }
	}
	
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public override Vcl.VclBinaryData InternalData
	{
		get
		{
			return fBinaryData;
		}
		set
		{
			// The owner is set only for a non-null value; assigning null just clears the field.
			fBinaryData = value;
			if( value != null )
			{
				value.SetOwner(this);
			}
		}
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public bool ShowDialog()
	{
		return Ixvotix.VideoLab.Native.TVLMorphShape.ShowDialog(Get_Own_Handle());
	}
	public MorphShape(int handle) : base(handle)
	{
	}
	public MorphShape(Vcl.IVclContainer container, int handle, MorphShape other) : base(container, handle, other)
	{
		try
		{
			// This instance buffers whenever the container buffers, so the values copied below
			// land in the store rather than in the native object.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( other == null )
				return;
			if( other.__VCL_TMP_Storage__ != null )
			{
				// An unassigned slot in the source is skipped, and this instance's ShapeType is
				// left untouched.
				if( other.__VCL_TMP_Storage__.ShapeType.IsAssigned() )
					ShapeType = other.__VCL_TMP_Storage__.ShapeType.Get();
			}
			else {
				// With no source store, the source's ShapeType is read through its property only
				// if it reports storage or owns a handle; otherwise ShapeType is not copied at
				// all.
				if( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
					ShapeType = other.ShapeType;
			}
			// The same InternalData object is taken over, and its setter makes this instance its
			// owner.
			InternalData = other.InternalData;
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}
	public MorphShape(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}
	public MorphShape(Vcl.IVclContainer container, string property_name, MorphShape other) : base(container, property_name, other)
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( other == null )
				return;
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.ShapeType.IsAssigned() )
					ShapeType = other.__VCL_TMP_Storage__.ShapeType.Get();
			}
			else {
				if( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
					ShapeType = other.ShapeType;
			}
			InternalData = other.InternalData;
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}
	public MorphShape(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}
	public MorphShape(Vcl.IVclContainer container) : base(container)
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}
	public MorphShape()
	{
		try
		{
				// With no container to ask, the parameterless form always buffers.
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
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
			// The store is released first, and the base dispose in finally still runs if that
			// throws.
			__DoneTemplate();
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
