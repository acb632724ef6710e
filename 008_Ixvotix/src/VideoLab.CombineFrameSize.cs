/*
 * Holds the output frame width, height and size mode of a combine component, either in a managed
 * buffer or in the native object behind the handle. With no own handle, the setters create the
 * buffer and record values there. Once a handle exists and the buffer is gone, getters and setters
 * go straight to native properties. VCL_PopulateStorage copies native values into a new buffer,
 * and VCL_PopulateFromStorage writes assigned buffered values back to native and drops the buffer.
 * When neither place has a value, the getters return 240, 180 and mode 1.
 */
namespace Ixvotix
{
namespace VideoLab
{
// CLASS DECLARATION
[System.ComponentModel.Description("Size of the output frame for the TVLCombine component parameters class.")]
[System.ComponentModel.ToolboxItem(false)]
public partial class CombineFrameSize : Vcl.VclProperty
{
	/// <summary>
	/// Buffer for values set while no native handle is in use. Each slot records whether it was
	/// assigned, so an unset slot falls back to the native or default value.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<uint> Width;
		public Vcl.VclTmpStorage<uint> Height;
		public Vcl.VclTmpStorage<CombineSizeMode> SizeMode;
	}

	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage( )
	{
		// True only while the buffer exists; the copy constructors ask the source instance this to
		// decide how to copy from it.
		bool result = __VCL_TMP_Storage__ != null;
		return result;
	}


