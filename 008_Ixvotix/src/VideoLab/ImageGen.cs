/*
 * Wraps the native image-based video generator as a designer component whose Picture is kept in a
 * managed field and copied to the native object whenever one exists. Setting Picture before the
 * native handle exists only stores it. VCL_PopulateFromStorage later assigns the stored image to
 * the native "Picture" property before the base class restores its own values.
 */
namespace Ixvotix.VideoLab
{
	[global::System.ComponentModel.TypeConverter(typeof(global::Vcl.VCLCopmonentConverter))]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Drawing.ToolboxBitmap(typeof(global::Ixvotix.VideoLab.ImageGen))]
	[global::System.ComponentModel.Description("Generates video from image.")]
	[global::System.ComponentModel.Designer(typeof(global::Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	public	class ImageGen : global::Ixvotix.VideoLab.CommonGen
	{
		global::System.Drawing.Image __m_VCL_Picture = null;

		public	override void VCL_PopulateFromStorage()
		{
			// With no handle yet, nothing is pushed and the image stays in the field.
			if( this.Get_Own_Handle() != 0 )
				Vcl.Native.Access.VCL_AssignPictureProperty( this.Get_Own_Handle(), "Picture", __m_VCL_Picture );
			base.VCL_PopulateFromStorage();
		}

		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Description("Image to be used for image generation.")]
		public	global::System.Drawing.Image Picture
		{
			get { return __m_VCL_Picture; } 
			set 
			{
				// The field is updated even when there is no handle, so the getter returns the
				// last assigned image.
				__m_VCL_Picture = value;
				if( this.Get_Own_Handle() != 0 )
					Vcl.Native.Access.VCL_AssignPictureProperty( this.Get_Own_Handle(), "Picture", value );
			}
		}

		protected	void _VCL_InitializeDefaults( global::System.Boolean FormInitSection )
		{
			global::Ixvotix.VideoLab.Native.TVLImageGen._LoagVCLLibrary_() ;
			if( base.m_InUpdate == 0 )
				base.OpenVcl("TVLImageGen", FormInitSection );

// Creating the default property values
			base._VCL_InitializeDefaults( FormInitSection );
		}

		public	ImageGen( global::System.Boolean FormInitSection ) : base( FormInitSection )
		{
			try
			{
				_VCL_InitializeDefaults( FormInitSection );
			}
			catch
			{
				Dispose( true ); // suppress finalization
				throw;
			}
		}

		public	ImageGen( global::System.ComponentModel.IComponent root ) : base( root )
		{
			try
			{
				// FormInitSection is true only when root is non-null.
				_VCL_InitializeDefaults( root != null );
			}
			catch
			{
				Dispose( true ); // suppress finalization
				throw;
			}
		}

		public	ImageGen()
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

		/// <summary>
		/// Nothing is released for Picture, so the assigned Image is left for its owner to dispose.
		/// </summary>
		void VCLFree_Picture()
		{
		}

		protected	override void Dispose( global::System.Boolean disposing )
		{
			if( disposing )
			{
				try
				{
					VCLFree_Picture();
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
