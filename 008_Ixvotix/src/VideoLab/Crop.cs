/*
 * Wraps the native crop filter as a designer component whose single setting is a RectRegion named
 * "Region". Construction loads the native library and opens the native object when no update is in
 * progress. It then creates the default region bound to this component and runs the base filter
 * defaults. Dispose disposes the region before the base class.
 */
namespace Ixvotix.VideoLab
{
	[global::System.ComponentModel.TypeConverter(typeof(global::Vcl.VCLCopmonentConverter))]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Drawing.ToolboxBitmap(typeof(global::Ixvotix.VideoLab.Crop))]
	[global::System.ComponentModel.Description("Crops the video.")]
	[global::System.ComponentModel.Designer(typeof(global::Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	public	class Crop : global::Ixvotix.VideoLab.CommonFilter
	{
		RectRegion __m_VCL_Region = null;
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Editor(typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ))]
		[global::System.ComponentModel.Description("Crop region size and location.")]
		public	RectRegion Region
		{
			get { return __m_VCL_Region; } 
			// The setter builds a new RectRegion bound to this component and named "Region" from
			// the given value, so Region afterwards returns that new wrapper, not the object that
			// was assigned.
			set { __m_VCL_Region = new RectRegion( this, "Region", value ); }
		}

		protected	void _VCL_InitializeDefaults( global::System.Boolean FormInitSection )
		{
			global::Ixvotix.VideoLab.Native.TVLCrop._LoagVCLLibrary_() ;
			if( base.m_InUpdate == 0 )
				base.OpenVcl("TVLCrop", FormInitSection );

// Creating the default property values
			__m_VCL_Region = new RectRegion( this, "Region" );
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public	Crop( global::System.Boolean FormInitSection ) : base( FormInitSection )
		{
			try
			{
				_VCL_InitializeDefaults( FormInitSection );
			}
			catch
			{
				base.Dispose( true ); // suppress finalization
				throw;
			}
		}

		public	Crop( global::System.ComponentModel.IComponent root ) : base( root )
		{
			try
			{
				// FormInitSection is true only when a root component is given.
				_VCL_InitializeDefaults( root != null );
			}
			catch
			{
				base.Dispose( true ); // suppress finalization
				throw;
			}
		}

		public	Crop()
		{
			try
			{
				_VCL_InitializeDefaults( false );
			}
			catch
			{
				base.Dispose( true ); // suppress finalization
				throw;
			}
		}

		void VCLFree_Region()
		{
			if( Region is global::System.IDisposable )
				(Region as global::System.IDisposable).Dispose();
		}

		protected	override void Dispose( global::System.Boolean disposing )
		{
			if( disposing )
			{
				try
				{
					// The region is freed inside try so that base.Dispose in finally still runs if
					// disposing the region throws.
					VCLFree_Region();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				 base.Dispose( false );
		}
	}
}
