/*
 * Holds three filter settings, two colors and an on/off flag, kept either in a managed temporary
 * storage or in a native object reached through its handle. Each getter prefers an assigned
 * storage slot, then the native integer property, then a fixed default. Each setter writes to
 * storage when it exists, creating it first if there is no handle, and otherwise encodes and
 * writes the native property. VCL_PopulateStorage snapshots native values into a fresh storage,
 * VCL_PopulateFromStorage detaches it and replays its assigned slots onto the native object, and
 * VCL_DestroyIntStorge discards it. The copy constructors carry settings over from another
 * instance slot by slot.
 */
namespace Ixvotix
{
namespace VideoLab
{
	[global::System.ComponentModel.ToolboxItem(false)]
	[global::System.ComponentModel.Description("Threshold properties class.")]
	public class ThresholdValue : global::Vcl.VclProperty
	{
		/// <summary>
		/// Null means reads and writes go to the native object; non-null means writes stay here
		/// until replayed onto the native object.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		/// <summary>
		/// Each slot records whether it was assigned, so an unset setting falls through to the
		/// native value or the default.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public global::Vcl.VclTmpStorage<global::System.Drawing.Color> Threshold =  new global::Vcl.VclTmpStorage<global::System.Drawing.Color>();
			public global::Vcl.VclTmpStorage<global::System.Drawing.Color> Value =  new global::Vcl.VclTmpStorage<global::System.Drawing.Color>();
			public global::Vcl.VclTmpStorage<bool> Enabled =  new global::Vcl.VclTmpStorage<bool>();
		}
		