	public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
	{
	    // An existing buffer is kept as it is, so values already buffered are not overwritten by
	    // native ones.
	    if (__VCL_TMP_Storage__ == null)
	    {
	      __T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();
	      // Without a handle there are no native values to read, so the new buffer starts with
	      // every slot unassigned.
	      if (Get_Own_Handle() != 0)
	      {
	        Storage.Width.Set(Width);
	        Storage.Height.Set(Height);
	        Storage.SizeMode.Set(SizeMode);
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
	      // The field is cleared before the assignments below so that the setters, seeing a handle
	      // and no buffer, write to the native object instead of back into this buffer.
	      __VCL_TMP_Storage__ = null;
	      // Only assigned slots are written. For example, a buffer in which only Height was set to
	      // 360 changes the native Height and leaves the native Width and SizeMode as they were.
	      if (Storage.Width.IsAssigned())
	        Width = Storage.Width.Get();
	      if (Storage.Height.IsAssigned())
	        Height = Storage.Height.Get();
	      if (Storage.SizeMode.IsAssigned())
	        SizeMode = Storage.SizeMode.Get();
	      System.IDisposable disposable = Storage as System.IDisposable;
	      if (disposable != null)
	        disposable.Dispose();
	    }
	    base.VCL_PopulateFromStorage();
	}


	
	// PROPERTIES

	[System.ComponentModel.DefaultValue(240)]
	[System.ComponentModel.Description("Width for the output frame.")]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor( typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	public uint Width
	{
		get
		{
			// Lookup order is the buffered value, then the native property, then the declared
			// default. With no handle and a buffer where Width was never set, the result is 240.
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Width.IsAssigned())
				return __VCL_TMP_Storage__.Width.Get();

			if (Get_Own_Handle() != 0)
				return Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Width");

			return 240u;
		}
		set
		{
			// Without a handle, the first write creates the buffer. While a buffer exists, writes
			// land in it even if a handle is present, and reach native code only through
			// VCL_PopulateFromStorage.
			if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if (__VCL_TMP_Storage__ != null)
				__VCL_TMP_Storage__.Width.Set(value);
			else
				Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "Width", value);
		}
	}
	
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(180)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor( typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Height for the output frame.")]
	public uint Height
	{
		get
		{
			// Same order as Width; with neither a buffer slot nor a handle, the result is 180.
			if (__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Height.IsAssigned())
				return __VCL_TMP_Storage__.Height.Get();

			if (Get_Own_Handle() != 0)
				return Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Height");

			return 180u;
		}
		set
		{
			if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if (__VCL_TMP_Storage__ != null)
				__VCL_TMP_Storage__.Height.Set(value);
			else
				Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "Height", value);
		}
	}
	
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DefaultValue((CombineSizeMode)(1))]
	[System.ComponentModel.Editor( typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("The way the size of the output frame will be calculated when the streaming starts.")]
	public CombineSizeMode SizeMode
	{
		get
		{
			if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.SizeMode.IsAssigned() )
				return __VCL_TMP_Storage__.SizeMode.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLCombineFrameSize.GetSizeMode( Get_Own_Handle() );

			return (CombineSizeMode)(1);
		}
		set
		{
			if (Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if (__VCL_TMP_Storage__ != null)
				__VCL_TMP_Storage__.SizeMode.Set(value);
			else
				Ixvotix.VideoLab.Native.TVLCombineFrameSize.SetSizeMode(Get_Own_Handle(), value);
		}
	}
	
	public override void VCL_DestroyIntStorge()
	{
		// Buffered values are discarded here, not written back to the native object.
		if (__VCL_TMP_Storage__ != null)
		{
			System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
			if (disposable != null)
				disposable.Dispose();
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}

	public CombineFrameSize(int handle) : base(handle)
	{
	}

	public CombineFrameSize(Vcl.IVclContainer container, int handle, CombineFrameSize other) : base(container, handle, other)
	{
		try
		{
			// The new instance buffers only when its container does; otherwise the setters below
			// write to native.
			if (container.Get_Has_Storage())
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if (other != null)
			{
				// From a buffered source, only assigned slots are copied, so unset ones keep this
				// instance's defaults.
				if (other.__VCL_TMP_Storage__ != null)
				{
					if (other.__VCL_TMP_Storage__.Width.IsAssigned())
						Width = other.__VCL_TMP_Storage__.Width.Get();
					if (other.__VCL_TMP_Storage__.Height.IsAssigned())
						Height = other.__VCL_TMP_Storage__.Height.Get();
					if (other.__VCL_TMP_Storage__.SizeMode.IsAssigned())
						SizeMode = other.__VCL_TMP_Storage__.SizeMode.Get();
				}
				else if (other.Get_Has_Storage() || other.Get_Own_Handle() != 0)
				{
					// A source without a buffer is copied through its getters, which read its
					// native values; a source with neither a buffer nor a handle copies nothing.
					Width = other.Width;
					Height = other.Height;
					SizeMode = other.SizeMode;
				}
			}
		}
		catch
		{
			// On failure, the base part is disposed before rethrowing so a partly built instance
			// does not keep it alive.
			base.Dispose(true);
			throw;
		}
	}

	public CombineFrameSize(Vcl.IVclContainer container, int handle) : base(container, handle)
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

	public CombineFrameSize(Vcl.IVclContainer container, string property_name, CombineFrameSize other) : base(container, property_name, other)
	{
		try
		{
			if (container.Get_Has_Storage())
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if (other != null)
			{
				if (other.__VCL_TMP_Storage__ != null)
				{
					if (other.__VCL_TMP_Storage__.Width.IsAssigned())
						Width = other.__VCL_TMP_Storage__.Width.Get();
					if (other.__VCL_TMP_Storage__.Height.IsAssigned())
						Height = other.__VCL_TMP_Storage__.Height.Get();
					if (other.__VCL_TMP_Storage__.SizeMode.IsAssigned())
						SizeMode = other.__VCL_TMP_Storage__.SizeMode.Get();
				}
				else if (other.Get_Has_Storage() || other.Get_Own_Handle() != 0)
				{
					Width = other.Width;
					Height = other.Height;
					SizeMode = other.SizeMode;
				}
			}
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public CombineFrameSize(Vcl.IVclContainer container, string property_name) : base(container, property_name)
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

	public CombineFrameSize(Vcl.IVclContainer container) : base(container)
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

	public CombineFrameSize()
	{
		try
		{
			// With no container to ask, a standalone instance always starts buffered.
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
		// Skipped when the instance is already marked disposed.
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
			// The base is disposed in the finally block so its cleanup still runs if disposing the
			// buffer throws; the finalizer path does not touch the buffer.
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
