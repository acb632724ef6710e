/*
 * Exposes a native snapshot filter, opened as TVLSnapshot, as a designer component. TakeSnapshot
 * calls the native object directly, and SnapshotPin is a sink pin that serves as the clock input
 * for taking a snapshot. PreserveFrameRate is buffered in a temporary store while there is no
 * handle and is held natively as the integer 0 or 1. The pin is created and registered during
 * initialization, registered or deleted again through the pin hooks, and deleted before it is
 * disposed.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using OpenWire.Proxy;

namespace Ixvotix
{
namespace VideoLab
{
[TypeConverter(typeof(Vcl.VCLCopmonentConverter)), Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner)), Description(@"Takes a snapshot frame."), ToolboxItem(true), ToolboxBitmap(typeof(Snapshot))]
public partial class Snapshot : CommonFilter
{
	#region Temporary Storage class definion
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool> PreserveFrameRate;
	}
	#endregion

	/// <summary>
	/// When this is non-null, PreserveFrameRate is read from and written to this store rather than
	/// the native object.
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
				__stor__.PreserveFrameRate.Set(PreserveFrameRate);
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
				// The store is cleared first, so the property setter below writes to the native
				// object.
				__VCL_TMP_Storage__ = null;
				if( __stor__.PreserveFrameRate.IsAssigned() )
					PreserveFrameRate = __stor__.PreserveFrameRate.Get();
				IDisposable d = __stor__ as IDisposable;
				if( d != null )
					d.Dispose();
			}
		}
		base.VCL_PopulateFromStorage();
	}
	#endregion
	private OpenWire.Proxy.SinkPin __m_VCL_SnapshotPin;
	[ Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description(@"Take Snapshot Clock Input Pin."), Category("OpenWire")]
	public OpenWire.Proxy.SinkPin SnapshotPin
	{
		get
		{
			return __m_VCL_SnapshotPin;
		}
		set
		{
			// A new pin is built from the given one instead of storing it, and it is registered
			// right away.
			__m_VCL_SnapshotPin = new OpenWire.Proxy.SinkPin(this, "SnapshotPin", value);
			Pin.OWPinRegister(SnapshotPin);
		}
	}
	
	[Description(@"Preserve the output frame rate."), Browsable(true), DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	public bool PreserveFrameRate
	{
		get
		{
			__T_VCL_TMP_STORAGE__ __stor__ = __VCL_TMP_Storage__;
			if( __stor__ != null )
			{
				return __stor__.PreserveFrameRate.Get();
			}
			if( Get_Own_Handle() != 0 )
			{
				// Any nonzero native integer reads as true.
				return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "PreserveFrameRate") != 0;
			}
			return false;
		}
		set
		{
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			// While a store exists, even with a handle, the value waits there; otherwise true is
			// sent as 1 and false as 0.
			__T_VCL_TMP_STORAGE__ __stor__ = __VCL_TMP_Storage__;
			if( __stor__ != null )
				__stor__.PreserveFrameRate.Set(value);
			else
				Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "PreserveFrameRate", value == true ? 1 : 0 );
		}
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public bool TakeSnapshot()
	{
		// This goes straight to the native object by the own handle, bypassing the store, and
		// returns the native bool result.
		return Ixvotix.VideoLab.Native.TVLSnapshot.TakeSnapshot(Get_Own_Handle());
	}
	public override void _VCL_RegisterPins()
	{
		Pin.OWPinRegister(SnapshotPin);
		base._VCL_RegisterPins();
	}
	public override void _VCL_UnRegisterPins()
	{
		Pin.OWPinDeleted(SnapshotPin);
		base._VCL_UnRegisterPins();
	}
	protected void _VCL_InitializeDefaults(bool FormInitSection)
	{
		Ixvotix.VideoLab.Native.TVLSnapshot._LoagVCLLibrary_();
		if( m_InUpdate == 0 )
		{
			OpenVcl("TVLSnapshot", FormInitSection);
		}
		// The pin must exist before it is registered, and both steps happen before the base
		// initialization.
		__m_VCL_SnapshotPin = new OpenWire.Proxy.SinkPin(this, "SnapshotPin");
		Pin.OWPinRegister(SnapshotPin);
		base._VCL_InitializeDefaults(FormInitSection);
	}
	public Snapshot(bool FormInitSection) : base(FormInitSection)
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
	public Snapshot(IComponent root) : base(root)
	{
		try
		{
			// A non-null root means form initialization.
			_VCL_InitializeDefaults(root == null ? false : true );
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}
	public Snapshot()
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
			// The pin is removed from registration before it is disposed, and the base dispose in
			// finally runs even if this throws.
			Pin.OWPinDeleted(SnapshotPin);
			IDisposable __m_VCL_SnapshotPin_disp = __m_VCL_SnapshotPin as IDisposable;
			if( __m_VCL_SnapshotPin_disp != null )
				__m_VCL_SnapshotPin_disp.Dispose();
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
