/*
 * Holds two child property objects, an anchor point and a mask size, on top of CommonROIFilter.
 * The setup step replaces whatever children exist with fresh ones under the names "Anchor" and
 * "MaskSize" before the base setup runs, and the property setters replace a child the same way.
 * Teardown of stored values reaches both children before the base. Each constructor runs the setup
 * inside a try/finally that disposes the base on failure.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Base of the region filters that work with a mask around each pixel.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base of the region filters that work with a mask around each pixel.")]
	public class CommonROIMatrixFilterIntermidiate : CommonROIFilter
	{
		/// <summary>
		/// Child holding the mask anchor; it is replaced by the Anchor setter and by default setup,
		/// and never changed in place.
		/// </summary>
		Point __m_VCL_Anchor;

		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The anchor point of the mask.")]
		public Point Anchor
		{
			get { return __m_VCL_Anchor; }
			set
			{
				// The old child is removed before the new one copies the given value.
				Remove_VCL_Child( __m_VCL_Anchor );
				__m_VCL_Anchor = new Point( this, "Anchor", value );
			}
		}

		MaskSize __m_VCL_MaskSize;

		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The size of the mask.")]
		public MaskSize MaskSize
		{
			get { return __m_VCL_MaskSize; }
			set
			{
				// The old child is removed before the new one copies the given value.
				Remove_VCL_Child( __m_VCL_MaskSize );
				__m_VCL_MaskSize = new MaskSize( this, "MaskSize", value );
			}
		}


		/// <summary>
		/// Both children must exist here, which setup guarantees by creating them.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_Anchor.VCL_DestroyIntStorge();
			__m_VCL_MaskSize.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Remove_VCL_Child runs before each new child, so a repeated setup leaves only one child
		/// per name.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			Remove_VCL_Child( __m_VCL_Anchor );
			__m_VCL_Anchor = new Point( this, "Anchor" );
			Remove_VCL_Child( __m_VCL_MaskSize );
			__m_VCL_MaskSize = new MaskSize( this, "MaskSize" );
			// The children are made before the base setup runs; Opened is not passed on, and the
			// base always gets true.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public CommonROIMatrixFilterIntermidiate( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Reserved ) : base( root, FormInitSection, false )
		{
			bool Done = false;
			try
			{
				// The count is raised only for the duration of the setup call.
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		public CommonROIMatrixFilterIntermidiate( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
		{
			bool Done = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		public CommonROIMatrixFilterIntermidiate( IContainer container ) : base( container )
		{
			bool Done = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		public CommonROIMatrixFilterIntermidiate( IComponent root ) : base( root )
		{
			bool Done = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Like the parameterless constructor it passes 100 to the base, but it runs setup with
		/// Opened true.
		/// </summary>
		public CommonROIMatrixFilterIntermidiate( int x ) : base( 100 )
		{
			bool Done = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

		public CommonROIMatrixFilterIntermidiate() : base( 100 )
		{
			bool Done = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				Done = true;
			}
			finally
			{
				if( !Done )
					base.Dispose( true );
			}
		}

	}
}
