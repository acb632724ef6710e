/*
 * Exposes the native TVLFrameChange filter as a designer component with one setting,
 * FrameChangeOperation, an enum passed to the native side as an integer. Before a native handle
 * exists the value is held in a private storage object; after that it is read and written through
 * the named native property. VCL_PopulateStorage and VCL_PopulateFromStorage move the value
 * between the two around handle changes. The constructors open the native object through
 * _VCL_InitializeDefaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Design;
using Vcl;
using Ixvotix.VideoLab.Native;

namespace Ixvotix.VideoLab
{
	[TypeConverter( typeof(Vcl.VCLCopmonentConverter))]
	[Designer( typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner) )]
	[ToolboxBitmap( typeof(FrameChange) )]
	[ToolboxItem( true )]

	[Description("Combines two sequential frames.")]
	public class FrameChange : Ixvotix.VideoLab.CommonFilter
	{
		/// <summary>
		/// Set by the property setter or VCL_PopulateStorage, and cleared by
		/// VCL_PopulateFromStorage or VCL_DestroyIntStorge.
		/// </summary>
		private FrameChange.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool hasStorage = __VCL_TMP_Storage__ != null;
			return hasStorage;
		}
		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
		{
			if(__VCL_TMP_Storage__ == null)
			{
				// The native value is copied while the field is still null, so the getter reads
				// the handle and not this empty storage.
				FrameChange.__T_VCL_TMP_STORAGE__ storage = new FrameChange.__T_VCL_TMP_STORAGE__();
				if(this.Get_Own_Handle() != 0)
				{
					storage.FrameChangeOperation.Set(this.FrameChangeOperation);
				}
				__VCL_TMP_Storage__ = storage;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}
		public override void VCL_PopulateFromStorage()
		{
			if(this.Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
			{
				FrameChange.__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// Nulling the field first routes the setter below to the native property instead
				// of back into storage.
				__VCL_TMP_Storage__ = null;
				if(storage.FrameChangeOperation.IsAssigned())
				{
					this.FrameChangeOperation = storage.FrameChangeOperation.Get();
				}
				System.IDisposable disposable = storage as System.IDisposable;
				if(disposable != null)
				{
					disposable.Dispose();
				}
			}
			base.VCL_PopulateFromStorage();
		}

		/// <summary>
		/// The designer treats AbsDiff as the default and skips serializing it.
		/// </summary>
		[DefaultValue(FrameChangeOperation.AbsDiff)]
		[DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The operation to be performed between the new and the old video frame.")]
		[Editor( typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public FrameChangeOperation FrameChangeOperation
		{
			get
			{
				// Storage that is present but unset does not answer here; with a handle, the
				// native value is read instead.
				if(__VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.FrameChangeOperation.IsAssigned())
					return __VCL_TMP_Storage__.FrameChangeOperation.Get();

				if(this.Get_Own_Handle() != 0)
					return (FrameChangeOperation)Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "FrameChangeOperation" );

				// Example: with no storage and no handle this returns AbsDiff, matching the
				// DefaultValue; storage that exists but is unset, with no handle, also gives
				// AbsDiff.
				return FrameChangeOperation.AbsDiff;
			}
			// Without a handle the value goes to storage, otherwise it is sent as an int to the
			// native property.
			set
			{
				// Storage is created here on the first set made without a handle, and later sets
				// reuse it.
				if(this.Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
				{
					__VCL_TMP_Storage__ = new FrameChange.__T_VCL_TMP_STORAGE__();
				}
				if(__VCL_TMP_Storage__ != null)
				{
					__VCL_TMP_Storage__.FrameChangeOperation.Set(value);
				}
				else
				{
					Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "FrameChangeOperation", (int)(value));
				}
			}
		}

		public override void VCL_DestroyIntStorge()
		{
			if(__VCL_TMP_Storage__ != null)
			{
				System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if(disposable != null)
				{
					disposable.Dispose();
				}
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// Inactive while a constructor holds m_InUpdate raised. Otherwise it opens the native
		/// object and, outside add-range calls, discards the storage through VCL_DestroyIntStorge.
		/// </summary>
		public override void MakeVCLInstance([MarshalAs(UnmanagedType.U1)] bool FromAddRange)
		{
			if(this.m_InUpdate == 0)
			{
				_VCL_InitializeDefaults(false, false);
				if(!FromAddRange)
				{
					VCL_DestroyIntStorge();
				}
			}
		}
		protected void _VCL_InitializeDefaults([MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened)
		{
			Ixvotix.VideoLab.Native.TVLFrameChange._LoagVCLLibrary_();
			if(!Opened)
			{
				// Open flag example: design mode with m_InUpdate at 1 still gives 1, while outside
				// design mode the flag is 1 only when m_InUpdate is 0.
				byte openFlag = this.m_FromDesignMode || this.m_InUpdate == 0 ? (byte)1 : (byte)0;
				base.OpenVcl("TVLFrameChange", FormInitSection, openFlag != 0);
			}
			// The base step runs whether or not this class opened the native object.
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		public FrameChange(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002)
			: base(root, FormInitSection, false)
		{
			bool initialized = false;
			try
			{
				// This overload passes Opened as true, so OpenVcl is skipped and only the library
				// load and base initialization run.
				this.m_InUpdate ++;
				_VCL_InitializeDefaults(root != null, true);
				this.m_InUpdate --;
				initialized = true;
			}
			finally
			{
				// Only a failed initialization reaches here, and the base part is disposed before
				// the exception propagates.
				if(!initialized)
				{
					base.Dispose(true);
				}
			}
		}
		public FrameChange(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection)
			: base(root, FormInitSection, false)
		{
			bool initialized = false;
			try
			{
				this.m_InUpdate ++;
				_VCL_InitializeDefaults(root != null, false);
				this.m_InUpdate --;
				initialized = true;
			}
			finally
			{
				if(!initialized)
				{
					base.Dispose(true);
				}
			}
		}
		public FrameChange([MarshalAs(UnmanagedType.U1)] bool FormInitSection)
			: base(FormInitSection)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection, false);
				initialized = true;
			}
			finally
			{
				if(!initialized)
				{
					base.Dispose(true);
				}
			}
		}
		public FrameChange(System.ComponentModel.IContainer container)
			: base(container)
		{
			bool initialized = false;
			try
			{
				this.m_InUpdate ++;
				_VCL_InitializeDefaults(container != null, false);
				this.m_InUpdate --;
				initialized = true;
			}
			finally
			{
				if(!initialized)
				{
					base.Dispose(true);
				}
			}
		}
		public FrameChange(System.ComponentModel.IComponent root)
			: base(root)
		{
			bool initialized = false;
			try
			{
				this.m_InUpdate ++;
				_VCL_InitializeDefaults(root != null, false);
				this.m_InUpdate --;
				initialized = true;
			}
			finally
			{
				if(!initialized)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Like the three-argument constructor, this one skips OpenVcl, but it goes through
		/// base(100) and raises no counter.
		/// </summary>
		public FrameChange(int x)
			: base(100)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(false, true);
				initialized = true;
			}
			finally
			{
				if(!initialized)
				{
					base.Dispose(true);
				}
			}
		}
		public FrameChange()
			: base(100)
		{
			bool initialized = false;
			try
			{
				_VCL_InitializeDefaults(false, false);
				initialized = true;
			}
			finally
			{
				if(!initialized)
				{
					base.Dispose(true);
				}
			}
		}
		private void ReleaseStorage()
		{
			if(this.m_IsDisposed)
			{
				return ;
			}
			if(__VCL_TMP_Storage__ != null)
			{
				System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
				if(disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		/// <summary>
		/// Releasing storage sits in a try so base.Dispose(true) runs even if that throws; with
		/// disposing false only the base is called.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				try
				{
					ReleaseStorage();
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
		/// <summary>
		/// IsAssigned on this slot lets the getter and VCL_PopulateFromStorage tell a set value
		/// from an empty one.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<Ixvotix.VideoLab.FrameChangeOperation> FrameChangeOperation;
		}
	}
}
