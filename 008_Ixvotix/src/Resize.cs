/*
 * Exposes a native resize filter, opened under the name TVLResize, as a designer component; every
 * setting it has comes from CommonROISizeFilter, so only the native setup is added here.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;

namespace Ixvotix
{
namespace VideoLab
{
[Description(@"Resizes the image."), ToolboxItem(true), ToolboxBitmap(typeof(Resize)), Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner)), TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
public partial class Resize : CommonROISizeFilter
{
	protected void _VCL_InitializeDefaults(bool FormInitSection)
	{
		Ixvotix.VideoLab.Native.TVLResize._LoagVCLLibrary_();
		if( m_InUpdate == 0 )
		{
			// The native object is not opened while m_InUpdate is nonzero, but the base
			// initialization below runs either way.
			OpenVcl("TVLResize", FormInitSection);
		}
		base._VCL_InitializeDefaults(FormInitSection);
	}
	public Resize(bool FormInitSection) : base(FormInitSection)
	{
		try
		{
			_VCL_InitializeDefaults(FormInitSection);
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}
	public Resize(IComponent root) : base(root)
	{
		try
		{
			// A non-null root means form initialization.
			_VCL_InitializeDefaults(root == null ? false : true );
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}
	public Resize()
	{
		try
		{
			_VCL_InitializeDefaults(false);
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}
}
}
}
