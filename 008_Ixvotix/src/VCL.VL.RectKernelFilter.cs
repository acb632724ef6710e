/*
 * Wraps a native rectangular-kernel filter whose kernel matrix is exposed as a child RectKernel
 * object named "Kernel". Each constructor calls _VCL_InitializeDefaults, which loads the native
 * library and opens the native instance unless told it is already open. It then rebuilds the
 * kernel child and continues into the base initialisation. The m_InUpdate counter is raised around
 * initialisation in the component-based constructors and gates MakeVCLInstance.
 */
namespace Ixvotix
{

namespace VideoLab
{

[System.ComponentModel.DesignerAttribute(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
[System.ComponentModel.ToolboxItemAttribute(true)]
[System.ComponentModel.DescriptionAttribute("Performs user defined rectangular kernel filter.")]
[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
[System.Drawing.ToolboxBitmapAttribute(typeof(RectKernelFilter))]
public class RectKernelFilter : CommonROIMatrixFilterIntermidiate 
{
	/// <summary>
	/// Replaced whenever the kernel is reinitialised or assigned; the old child is removed from the
	/// child list first.
	/// </summary>
	private RectKernel __m_VCL_Kernel = null;
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Description("Specifies the kernel matrix.")]
	public RectKernel Kernel 
	{
		get	{			RectKernel T = __m_VCL_Kernel;			return T;		}
		// Assigning does not keep the given object. A new RectKernel bound to this filter under
		// "Kernel" is built from it, after the previous child is unregistered.
		set	{	Remove_VCL_Child(__m_VCL_Kernel); __m_VCL_Kernel = new RectKernel(this, "Kernel", value);		}
	}
	public override void VCL_DestroyIntStorge()
	{
		// The kernel's buffer is dropped before the base's. This assumes _VCL_InitializeDefaults
		// has already created the kernel.
		__m_VCL_Kernel.VCL_DestroyIntStorge ();
		base.VCL_DestroyIntStorge ();
	}
	public override void MakeVCLInstance ( [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool FromAddRange)
	{
		// Does nothing while m_InUpdate is nonzero, for example while a constructor is still
		// running its own initialisation.
		if ( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults ( false, false );
			// The buffered values are kept when the call comes from an AddRange path.
			if (!FromAddRange)
				VCL_DestroyIntStorge ();
		}
	}
	protected void _VCL_InitializeDefaults ( [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool Opened)
	{
		// The native library is loaded before any native instance is opened.
		Ixvotix.VideoLab.Native.TVLRectKernelFilter._LoagVCLLibrary_ ();
		// Opened set to true skips opening. The last argument is true in design mode or when no
		// update is in progress.
		if ( !Opened ) OpenVcl ( "TVLRectKernelFilter", FormInitSection, (m_FromDesignMode||m_InUpdate==0)?true:false );
		Remove_VCL_Child(__m_VCL_Kernel); __m_VCL_Kernel = new RectKernel(this, "Kernel");
		// The native instance is open by this point, so the base is told Opened is true and does
		// not open it again.
		base._VCL_InitializeDefaults ( FormInitSection, true );
	}
	public RectKernelFilter ( System.ComponentModel.IComponent root, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool __unnamed002) : 
		base ( root, FormInitSection, false )
	{
		bool disposing = true;
try{
		// Raising the counter reduces the last OpenVcl argument to m_FromDesignMode during
		// construction. For example, outside design mode it is false.
		m_InUpdate ++;
			// Opened is passed as true, so this constructor does not call OpenVcl.
			_VCL_InitializeDefaults ( (root!=null), true );
		m_InUpdate --;
disposing = false;
}
finally{if (disposing) base.Dispose ( true );}
	}
	public RectKernelFilter ( System.ComponentModel.IComponent root, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : 
		base ( root, FormInitSection, false )
	{
		bool disposing = true;
try{
		m_InUpdate ++;
			_VCL_InitializeDefaults ( (root!=null), false );
		m_InUpdate --;
disposing = false;
}
finally{if (disposing) base.Dispose ( true );}
	}
	public RectKernelFilter ( [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool FormInitSection) : 
		base ( FormInitSection )
	{
		bool disposing = true;
try{
		_VCL_InitializeDefaults ( FormInitSection, false );
disposing = false;
}
finally{	if (disposing) base.Dispose ( true );}
	}
	public RectKernelFilter ( System.ComponentModel.IContainer container) : base ( container )
	{
		bool disposing = true;
try{
		m_InUpdate ++;
			_VCL_InitializeDefaults ( (container != null) ? true : false, false );
		m_InUpdate --;
disposing = false;
}
finally{if (disposing) base.Dispose ( true );}
	}
	public RectKernelFilter ( System.ComponentModel.IComponent root) : base ( root )
	{
		bool disposing = true;
try{
		m_InUpdate ++;
			_VCL_InitializeDefaults ( (root!=null), false );
		m_InUpdate --;
disposing = false;
}
finally{if (disposing) base.Dispose ( true );}
	}
	public RectKernelFilter ( int x) : 
		base ( 100 )
	{
		bool disposing = true;
try{
			// Opened is passed as true here as well, so no native instance is opened.
			_VCL_InitializeDefaults ( false, true );
disposing = false;
}
finally{if (disposing) base.Dispose ( true );}
	}
	public RectKernelFilter () : 
		base ( 100 )
	{
		bool disposing = true;
try{
			_VCL_InitializeDefaults ( false, false );
disposing = false;
}
finally{if (disposing) base.Dispose ( true );}
	}
	private void ReleaseKernel()
	{
		// Skips work on an already disposed object; the kernel is disposed only if it supports
		// IDisposable.
		if ( m_IsDisposed ) return;
		if (__m_VCL_Kernel is System.IDisposable) ((System.IDisposable)__m_VCL_Kernel).Dispose();
	}
	protected override void Dispose ([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		try
		{
			// The kernel is released only on explicit disposal, and the base cleanup runs even if
			// that release throws.
			if ( disposing ) ReleaseKernel();
		}
		finally
		{
			base.Dispose ( disposing );
		}
	}

}

} // namespace VideoLab
} // namespace Ixvotix
