/*
 * Wraps the native gray-scale filter as a designer component with no settings of its own.
 * Construction loads the native library, opens the native object when no update is in progress,
 * and then runs the base filter defaults.
 */
namespace Ixvotix.VideoLab
{
	[global::System.ComponentModel.TypeConverter(typeof(global::Vcl.VCLCopmonentConverter))]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Drawing.ToolboxBitmap(typeof(global::Ixvotix.VideoLab.GrayScale))]
	[global::System.ComponentModel.Description("Converts the video to gray scale.")]
	[global::System.ComponentModel.Designer(typeof(global::Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	public	class GrayScale : global::Ixvotix.VideoLab.CommonFilter
	{
		protected	void _VCL_InitializeDefaults( global::System.Boolean FormInitSection )
		{
			global::Ixvotix.VideoLab.Native.TVLGrayScale._LoagVCLLibrary_() ;
			if( base.m_InUpdate == 0 )
				base.OpenVcl("TVLGrayScale", FormInitSection );

// Creating the default property values
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public	GrayScale( global::System.Boolean FormInitSection ) : base( FormInitSection )
		{
			try
			{
				_VCL_InitializeDefaults( FormInitSection );
			}
			catch
			{
				// On a failed construction the virtual Dispose is called before rethrowing, so the
				// partly built component is released.
				Dispose( true ); // suppress finalization
				throw;
			}
		}

		public	GrayScale( global::System.ComponentModel.IComponent root ) : base( root )
		{
			try
			{
				// A non-null root sets FormInitSection to true.
				_VCL_InitializeDefaults( root != null );
			}
			catch
			{
				Dispose( true ); // suppress finalization
				throw;
			}
		}

		public	GrayScale()
		{
			try
			{
				_VCL_InitializeDefaults( false );
			}
			catch
			{
				Dispose( true ); // suppress finalization
				throw;
			}
		}
	}
}
