/*
 * Exposes the rain settings (enabled flag, drop radius range, drop depth range, probability and
 * drop count) as designer-visible properties that are backed either by a native object or by a
 * local buffer of pending values. When the object has no own native handle, the setters write into
 * the buffer. VCL_PopulateFromStorage later replays the assigned buffered values onto the native
 * object once a handle exists. VCL_PopulateStorage takes a snapshot the other way, from native
 * into a new buffer. The constructors decide whether to buffer from the container's
 * Get_Has_Storage, and the copy constructors transfer another instance's buffered or native
 * values.
 */
namespace Ixvotix
{

namespace VideoLab
{

[System.ComponentModel.DescriptionAttribute("Rain properties class.")]
[System.ComponentModel.ToolboxItemAttribute(false)]
public class Rain : Vcl.VclProperty 
{
	/// <summary>
	/// One slot per property; a slot remembers whether it was assigned, so that only values
	/// actually set are replayed or copied.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<System.Boolean> Enabled;
		public Vcl.VclTmpStorage<System.UInt32> MinRadius;
		public Vcl.VclTmpStorage<System.UInt32> MaxRadius;
		public Vcl.VclTmpStorage<System.Single> MinDepth;
		public Vcl.VclTmpStorage<System.Single> MaxDepth;
		public Vcl.VclTmpStorage<System.UInt32> Probability;
		public Vcl.VclTmpStorage<System.UInt32> NumDrops;
	}
	
