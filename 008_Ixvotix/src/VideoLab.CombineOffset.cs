/*
 * Holds the horizontal and vertical offset of the second image in a combine operation. The values
 * are buffered in a managed object while no native handle is in use, and otherwise read and
 * written as native integer properties. VCL_PopulateStorage and VCL_PopulateFromStorage move the
 * values between the two places. The copy constructors take them from another instance, from
 * whichever place it keeps them. Both getters return the buffered slot whenever a buffer exists.
 */
namespace Ixvotix
{
namespace VideoLab
{
// CLASS DECLARATION
[System.ComponentModel.Description("X,Y offset for the second image for the video combine operations parameters class.")]
[System.ComponentModel.ToolboxItem(false)]
public class CombineOffset : Vcl.VclProperty
{
	/// <summary>
	/// Buffer slots for the two offsets, each able to report whether it was assigned.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<int> Horizontal;
		public Vcl.VclTmpStorage<int> Vertical;
	}

	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage( )
	{
		// True only while the buffer exists.
		bool result = __VCL_TMP_Storage__ != null;
		return result;
	}


	public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
	{
	    // An existing buffer is left untouched, so values already buffered survive.
	    if (__VCL_TMP_Storage__ == null)
	    {
	      __T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
	      // With no handle the new buffer starts with both slots unassigned.
	      if (Get_Own_Handle() != 0)
	      {
	        Storage.Horizontal.Set(Horizontal);
	        Storage.Vertical.Set(Vertical);
	      }
	      __VCL_TMP_Storage__ = Storage;
	    }
	    base.VCL_PopulateStorage(InvalidateHandle);
	}


	public override void VCL_PopulateFromStorage()
	{
	    if ((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
	    {
	      __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
	      // Cleared first so the setters below, seeing a handle and no buffer, write to the native
	      // object rather than into this buffer.
	      __VCL_TMP_Storage__ = null;
	      // Only assigned slots reach native code. A buffer with Horizontal set to -20 and
	      // Vertical never set changes only the native Horizontal.
	      if (Storage.Horizontal.IsAssigned())
	        Horizontal = Storage.Horizontal.Get();
	      if (Storage.Vertical.IsAssigned())
	        Vertical = Storage.Vertical.Get();
	      System.IDisposable disposable = Storage as System.IDisposable;
	      if (disposable != null)
	        disposable.Dispose();
	    }
	    base.VCL_PopulateFromStorage();
	}


	
	// PROPERTIES

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Horizontal(X) offset for the second image in the video combine operations.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor( typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public int Horizontal
	{
		get
		{
			// Whenever a buffer exists its slot is returned, whether or not it was assigned. The
			// native read and the 0 fallback apply only when there is no buffer.
			if (__VCL_TMP_Storage__ != null)
				return __VCL_TMP_Storage__.Horizontal.Get();

			if (Get_Own_Handle() != 0)
				return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Horizontal");

			return 0;
		}
		set
		{
			// The first write without a handle creates the buffer. While the buffer exists, every
			// write stays in it, even with a handle.
			if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if (__VCL_TMP_Storage__ != null)
				__VCL_TMP_Storage__.Horizontal.Set(value);
			else
				Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Horizontal", value);
		}
	}
	
	[System.ComponentModel.Editor( typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Vertical(Y) offset for the second image in the video combine operations.")]
	[System.ComponentModel.Browsable(true)]
	public int Vertical
	{
		get
		{
			// With a handle and no buffer, this reads the native Vertical property; with neither,
			// it returns 0.
			if (__VCL_TMP_Storage__ != null)
				return __VCL_TMP_Storage__.Vertical.Get();

			if (Get_Own_Handle() != 0)
				return Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Vertical");

			return 0;
		}
		set
		{
			if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if (__VCL_TMP_Storage__ != null)
				__VCL_TMP_Storage__.Vertical.Set(value);
			else
				Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Vertical", value);
		}
	}
	

	public override void VCL_DestroyIntStorge( )
	{
	      // Drops buffered offsets without writing them to the native object.
	      if (__VCL_TMP_Storage__ != null)
	      {
	        System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
	        if (disposable != null)
	          disposable.Dispose();
	        __VCL_TMP_Storage__ = null;
	      }
	      base.VCL_DestroyIntStorge();
	}


	public CombineOffset(int handle) : base(handle)
	{
	}

	public CombineOffset(Vcl.IVclContainer container, int handle, CombineOffset other) : base(container, handle, other)
	{
		try
		{
			// The new instance buffers only if its container does.
			if (container.Get_Has_Storage())
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if (other != null)
			{
				// From a buffered source, only assigned slots are copied.
				if (other.__VCL_TMP_Storage__ != null)
				{
					if (other.__VCL_TMP_Storage__.Horizontal.IsAssigned())
						Horizontal = other.__VCL_TMP_Storage__.Horizontal.Get();
					if (other.__VCL_TMP_Storage__.Vertical.IsAssigned())
						Vertical = other.__VCL_TMP_Storage__.Vertical.Get();
				}
				else if (other.Get_Has_Storage() || other.Get_Own_Handle() != 0)
				{
					// An unbuffered source is read through its getters, which return its native
					// values.
					Horizontal = other.Horizontal;
					Vertical = other.Vertical;
				}
			}
		}
		catch
		{
			// The base part is disposed before rethrowing, so a failed construction does not leave
			// it alive.
			base.Dispose(true);
			throw;
		}
	}

	public CombineOffset(Vcl.IVclContainer container, int handle) : base(container, handle)
	{
		try
		{
			if (container.Get_Has_Storage())
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public CombineOffset(Vcl.IVclContainer container, string property_name, CombineOffset other) : base(container, property_name, other)
	{
		try
		{
			if (container.Get_Has_Storage())
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if (other != null)
			{
				if (other.__VCL_TMP_Storage__ != null)
				{
					if (other.__VCL_TMP_Storage__.Horizontal.IsAssigned())
						Horizontal = other.__VCL_TMP_Storage__.Horizontal.Get();
					if (other.__VCL_TMP_Storage__.Vertical.IsAssigned())
						Vertical = other.__VCL_TMP_Storage__.Vertical.Get();
				}
				else if (other.Get_Has_Storage() || other.Get_Own_Handle() != 0)
				{
					Horizontal = other.Horizontal;
					Vertical = other.Vertical;
				}
			}
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public CombineOffset(Vcl.IVclContainer container, string property_name) : base(container, property_name)
	{
		try
		{
			if (container.Get_Has_Storage())
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public CombineOffset(Vcl.IVclContainer container) : base(container)
	{
		try
		{
			if (container.Get_Has_Storage())
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public CombineOffset()
	{
		try
		{
			// A standalone instance always starts with a buffer.
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	private void DisposeStorage()
	{
		// Nothing is done if the instance is already marked disposed.
		if (m_IsDisposed)
			return;

		if (__VCL_TMP_Storage__ != null)
		{
			System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
			if (disposable != null)
				disposable.Dispose();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// The finally block makes base disposal run even if disposing the buffer throws.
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
} // namespace VideoLab
} // namespace Ixvotix