		/// <summary>
		/// Reports whether this object is buffering; the constructors in this document ask their
		/// container the same question to decide whether to start with storage.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			bool result = __VCL_TMP_Storage__ != null;
			return result;
		}
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			// An existing storage is kept as is, so repeated calls do not overwrite values already
			// buffered.
			if(__VCL_TMP_Storage__ == null)
			{
				var tmp_result = new __T_VCL_TMP_STORAGE__();
				// Without a handle the new storage stays empty and each getter later falls back to
				// its default; with one, all three current native values are copied in.
				if(Get_Own_Handle() != 0)
				{
					global::System.Drawing.Color tmp;
					tmp = Threshold;
					tmp_result.Threshold.Set(tmp);
					tmp = Value;
					tmp_result.Value.Set(tmp);
					tmp_result.Enabled.Set(Enabled);
				}
				__VCL_TMP_Storage__ = tmp_result;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}
		public override void VCL_PopulateFromStorage()
		{
			// Replays only when both a handle and buffered values exist; otherwise the storage is
			// left for a later call.
			if(Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
			{
				var tmp_VCL_TMP_Storage = __VCL_TMP_Storage__;
				// The field is cleared before replaying so that each setter below, seeing a handle
				// and no storage, writes to the native property instead of back into storage.
				__VCL_TMP_Storage__ = null;
				// Only assigned slots are written, so settings never set while buffered keep their
				// native values.
				if(tmp_VCL_TMP_Storage.Threshold.IsAssigned())
				{
					global::System.Drawing.Color tmp;
					tmp = tmp_VCL_TMP_Storage.Threshold.Get();
					Threshold = tmp;
				}
				if(tmp_VCL_TMP_Storage.Value.IsAssigned())
				{
					global::System.Drawing.Color tmp;
					tmp = tmp_VCL_TMP_Storage.Value.Get();
					Value = tmp;
				}
				if(tmp_VCL_TMP_Storage.Enabled.IsAssigned())
					Enabled = tmp_VCL_TMP_Storage.Enabled.Get();
				if(tmp_VCL_TMP_Storage is global::System.IDisposable __temp)
				{
					__temp.Dispose();
				}
			}
			base.VCL_PopulateFromStorage();
		}
		[global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Description("Specifies the threshold level.")]
		[global::System.ComponentModel.DefaultValue(global::System.Drawing.KnownColor.Black)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public global::System.Drawing.Color Threshold
		{
			get
			{
				// Example: with no handle and no storage this returns ARGB 0,0,0; after Threshold
				// is set to red while there is no handle, the storage slot holds red and is
				// returned until the storage is replayed or destroyed.
				if(__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Threshold.IsAssigned())
					return __VCL_TMP_Storage__.Threshold.Get();
				else if(Get_Own_Handle() != 0)
				{
					// The native property holds the color as an integer, decoded by
					// GetFromColorVCL.
					int tmp = global::Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Threshold");
					global::System.Drawing.Color result = global::Vcl.Native.Access.GetFromColorVCL(tmp);
					return result;
				} else
					return global::System.Drawing.Color.FromArgb(0, 0, 0);
			}
			set
			{
				// With neither handle nor storage, storage is created so the value is kept; when
				// storage exists it takes the write even if a handle is present.
				if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
				{
					__VCL_TMP_Storage__.Threshold.Set(value);
				}
				else
				{
					int tmp = global::Vcl.Native.Access.GetVCLColor(value);
					global::Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Threshold", tmp);
				}
			}
		}
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.DefaultValue(global::System.Drawing.KnownColor.Black)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Description("Specifies the threshold value to be used when the threshold level is passed.")]
		public global::System.Drawing.Color Value
		{
			get
			{
				// Same lookup order as Threshold: storage slot, then the native "Value" property,
				// then ARGB 0,0,0.
				if(__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Value.IsAssigned())
					return __VCL_TMP_Storage__.Value.Get();
				else if(Get_Own_Handle() != 0)
				{
					int tmp = global::Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Value");
					global::System.Drawing.Color result = global::Vcl.Native.Access.GetFromColorVCL(tmp);
					return result;
				} else
					return global::System.Drawing.Color.FromArgb(0, 0, 0);
			}
			set
			{
				// Same rule as the Threshold setter: storage is created when there is no handle,
				// and existing storage always takes the write.
				if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
				{
					__VCL_TMP_Storage__.Value.Set(value);
				}
				else
				{
					int tmp = global::Vcl.Native.Access.GetVCLColor(value);
					global::Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Value", tmp);
				}
			}
		}
		[global::System.ComponentModel.DefaultValue(true)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.Description("Enables/Disables the threshold operation.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public bool Enabled 
		{
			get
			{
				// Falls back to true when no slot is assigned and there is no handle, matching the
				// DefaultValue attribute.
				if(__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Enabled.IsAssigned())
					return __VCL_TMP_Storage__.Enabled.Get();
				else if(Get_Own_Handle() != 0)
				{
					int tmp = global::Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Enabled");
					// Any nonzero native integer counts as enabled; the setter writes 1 or 0.
					bool result = tmp != 0;
					return result;
				} else
					return true;
			}
			set
			{
				if(Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(__VCL_TMP_Storage__ != null)
				{
					__VCL_TMP_Storage__.Enabled.Set(value);
				}
				else
				{
					global::Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Enabled", value ? 1 : 0);
				}
			}
		}
		/// <summary>
		/// Drops buffered values without replaying them, so settings made while buffered are lost
		/// unless VCL_PopulateFromStorage ran first.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if(__VCL_TMP_Storage__ != null)
			{
				if(__VCL_TMP_Storage__ is global::System.IDisposable __temp)
				{
					__temp.Dispose();
				}
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// Leaves storage null, so reads and writes use the native property whenever Get_Own_Handle
		/// is nonzero.
		/// </summary>
		public ThresholdValue(int handle) : base(handle)
		{
		}
		public ThresholdValue(global::Vcl.IVclContainer container, int handle, ThresholdValue other) : base(container, handle, other)
		{
			bool ___with__disposing = false;
			try
			{
				// Storage is created only when the container is buffering, so this object buffers
				// exactly when its container does.
				if(container.Get_Has_Storage())
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(other == null)
				{
					___with__disposing = true;
					return;
				}
				// When the source is buffering, only its assigned slots are copied and its native
				// object is not read.
				if(other.__VCL_TMP_Storage__ != null)
				{
					if(other.__VCL_TMP_Storage__.Threshold.IsAssigned())
					{
						global::System.Drawing.Color tmp;
						tmp = other.__VCL_TMP_Storage__.Threshold.Get();
													Threshold = tmp;
					}
					if(other.__VCL_TMP_Storage__.Value.IsAssigned())
					{
						global::System.Drawing.Color tmp;
						tmp = other.__VCL_TMP_Storage__.Value.Get();
													Value = tmp;
					}
					if(other.__VCL_TMP_Storage__.Enabled.IsAssigned())
						Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
					___with__disposing = true;
					return;
				}
				// A source with neither storage nor handle holds only defaults, so nothing is
				// copied.
				if(!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
				{
					___with__disposing = true;
					return;
				}
				// The source's getters read its native properties, and this object's setters store
				// them in its own storage or native object.
				Threshold = other.Threshold;
				Value = other.Value;
				Enabled = other.Enabled;
				___with__disposing = true;
			}
			finally
			{
				// An exception before the flag is set disposes the partly built object through the
				// base.
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		public ThresholdValue(global::Vcl.IVclContainer container, int handle) : base(container, handle)
		{
			bool ___with__disposing = false;
			try
			{
				if(container.Get_Has_Storage())
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					___with__disposing = true;
				} else
				{
					___with__disposing = true;
					return;
				}
			}
			finally
			{
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		/// <summary>
		/// Same copy rules as the handle-based copy constructor; only the base receives a property
		/// name instead of a handle.
		/// </summary>
		public ThresholdValue(global::Vcl.IVclContainer container, string property_name, ThresholdValue other) : base(container, property_name, other)
		{
			bool ___with__disposing = false;
			try
			{
				if(container.Get_Has_Storage())
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				if(other == null)
				{
					___with__disposing = true;
					return;
				}
				if(other.__VCL_TMP_Storage__ != null)
				{
					if(other.__VCL_TMP_Storage__.Threshold.IsAssigned())
					{
						global::System.Drawing.Color tmp;
						tmp = other.__VCL_TMP_Storage__.Threshold.Get();
													Threshold = tmp;
					}
					if(other.__VCL_TMP_Storage__.Value.IsAssigned())
					{
						global::System.Drawing.Color tmp;
						tmp = other.__VCL_TMP_Storage__.Value.Get();
													Value = tmp;
					}
					if(other.__VCL_TMP_Storage__.Enabled.IsAssigned())
						Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
					___with__disposing = true;
					return;
				}
				if(!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
				{
					___with__disposing = true;
					return;
				}
				Threshold = other.Threshold;
				Value = other.Value;
				Enabled = other.Enabled;
				___with__disposing = true;
			}
			finally
			{
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		public ThresholdValue(global::Vcl.IVclContainer container, string property_name) : base(container, property_name)
		{
			bool ___with__disposing = false;
			try
			{
				if(container.Get_Has_Storage())
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					___with__disposing = true;
				} else
				{
					___with__disposing = true;
					return;
				}
			}
			finally
			{
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		public ThresholdValue(global::Vcl.IVclContainer container) : base(container)
		{
			bool ___with__disposing = false;
			try
			{
				if(container.Get_Has_Storage())
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					___with__disposing = true;
				} else
				{
					___with__disposing = true;
					return;
				}
			}
			finally
			{
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		/// <summary>
		/// Always starts with storage, so values set before a handle exists are buffered.
		/// </summary>
		public ThresholdValue()
		{
			bool ___with__disposing = false;
			try
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				___with__disposing = true;
			}
			finally
			{
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		private void DisposeManaged()
		{
			// Returns early once disposed, so the storage is not disposed twice.
			if(m_IsDisposed)
				return;
			if(__VCL_TMP_Storage__ != null)
				if(__VCL_TMP_Storage__ is global::System.IDisposable __temp)
			{
				__temp.Dispose();
			}
		}
		protected override void Dispose(bool disposing)
		{
			// Managed cleanup runs first; the finally block guarantees the base dispose even if it
			// throws.
			if(disposing)
				try
				{ DisposeManaged(); }
				finally{
				base.Dispose(true);
				} // try-finally
			else
				base.Dispose(false);
		}
	}
} // namespace VideoLab
} // namespace Ixvotix
