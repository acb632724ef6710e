/*
 * Wraps the native list of a DVD's audio streams, exposing its count, its items, whether streams
 * can be selected and the selected index. The selected index is the only value that can be
 * buffered, in a private temporary storage object. While that storage exists, reads and writes of
 * SelectedIndex go to it instead of the native handle. VCL_PopulateFromStorage later writes an
 * assigned value to the native list and drops the storage. Storage is created when the container
 * reports storage, when SelectedIndex is set with no handle, or by VCL_PopulateStorage, which
 * takes a snapshot of the native value. Count, items and CanSelect always query the handle
 * directly.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Vcl;

namespace Ixvotix.VideoLab
{
[ToolboxItem( false )]
[Description("DVD audio streams class.")]
public class DVDAudioStreams : DVDBasicList
{
	private class __T_VCL_TMP_STORAGE__
	{
		/// <summary>
		/// IsAssigned tells a value that was never set apart from one set to 0, so only assigned
		/// values are written back.
		/// </summary>
		public VclTmpStorage<int> SelectedIndex;

		public __T_VCL_TMP_STORAGE__() {}
	}

	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	[return:MarshalAs(UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}

	public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)]bool InvalidateHandle)
	{
		// Only creates storage when none exists, so a value already buffered is never overwritten
		// by the native read; with handle 0 the new storage stays unassigned.
		if (__VCL_TMP_Storage__ == null)
		{
			__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
			// The storage object is built first and assigned only after the native value is read,
			// so a throw from the read leaves the field unset.
			if (Get_Own_Handle() != 0)
				storage.SelectedIndex.Set(Native.TVLDVDAudioStreams.GetSelectedIndex(Get_Own_Handle()));
			__VCL_TMP_Storage__ = storage;
		}
		base.VCL_PopulateStorage(InvalidateHandle);
	}

	public override void VCL_PopulateFromStorage()
	{
		if ((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
		{
			// Clearing the field before writing makes later SelectedIndex reads and writes go to
			// the native handle; an unassigned index leaves the native selection unchanged.
			__T_VCL_TMP_STORAGE__ oldStorage = __VCL_TMP_Storage__;
			__VCL_TMP_Storage__ = null;
			if (oldStorage.SelectedIndex.IsAssigned())
				Native.TVLDVDAudioStreams.SetSelectedIndex(Get_Own_Handle(), oldStorage.SelectedIndex.Get());
			IDisposable disposable = oldStorage as IDisposable;
			if (disposable != null)
				disposable.Dispose();
		}
		base.VCL_PopulateFromStorage();
	}

	[IndexerName("Items")]
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description("Allows access to individual audio stream.")]
	public DVDAudioStream this[uint Index]
	{
		get
		{
			// Each access builds a new wrapper, and Index goes to the native call without a range
			// check here.
			return new DVDAudioStream(Native.TVLDVDAudioStreams.GetItem(Get_Own_Handle(), Index));
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	[Description("Indicates if the DVD audio streams can be selected.")]
	public bool CanSelect
	{
		[return:MarshalAs(UnmanagedType.U1)]
		get
		{
			return Native.TVLDVDAudioStreams.GetCanSelect(Get_Own_Handle());
		}
	}

	[Description("Specifies the selected audio stream index.")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public int SelectedIndex
	{
		get
		{
			// Lookup order is storage, then native handle, then 0, so a detached list with no
			// storage reports 0.
			if (__VCL_TMP_Storage__ != null)
				return __VCL_TMP_Storage__.SelectedIndex.Get();
			else if (Get_Own_Handle() != 0)
				return Native.TVLDVDAudioStreams.GetSelectedIndex(Get_Own_Handle());
			else
				return 0;
		}
		set
		{
			// A write to a list with handle 0 creates storage so the value is kept; for example,
			// setting 2 on a detached list buffers 2 until VCL_PopulateFromStorage runs with a
			// handle.
			if ((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if (__VCL_TMP_Storage__ != null)
				__VCL_TMP_Storage__.SelectedIndex.Set(value);
			else
				Native.TVLDVDAudioStreams.SetSelectedIndex(Get_Own_Handle(), value);
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description("Returns the count of audio streams.")]
	[Browsable(false)]
	public uint Count
	{
		get
		{
			return Native.TVLDVDAudioStreams.GetCount(Get_Own_Handle());
		}
	}

	public override void VCL_DestroyIntStorge()
	{
		// Drops any buffered index without writing it to the native list.
		if (__VCL_TMP_Storage__ != null)
		{
			IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
			if (disposable != null)
				disposable.Dispose();
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}

	public DVDAudioStreams(int handle) : base(handle)
	{
	}

	public DVDAudioStreams(IVclContainer container, int handle, DVDAudioStreams other) : base(container, handle, other)
	{
		// Buffers only when the owning container does, so the owner and this list agree on where
		// values live.
		if (container.Get_Has_Storage())
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		AssignFrom(other);
	}

	public DVDAudioStreams(IVclContainer container, int handle) : base(container, handle)
	{
		if (container.Get_Has_Storage())
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}

	public DVDAudioStreams(IVclContainer container, string property_name, DVDAudioStreams other) : base(container, property_name, other)
	{
		if (container.Get_Has_Storage())
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		AssignFrom(other);
	}

	public DVDAudioStreams(IVclContainer container, string property_name) : base(container, property_name)
	{
		if (container.Get_Has_Storage())
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}

	public DVDAudioStreams(IVclContainer container) : base(container)
	{
		if (container.Get_Has_Storage())
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}

	public DVDAudioStreams()
	{
		// With no container to consult, this list always buffers.
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}

	/// <summary>
	/// Copies only the selected index, through the SelectedIndex setter so it lands in this list's
	/// storage or handle. A source with storage supplies its value only if assigned. A source with
	/// neither storage nor handle is skipped, since it would only report 0.
	/// </summary>
	private void AssignFrom(DVDAudioStreams other)
	{
		if (other == null)
			return;

		if (other.__VCL_TMP_Storage__ != null)
		{
			if (other.__VCL_TMP_Storage__.SelectedIndex.IsAssigned())
				SelectedIndex = other.__VCL_TMP_Storage__.SelectedIndex.Get();
			return;
		}

		if (!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
			return;

		SelectedIndex = other.SelectedIndex;
	}

	private void DisposeStorage()
	{
		// Skips the work if the base class has already marked this object disposed.
		if (m_IsDisposed)
			return;

		if (__VCL_TMP_Storage__ != null)
		{
			IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
			if (disposable != null)
				disposable.Dispose();
		}
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
	{
		if (disposing)
		{
			// The finally block makes sure base disposal runs even if releasing the storage
			// throws.
			try
			{
				DisposeStorage();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
}