	/// <summary>
	/// When non-null, property reads and writes go to this buffer first; when null, they go
	/// straight to the native object behind Get_VCL_Handle.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		// Constructors of copies query this on the container and on the source instance to decide
		// whether to buffer.
		bool Result = (__VCL_TMP_Storage__ != null);
		return Result;
	}
	public override void VCL_PopulateStorage ( [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
	{
		// The snapshot is taken once; a second call keeps the existing buffer and any pending
		// values in it.
		if ( __VCL_TMP_Storage__ == null ) 
		{
			__T_VCL_TMP_STORAGE__ T = new __T_VCL_TMP_STORAGE__();
			// With no own handle there is nothing native to read, so the new buffer stays empty
			// and the getters fall back to their defaults.
			if (Get_Own_Handle() != 0) 
			{
				T.Enabled.Set(Enabled); 
				T.MinRadius.Set(MinRadius); 
				T.MaxRadius.Set(MaxRadius); 
				T.MinDepth.Set(MinDepth); 
				T.MaxDepth.Set(MaxDepth); 
				T.Probability.Set(Probability); 
				T.NumDrops.Set(NumDrops); 
			}
			// The field is assigned only after the snapshot, so the getters above read the native
			// values and not the still-empty buffer.
			__VCL_TMP_Storage__ = T;
		}

		base.VCL_PopulateStorage ( InvalidateHandle );
	}
	public override void VCL_PopulateFromStorage()
	{
		// A replay needs both a native handle to write to and a buffer to read from; otherwise
		// only the base step runs.
		if ( (Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ T = __VCL_TMP_Storage__;
			// The field is cleared before the replay so that each setter below finds no buffer and
			// writes to the native handle. If it were left set, the values would just go back into
			// the buffer.
			__VCL_TMP_Storage__ = null;
			// Unassigned slots are skipped, so those properties keep whatever the native object
			// already holds.
			if (T.Enabled.IsAssigned()) Enabled = T.Enabled.Get(); 
			if (T.MinRadius.IsAssigned()) MinRadius = T.MinRadius.Get(); 
			if (T.MaxRadius.IsAssigned()) MaxRadius = T.MaxRadius.Get(); 
			if (T.MinDepth.IsAssigned()) MinDepth = T.MinDepth.Get(); 
			if (T.MaxDepth.IsAssigned()) MaxDepth = T.MaxDepth.Get(); 
			if (T.Probability.IsAssigned()) Probability = T.Probability.Get(); 
			if (T.NumDrops.IsAssigned()) NumDrops = T.NumDrops.Get(); 
			if (T is System.IDisposable)
				((System.IDisposable)(T)).Dispose();
		}
		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.DescriptionAttribute("Enables or disables the rain.")]
	[System.ComponentModel.DefaultValue((System.Boolean)(true))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	public bool Enabled
	{
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			bool T;
			// Reads prefer an assigned buffered value, then the native value, then the default.
			// For example, after setting false with no handle, this returns false from the buffer.
			if ( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Enabled.IsAssigned() ) 
				return __VCL_TMP_Storage__.Enabled.Get();
			if ( Get_Own_Handle() != 0 ) 
			{
				// The native value is an integer; any nonzero value reads as true, so a stored 2
				// also gives true.
				System.Int32 H = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Enabled");
				T = (H !=0) ? true : false;
				return T;
			}
			// The fallback matches the DefaultValue attribute, so the designer treats an
			// unbuffered, handle-less instance as unchanged.
			return true;
		}
		[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			// The first write made without a handle creates the buffer, so later reads and writes
			// on the same instance stay local until a replay.
			if ((Get_Own_Handle() == 0) && ( __VCL_TMP_Storage__ == null ) ) 
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if ( __VCL_TMP_Storage__ != null ) 
			{
				__VCL_TMP_Storage__.Enabled.Set(value); 
				return;
			}
			// Only reached with no buffer, which means a handle is expected; true is sent as 1 and
			// false as 0.
			Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Enabled", (value ==true) ? 1 : 0);
		}
	}
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DescriptionAttribute("Specifies the minimal radius of the generated drops.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(1)]
	public System.UInt32 MinRadius
	{
		get
		{
			System.UInt32 T;
			// If MinRadius is set to 5 without a handle, this returns 5 from the buffer, and
			// VCL_PopulateFromStorage later sends 5 through VCL_SetCardinalProperty.
			if ( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.MinRadius.IsAssigned() ) 
				return __VCL_TMP_Storage__.MinRadius.Get();
			if ( Get_Own_Handle() != 0 ) 
			{
				T = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "MinRadius");
				return T;
			}
			// Same fallback as the DefaultValue attribute of 1.
			return (System.UInt32)(1);
		}
		set
		{
			if ((Get_Own_Handle() == 0) && ( __VCL_TMP_Storage__ == null ) ) 
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if ( __VCL_TMP_Storage__ != null ) 
			{
				__VCL_TMP_Storage__.MinRadius.Set(value); 
				return;
			}
			// Unsigned values go through the cardinal accessor, matching the UInt32 type.
			Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "MinRadius", value);
		}
	}
	[System.ComponentModel.DescriptionAttribute("Specifies the maximal radius of the generated drops.")]
	[System.ComponentModel.DefaultValue(20)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public System.UInt32 MaxRadius
	{
		get
		{
			System.UInt32 T;
			if ( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.MaxRadius.IsAssigned() ) 
				return __VCL_TMP_Storage__.MaxRadius.Get();
			if ( Get_Own_Handle() != 0 ) 
			{
				T = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "MaxRadius");
				return T;
			}
			// Fallback 20, as in the DefaultValue attribute.
			return (System.UInt32)(20);
		}
		set
		{
			if ((Get_Own_Handle() == 0) && ( __VCL_TMP_Storage__ == null ) ) 
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if ( __VCL_TMP_Storage__ != null ) 
			{
				__VCL_TMP_Storage__.MaxRadius.Set(value); 
				return;
			}
			Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "MaxRadius", value);
		}
	}
	[System.ComponentModel.DescriptionAttribute("Specifies the minimal depth of the generated drops.")]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public float MinDepth
	{
		get
		{
			float T;
			if ( __VCL_TMP_Storage__ != null ) 
				return __VCL_TMP_Storage__.MinDepth.Get();
			if ( Get_Own_Handle() != 0 ) 
			{
				T = Vcl.Native.Access.VCL_GetFloatProperty(Get_VCL_Handle(), "MinDepth");
				return T;
			}
			// This property has no DefaultValue attribute; the handle-less fallback is 0.
			return (float)(0F);
		}
		set
		{
			if ((Get_Own_Handle() == 0) && ( __VCL_TMP_Storage__ == null ) ) 
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if ( __VCL_TMP_Storage__ != null ) 
			{
				__VCL_TMP_Storage__.MinDepth.Set(value); 
				return;
			}
			// Float-typed properties use the float accessor pair.
			Vcl.Native.Access.VCL_SetFloatProperty(Get_VCL_Handle(), "MinDepth", value);
		}
	}
	[System.ComponentModel.DescriptionAttribute("Specifies the maximal depth of the generated drops.")]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	public float MaxDepth
	{
		get
		{
			float T;
			if ( __VCL_TMP_Storage__ != null ) 
				return __VCL_TMP_Storage__.MaxDepth.Get();
			if ( Get_Own_Handle() != 0 ) 
			{
				T = Vcl.Native.Access.VCL_GetFloatProperty(Get_VCL_Handle(), "MaxDepth");
				return T;
			}
			// Fallback 0, as for MinDepth.
			return (float)(0F);
		}
		set
		{
			if ((Get_Own_Handle() == 0) && ( __VCL_TMP_Storage__ == null ) ) 
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if ( __VCL_TMP_Storage__ != null ) 
			{
				__VCL_TMP_Storage__.MaxDepth.Set(value); 
				return;
			}
			Vcl.Native.Access.VCL_SetFloatProperty(Get_VCL_Handle(), "MaxDepth", value);
		}
	}
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(2)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.DescriptionAttribute("Specifies the rain probability.")]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public System.UInt32 Probability
	{
		get
		{
			System.UInt32 T;
			if ( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Probability.IsAssigned() ) 
				return __VCL_TMP_Storage__.Probability.Get();
			if ( Get_Own_Handle() != 0 ) 
			{
				T = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "Probability");
				return T;
			}
			// Fallback 2, as in the DefaultValue attribute.
			return (System.UInt32)(2);
		}
		set
		{
			if ((Get_Own_Handle() == 0) && ( __VCL_TMP_Storage__ == null ) ) 
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if ( __VCL_TMP_Storage__ != null ) 
			{
				__VCL_TMP_Storage__.Probability.Set(value); 
				return;
			}
			Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "Probability", value);
		}
	}
	[System.ComponentModel.DescriptionAttribute("Specifies the number of attempts to create drops.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue(1)]
	public System.UInt32 NumDrops
	{
		get
		{
			System.UInt32 T;
			if ( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.NumDrops.IsAssigned() ) 
				return __VCL_TMP_Storage__.NumDrops.Get();
			if ( Get_Own_Handle() != 0 ) 
			{
				T = Vcl.Native.Access.VCL_GetCardinalProperty(Get_VCL_Handle(), "NumDrops");
				return T;
			}
			// Fallback 1, as in the DefaultValue attribute.
			return (System.UInt32)(1);
		}
		set
		{
			if ((Get_Own_Handle() == 0) && ( __VCL_TMP_Storage__ == null ) ) 
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if ( __VCL_TMP_Storage__ != null ) 
			{
				__VCL_TMP_Storage__.NumDrops.Set(value); 
				return;
			}
			Vcl.Native.Access.VCL_SetCardinalProperty(Get_VCL_Handle(), "NumDrops", value);
		}
	}
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Browsable(false)]
	public override Vcl.VclBinaryData InternalData
	{
		get
		{
			Vcl.VclBinaryData T = fBinaryData;
			return T;
		}
		set
		{
			// A non-null value is told that this instance owns it; null is stored without further
			// action.
			fBinaryData = value;
			if ( fBinaryData != null ) 
				fBinaryData.SetOwner ( this );

		}
	}
	public override void VCL_DestroyIntStorge()
	{
		// The buffer is disposed if it supports IDisposable and then dropped. After that, a setter
		// called without a handle starts a fresh, empty buffer.
		if ( __VCL_TMP_Storage__ != null ) 
		{
			if (__VCL_TMP_Storage__ is System.IDisposable)
				((System.IDisposable)(__VCL_TMP_Storage__)).Dispose();
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}

	public Rain(System.Int32 handle) : base ( handle )
	{
	}
	public Rain(Vcl.IVclContainer container, System.Int32 handle, Rain other) : 
		base ( container, handle, other )
	{
		// Stays true until the body completes, so an exception in any step makes the finally block
		// call base.Dispose(true) on the half-built object.
		bool disposing = true;
try{
		// The copy buffers only when its container does, so the property writes below go to this
		// buffer or to the native handle accordingly.
		if ( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if ( other == null ) 
		{
disposing = false;
			return;
		}
		if ( other.__VCL_TMP_Storage__ != null ) 
		{
			// From a buffered source, only the assigned slots are transferred; unassigned
			// properties keep this instance's defaults or native values.
			if (other.__VCL_TMP_Storage__.Enabled.IsAssigned()) Enabled = other.__VCL_TMP_Storage__.Enabled.Get(); 
			if (other.__VCL_TMP_Storage__.MinRadius.IsAssigned()) MinRadius = other.__VCL_TMP_Storage__.MinRadius.Get(); 
			if (other.__VCL_TMP_Storage__.MaxRadius.IsAssigned()) MaxRadius = other.__VCL_TMP_Storage__.MaxRadius.Get(); 
			if (other.__VCL_TMP_Storage__.MinDepth.IsAssigned()) MinDepth = other.__VCL_TMP_Storage__.MinDepth.Get(); 
			if (other.__VCL_TMP_Storage__.MaxDepth.IsAssigned()) MaxDepth = other.__VCL_TMP_Storage__.MaxDepth.Get(); 
			if (other.__VCL_TMP_Storage__.Probability.IsAssigned()) Probability = other.__VCL_TMP_Storage__.Probability.Get(); 
			if (other.__VCL_TMP_Storage__.NumDrops.IsAssigned()) NumDrops = other.__VCL_TMP_Storage__.NumDrops.Get(); 
		}
		else if ( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
		{
			// An unbuffered source is read through its getters, so each value comes from its
			// native object or from its defaults.
			Enabled = other.Enabled; 
			MinRadius = other.MinRadius; 
			MaxRadius = other.MaxRadius; 
			MinDepth = other.MinDepth; 
			MaxDepth = other.MaxDepth; 
			Probability = other.Probability; 
			NumDrops = other.NumDrops; 
		}
		// Assigning through the property makes this instance the owner of the data when the data
		// is non-null.
		InternalData = other.InternalData;
disposing = false;
}
finally{	if (disposing) base.Dispose ( true );}
	}
	public Rain(Vcl.IVclContainer container, System.Int32 handle) : 
		base ( container, handle )
	{
		bool disposing = true;
try{
		// Without container buffering, the instance starts with no buffer and goes straight to its
		// handle.
		if ( !container.Get_Has_Storage() ) 
		{
disposing = false;
			return;
		}
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
disposing = false;
}
finally{	if (disposing) base.Dispose ( true );}
	}
	public Rain(Vcl.IVclContainer container, string property_name, Rain other) : 
		base ( container, property_name, other )
	{
		bool disposing = true;
try{
		// Same sequence as the handle-based copy constructor, with the native object named by
		// property_name.
		if ( container.Get_Has_Storage() )
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		if ( other == null ) 
		{
disposing = false;
			return;
		}
		if ( other.__VCL_TMP_Storage__ != null ) 
		{
			if (other.__VCL_TMP_Storage__.Enabled.IsAssigned()) Enabled = other.__VCL_TMP_Storage__.Enabled.Get(); 
			if (other.__VCL_TMP_Storage__.MinRadius.IsAssigned()) MinRadius = other.__VCL_TMP_Storage__.MinRadius.Get(); 
			if (other.__VCL_TMP_Storage__.MaxRadius.IsAssigned()) MaxRadius = other.__VCL_TMP_Storage__.MaxRadius.Get(); 
			if (other.__VCL_TMP_Storage__.MinDepth.IsAssigned()) MinDepth = other.__VCL_TMP_Storage__.MinDepth.Get(); 
			if (other.__VCL_TMP_Storage__.MaxDepth.IsAssigned()) MaxDepth = other.__VCL_TMP_Storage__.MaxDepth.Get(); 
			if (other.__VCL_TMP_Storage__.Probability.IsAssigned()) Probability = other.__VCL_TMP_Storage__.Probability.Get(); 
			if (other.__VCL_TMP_Storage__.NumDrops.IsAssigned()) NumDrops = other.__VCL_TMP_Storage__.NumDrops.Get(); 
		}
		else if ( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ) )
		{
			Enabled = other.Enabled; 
			MinRadius = other.MinRadius; 
			MaxRadius = other.MaxRadius; 
			MinDepth = other.MinDepth; 
			MaxDepth = other.MaxDepth; 
			Probability = other.Probability; 
			NumDrops = other.NumDrops; 
		}
		InternalData = other.InternalData;
disposing = false;
}
finally{	if (disposing) base.Dispose ( true );}
	}
	public Rain(Vcl.IVclContainer container, string property_name) : 
		base ( container, property_name )
	{
		bool disposing = true;
try{
		if ( !container.Get_Has_Storage() ) 
		{
disposing = false;
			return;
		}
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
disposing = false;
}
finally{	if (disposing) base.Dispose ( true );}
	}
	public Rain(Vcl.IVclContainer container) : 
		base ( container )
	{
		bool disposing = true;
try{
		// Buffering here depends only on the container.
		if ( !container.Get_Has_Storage() ) 
		{
disposing = false;
			return;
		}
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
disposing = false;
}
finally{	if (disposing) base.Dispose ( true );}
	}
	public Rain()
	{
		bool disposing = true;
try{
		// With no container or handle given, the instance always starts buffered, so every
		// property write stays local.
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
disposing = false;
}
finally{	if (disposing) base.Dispose ( true );}
	}
	private void ReleaseStorage()
	{
		// Skips work on an already disposed object. The field is not cleared here;
		// VCL_DestroyIntStorge is the method that nulls it.
		if ( m_IsDisposed ) return;
		if ( __VCL_TMP_Storage__ != null ) 
		{
			if (__VCL_TMP_Storage__ is System.IDisposable)
				((System.IDisposable)(__VCL_TMP_Storage__)).Dispose();
		}
	}
	protected override void Dispose ([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		try
		{
			// The buffer is released only on explicit disposal. The finally block makes sure the
			// base cleanup runs even if the release throws.
			if ( disposing ) ReleaseStorage();
		}
		finally
		{
			base.Dispose ( disposing );
		}
	}

};

} // namespace VideoLab
} // namespace Ixvotix
