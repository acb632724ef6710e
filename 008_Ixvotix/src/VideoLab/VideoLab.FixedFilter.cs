/*
 * Exposes the native TVLFixedFilter as a designer component with two enum settings, MaskSize and
 * FilterType, which are carried to the native side as integers. Before a native handle exists both
 * values sit in a private storage object, and after that the accessors talk to named native
 * properties. VCL_PopulateStorage copies the native values into storage, and
 * VCL_PopulateFromStorage writes the assigned ones back. The constructors open the native object
 * through _VCL_InitializeDefaults and dispose the base part on failure.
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
	[ToolboxBitmap( typeof(FixedFilter) )]
	[ToolboxItem( true )]

	[Description("Performs predefined filter operation over the image.")]
	public class FixedFilter : Ixvotix.VideoLab.CommonROIFilter
	{
		/// <summary>
		/// Holds pending MaskSize and FilterType values; when it is non-null the accessors use it
		/// even if a handle exists.
		/// </summary>
		private FixedFilter.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool hasStorage = __VCL_TMP_Storage__ != null;
			return hasStorage;
		}
		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
		{
			// Storage is built only when it is missing; an existing one is kept with whatever
			// values it already holds.
			if(__VCL_TMP_Storage__ == null)
			{
				FixedFilter.__T_VCL_TMP_STORAGE__ storage = new FixedFilter.__T_VCL_TMP_STORAGE__();
				// Both values are read through the getters while the field is still null, so they
				// come from the native properties rather than the new storage.
				if(this.Get_Own_Handle() != 0)
				{
					storage.MaskSize.Set(this.MaskSize);
					storage.FilterType.Set(FilterType);
				}
				__VCL_TMP_Storage__ = storage;
			}
			base.VCL_PopulateStorage(InvalidateHandle);
		}
		public override void VCL_PopulateFromStorage()
		{
			if(this.Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
			{
				FixedFilter.__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// The field is nulled before the setters run so that they reach the native
				// properties. MaskSize is applied before FilterType, and each only if its slot was
				// set.
				__VCL_TMP_Storage__ = null;
				if(storage.MaskSize.IsAssigned())
				{
					this.MaskSize = storage.MaskSize.Get();
				}
				if(storage.FilterType.IsAssigned())
				{
					FilterType = storage.FilterType.Get();
				}
				System.IDisposable disposable = storage as System.IDisposable;
				if(disposable != null)
				{
					disposable.Dispose();
				}
			}
			base.VCL_PopulateFromStorage();
		}

		[DefaultValue(default(FixedMaskSize))]
		[DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("Size of the mask.")]
		[Editor( typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public FixedMaskSize MaskSize
		{
			get
			{
				// Storage wins whenever it is present. With no storage and no handle, the enum's
				// default, the member whose number is zero, is returned.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.MaskSize.Get();

				if( Get_Own_Handle() != 0 )
					return (FixedMaskSize)Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "MaskSize" );

				return default(FixedMaskSize);
			}
			// Without a handle the value goes to storage, with a handle it is sent as an integer
			// to the native "MaskSize" property.
			set
			{
				if(this.Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
				{
					__VCL_TMP_Storage__ = new FixedFilter.__T_VCL_TMP_STORAGE__();
				}
				if(__VCL_TMP_Storage__ != null)
				{
					__VCL_TMP_Storage__.MaskSize.Set(value);
				}
				else
				{
					Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "MaskSize", (int)(value));
				}
			}
		}

		/// <summary>
		/// The designer default is the zero value of FixedFilterType, which is also what the getter
		/// returns when there is neither storage nor handle.
		/// </summary>
		[DefaultValue(default(FixedFilterType))]
		[DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description("The filter type.")]
		[Editor( typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public FixedFilterType FilterType
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.FilterType.Get();

				if( Get_Own_Handle() != 0 )
					return (FixedFilterType)Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "FilterType" );

				return default(FixedFilterType);
			}
			set
			{
				// A value set before the handle exists creates storage on demand and is held there
				// until VCL_PopulateFromStorage sends it as an integer.
				if(this.Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null)
				{
					__VCL_TMP_Storage__ = new FixedFilter.__T_VCL_TMP_STORAGE__();
				}
				if(__VCL_TMP_Storage__ != null)
				{
					__VCL_TMP_Storage__.FilterType.Set(value);
				}
				else
				{
					Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "FilterType", (int)(value));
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
		/// Skipped while a constructor keeps m_InUpdate raised. Otherwise the native object is
		/// opened and, unless the call comes from an add-range path, the storage is dropped.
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
			Ixvotix.VideoLab.Native.TVLFixedFilter._LoagVCLLibrary_();
			if(!Opened)
			{
				// The flag is 1 in design mode or when m_InUpdate is 0. For example, inside the
				// IContainer constructor outside design mode the counter is 1, so OpenVcl gets
				// false.
				byte openFlag = this.m_FromDesignMode || this.m_InUpdate == 0 ? (byte)1 : (byte)0;
				base.OpenVcl("TVLFixedFilter", FormInitSection, openFlag != 0);
			}
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		public FixedFilter(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002)
			: base(root, FormInitSection, false)
		{
			bool initialized = false;
			try
			{
				// This overload passes Opened as true, so only the library load and the base
				// initialization run, with the counter raised.
				this.m_InUpdate ++;
				_VCL_InitializeDefaults(root != null, true);
				this.m_InUpdate --;
				initialized = true;
			}
			finally
			{
				// Reached only when initialization threw; the base part is disposed before the
				// exception propagates.
				if(!initialized)
				{
					base.Dispose(true);
				}
			}
		}
		public FixedFilter(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection)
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
		public FixedFilter([MarshalAs(UnmanagedType.U1)] bool FormInitSection)
			: base(FormInitSection)
		{
			bool initialized = false;
			try
			{
				// No counter is raised here, so the open flag is true whenever m_InUpdate is still
				// zero.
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
		public FixedFilter(System.ComponentModel.IContainer container)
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
		public FixedFilter(System.ComponentModel.IComponent root)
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
		public FixedFilter(int x)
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
		public FixedFilter()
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
			// Returns at once for an already disposed component, so a second Dispose does not
			// touch storage again.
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
		/// One slot per property, so each can be set, checked and restored on its own.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<Ixvotix.VideoLab.FixedMaskSize> MaskSize;
			public Vcl.VclTmpStorage<Ixvotix.VideoLab.FixedFilterType> FilterType;
		}
	}
}
