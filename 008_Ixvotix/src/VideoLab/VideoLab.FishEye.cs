/*
 * Exposes the native TVLFishEye filter as a designer component whose own setting is the lens
 * Curvature, a double. Until a native handle exists, Curvature is kept in a private storage
 * object; after that it is read and written through named native property calls.
 * VCL_PopulateStorage and VCL_PopulateFromStorage move the value between those two places. Every
 * constructor opens or attaches the native object through _VCL_InitializeDefaults, and disposes
 * the base part if that throws.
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
	[ToolboxBitmap( typeof(FishEye) )]
	[ToolboxItem( true )]

	[Description("Applies FishEye effect over the image.")]
	public class FishEye : Ixvotix.VideoLab.CircleRemapFilter
	{
		/// <summary>
		/// While this is non-null it takes priority over the handle in both Curvature accessors.
		/// </summary>
		private FishEye.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool hasStorage = __VCL_TMP_Storage__ != null;
			return hasStorage;
		}
		/// <summary>
		/// The new storage is filled from the live native value first and only then assigned to the
		/// field, because otherwise the Curvature getter would read the still-empty storage.
		/// </summary>
		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
		{
			if(__VCL_TMP_Storage__ == null)
			{
				FishEye.__T_VCL_TMP_STORAGE__ storage = new FishEye.__T_VCL_TMP_STORAGE__();
				if(this.Get_Own_Handle() != 0)
				{
					storage.Curvature.Set(Curvature);
				}
				__VCL_TMP_Storage__ = storage;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}
		public override void VCL_PopulateFromStorage()
		{
			if(this.Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
			{
				FishEye.__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// Clearing the field first makes the Curvature setter write to the native property
				// instead of back into this storage; only a value that was actually set is pushed.
				__VCL_TMP_Storage__ = null;
				if(storage.Curvature.IsAssigned())
				{
					Curvature = storage.Curvature.Get();
				}
				System.IDisposable disposable = storage as System.IDisposable;
				if(disposable != null)
				{
					disposable.Dispose();
				}
			}
			base.VCL_PopulateFromStorage();
		}

		[DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Specifies the curvature of the lens.")]
		[Editor( typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public double Curvature
		{
			get
			{
				double result;
				if(__VCL_TMP_Storage__ != null)
				{
					result = __VCL_TMP_Storage__.Curvature.Get();
				}
				else
				{
					result = this.Get_Own_Handle() != 0 ? Vcl.Native.Access.VCL_GetDoubleProperty( this.Get_VCL_Handle(), "Curvature") : 0.0;
				}
				return result;
			}
			set
			{
				// A value set before a handle exists creates storage on demand and waits there
				// until VCL_PopulateFromStorage pushes it to the native object.
				if(this.Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
				{
					__VCL_TMP_Storage__ = new FishEye.__T_VCL_TMP_STORAGE__();
				}
				if(__VCL_TMP_Storage__ != null)
				{
					__VCL_TMP_Storage__.Curvature.Set(value);
				}
				else
				{
					Vcl.Native.Access.VCL_SetDoubleProperty( this.Get_VCL_Handle(), "Curvature", value);
				}
			}
		}

		[DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[Browsable(false)]
		public override Vcl.VclBinaryData InternalData
		{
			get
			{
				Vcl.VclBinaryData data = this.fBinaryData;
				return data;
			}
			set
			{
				this.fBinaryData = value;
				// Null is stored as it is; only a non-null object is told that this component owns
				// it.
				if(this.fBinaryData != null)
				{
					this.fBinaryData.SetOwner(this);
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
		/// Does nothing while m_InUpdate is raised, as it is inside the constructors that increment
		/// it. Otherwise it opens the native object, then drops the storage unless the call comes
		/// from an add-range path.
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
			Ixvotix.VideoLab.Native.TVLFishEye._LoagVCLLibrary_();
			if(!Opened)
			{
				// Example: m_InUpdate at 1 outside design mode gives flag 0, so OpenVcl is asked
				// with false; at 0, or in design mode, it gets true.
				byte openFlag = this.m_FromDesignMode || this.m_InUpdate == 0 ? (byte)1 : (byte)0;
				base.OpenVcl("TVLFishEye", FormInitSection, openFlag != 0);
			}
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		public FishEye(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002)
			: base(root, FormInitSection, false)
		{
			bool initialized = false;
			try
			{
				// Raising the counter makes the open flag false outside design mode, but this
				// overload passes Opened as true and so skips OpenVcl, running only the library
				// load and the base step.
				this.m_InUpdate ++;
				_VCL_InitializeDefaults(root != null, true);
				this.m_InUpdate --;
				initialized = true;
			}
			finally
			{
				if(!initialized)
				{
					// Runs only when initialization threw, and disposes the base part before the
					// exception leaves the constructor.
					base.Dispose(true);
				}
			}
		}
		public FishEye(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection)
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
		public FishEye([MarshalAs(UnmanagedType.U1)] bool FormInitSection)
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
		public FishEye(System.ComponentModel.IContainer container)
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
		public FishEye(System.ComponentModel.IComponent root)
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
		public FishEye(int x)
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
		public FishEye()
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
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
			{
				// The try/finally makes sure base.Dispose(true) runs even if releasing storage
				// throws.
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
		/// One VclTmpStorage slot per exposed property; IsAssigned tells whether a value was set.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<double> Curvature;
		}
	}
}
