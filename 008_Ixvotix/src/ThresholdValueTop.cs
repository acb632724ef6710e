/*
 * Specializes the threshold settings for the top level, keeping a second storage of its own with a
 * single Threshold slot and its own Threshold property whose fallback is gray instead of black.
 * Each constructor first runs the matching ThresholdValue constructor, which may buffer or copy
 * all three inherited settings, and then applies the same storage and copy rules to its own slot.
 * The storage overrides handle this class's slot before delegating to the base, so populating,
 * replaying and discarding cover both storages.
 */
using System;

namespace Ixvotix
{
namespace VideoLab
{
	[global::System.ComponentModel.Description("Top threshold value and level settings class.")]
	[global::System.ComponentModel.ToolboxItem(false)]
	public class ThresholdValueTop : ThresholdValue
	{
		/// <summary>
		/// Separate from the base class's storage field of the same name; it buffers only the
		/// Threshold declared here, while Value and Enabled stay in the base storage.
		/// </summary>
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
		private class __T_VCL_TMP_STORAGE__
		{
			public global::Vcl.VclTmpStorage<global::System.Drawing.Color> Threshold =  new global::Vcl.VclTmpStorage<global::System.Drawing.Color>();

		}
		
		/// <summary>
		/// Overrides the base answer, so only this class's storage decides the result, including
		/// where base constructors call it on a source object.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			bool result = __VCL_TMP_Storage__ != null;
			return result;
		}
		public override void VCL_PopulateStorage(bool InvalidateHandle)
		{
			// Snapshots only this class's Threshold; the base call afterwards snapshots the
			// inherited settings into the base storage.
			if(__VCL_TMP_Storage__ == null)
			{
				var tmp_result = new __T_VCL_TMP_STORAGE__();
				if(Get_Own_Handle() != 0)
				{
					global::System.Drawing.Color tmp;
					tmp = Threshold;
					tmp_result.Threshold.Set(tmp);

				}
				__VCL_TMP_Storage__ = tmp_result;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}
		public override void VCL_PopulateFromStorage()
		{
			if(Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
			{
				var tmp_VCL_TMP_Storage = __VCL_TMP_Storage__;
				// Cleared before the replay so the Threshold setter sees no storage and, with a
				// handle present, writes to the native property.
				__VCL_TMP_Storage__ = null;
				if(tmp_VCL_TMP_Storage.Threshold.IsAssigned())
				{
					global::System.Drawing.Color tmp;
					tmp = tmp_VCL_TMP_Storage.Threshold.Get();
					Threshold = tmp;
				}
				if(tmp_VCL_TMP_Storage is global::System.IDisposable __temp)
				{
					__temp.Dispose();
				}
			}
			// The base replays its own storage afterwards; if its Threshold slot is assigned, it
			// writes the same native "Threshold" property after this one.
			base.VCL_PopulateFromStorage();
		}
		/// <summary>
		/// Through a ThresholdValueTop reference this property hides the base Threshold; code
		/// holding a ThresholdValue reference reaches the base property and its storage slot
		/// instead.
		/// </summary>
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.DefaultValue(global::System.Drawing.KnownColor.Gray)]
		public global::System.Drawing.Color Threshold
		{
			get
			{
				// Lookup order matches the base: own storage slot, then native "Threshold", then
				// Color.Gray, which agrees with the DefaultValue attribute.
				if(__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Threshold.IsAssigned())
					return __VCL_TMP_Storage__.Threshold.Get();
				else if(Get_Own_Handle() != 0)
				{
					int tmp = global::Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Threshold");
					global::System.Drawing.Color result = global::Vcl.Native.Access.GetFromColorVCL(tmp);
					return result;
				} else
					return global::System.Drawing.Color.Gray;
			}
			set
			{
				// Creates this class's storage when there is no handle; existing storage takes the
				// write even if a handle exists.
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
		/// <summary>
		/// Discards this class's slot and then the base storage, with no replay to the native
		/// object.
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
		/// Leaves this class's storage null, like the matching base constructor.
		/// </summary>
		public ThresholdValueTop(int handle) : base(handle)
		{
		}
		/// <summary>
		/// The base constructor has already copied the inherited settings from other; this body
		/// copies Threshold again into this class's storage or native property.
		/// </summary>
		public ThresholdValueTop(global::Vcl.IVclContainer container, int handle, ThresholdValueTop other) : base(container, handle, other)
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
				// Reads other's storage field declared in this class, so only a Threshold buffered
				// through a ThresholdValueTop reference is copied here.
				if(other.__VCL_TMP_Storage__ != null)
				{
					if(other.__VCL_TMP_Storage__.Threshold.IsAssigned())
					{
						global::System.Drawing.Color tmp;
						tmp = other.__VCL_TMP_Storage__.Threshold.Get();
													Threshold = tmp;
					}
					___with__disposing = true;
					return;
				}
				// Storage is known to be null here, so this reduces to other having no handle; its
				// Threshold would then be only the gray default, and nothing is copied.
				if(!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
				{
					___with__disposing = true;
					return;
				}
				// Reads other's native "Threshold" through its getter.
				Threshold = other.Threshold;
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
		public ThresholdValueTop(global::Vcl.IVclContainer container, int handle) : base(container, handle)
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
		/// Same copy rules as the handle-based copy constructor above.
		/// </summary>
		public ThresholdValueTop(global::Vcl.IVclContainer container, string property_name, ThresholdValueTop other) : base(container, property_name, other)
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
					___with__disposing = true;
					return;
				}
				if(!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
				{
					___with__disposing = true;
					return;
				}
				Threshold = other.Threshold;
				___with__disposing = true;
			}
			finally
			{
				if(!___with__disposing)
					base.Dispose(true);
			} // try-finally
		}
		public ThresholdValueTop(global::Vcl.IVclContainer container, string property_name) : base(container, property_name)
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
		public ThresholdValueTop(global::Vcl.IVclContainer container) : base(container)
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
		/// Always starts with its own storage; the base parameterless constructor has likewise
		/// created the base storage.
		/// </summary>
		public ThresholdValueTop()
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
			// Skipped once disposed, so this class's storage is not disposed twice.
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
			// This class's storage is handled first; the finally block ensures the base dispose,
			// which handles the inherited storage, still runs.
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
