/*
 * Exposes a native Wiener filter, opened as TVLWienerFilter, as a designer component whose one
 * added setting is the NoiseLevels sub-object. The sub-object is created against this filter
 * during initialization, replaced by a bound copy when assigned, and disposed with the filter.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;

namespace Ixvotix
{
namespace VideoLab
{
[ToolboxItem(true), ToolboxBitmap(typeof(WienerFilter)), TypeConverter(typeof(Vcl.VCLCopmonentConverter)), Description(@"Performs Wiener filter over the video."), Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
public partial class WienerFilter : CommonROIMatrixFilterIntermidiate
{
	private Ixvotix.VideoLab.WienerNoiseLevels __m_VCL_NoiseLevels;
	[Description(@"Noise levels for the Wiener filter."), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	public Ixvotix.VideoLab.WienerNoiseLevels NoiseLevels
	{
		get
		{
			return __m_VCL_NoiseLevels;
		}
		set
		{
			// The given value is copied into a new instance bound to this filter under the name
			// NoiseLevels, rather than stored as is.
			__m_VCL_NoiseLevels = new Ixvotix.VideoLab.WienerNoiseLevels(this, "NoiseLevels", value);
		}
	}
	
	protected void _VCL_InitializeDefaults(bool FormInitSection)
	{
		Ixvotix.VideoLab.Native.TVLWienerFilter._LoagVCLLibrary_();
		if( m_InUpdate == 0 )
		{
			OpenVcl("TVLWienerFilter", FormInitSection);
		}
		// It is created after the native object is opened and before the base initialization runs.
		__m_VCL_NoiseLevels = new Ixvotix.VideoLab.WienerNoiseLevels(this, "NoiseLevels");
		base._VCL_InitializeDefaults(FormInitSection);
	}
	public WienerFilter(bool FormInitSection) : base(FormInitSection)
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
	public WienerFilter(IComponent root) : base(root)
	{
		try
		{
			_VCL_InitializeDefaults(root == null ? false : true );
		}
		catch(Exception) {
			base.Dispose(true);
			throw;
		}
	}
	public WienerFilter()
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
	protected override void Dispose(bool disposing)
	{
		if( disposing )
		try
		{
			// The noise levels are disposed before the base, whose dispose in finally runs even if
			// this throws.
			IDisposable __m_VCL_NoiseLevels_disp = __m_VCL_NoiseLevels;
			if( __m_VCL_NoiseLevels_disp != null )
				__m_VCL_NoiseLevels_disp.Dispose();
		}
		finally {
			base.Dispose(true);
		}
		else
			base.Dispose(false);
	}
}
}
}
