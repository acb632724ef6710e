/*
 * Cylinder is the concrete circle remap filter backed by the native type "TVLCylinder". Its
 * _VCL_InitializeDefaults loads the native library and opens the native object unless Opened is
 * true. It then runs the parent's initialization, which builds the background, center offset and
 * radius children. The constructors follow the parent's pattern, and MakeVCLInstance reruns the
 * initialization later when no update is in progress.
 */
using System.ComponentModel;
using System.Drawing;
using Ixvotix.SignalLab;

namespace Ixvotix.VideoLab
{
	[global::System.Drawing.ToolboxBitmap(typeof(Cylinder))]
	[global::System.ComponentModel.Description("Applies Cylinder effect over the image.")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
	public class Cylinder : CircleRemapFilter
	{
		#region Vcl Virtual Methods
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();		
		}

		public override void MakeVCLInstance( bool FromAddRange )
		{
			// While m_InUpdate is non-zero, as inside the root and container constructors, this
			// does nothing.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				// After the rebuild, pending storage of the children and base is dropped unless
				// FromAddRange is true.
				if( ! FromAddRange )
					VCL_DestroyIntStorge();
			}
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			Native.TVLCylinder._LoagVCLLibrary_();
			// The last OpenVcl argument is true in design mode or when no update is running.
			// Cylinder(IContainer) raises m_InUpdate first, so there it equals m_FromDesignMode if
			// the count started at zero.
			if( ! Opened )
				OpenVcl( "TVLCylinder", FormInitSection, ( m_FromDesignMode || ( m_InUpdate == 0 ) ? true : false ) );

			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		#endregion

		#region Constructors
		public Cylinder( global::System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			bool ok = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root == null ? false : true, true );
				--m_InUpdate;
	
				ok = true;
			}
			finally
			{
				if( ! ok )
					base.Dispose( true );
			}
		}

		public Cylinder( global::System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool ok = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root == null ? false : true, false );
				--m_InUpdate;
	
				ok = true;
			}
			finally
			{
				if( ! ok )
					base.Dispose( true );
			}
		}

		public Cylinder( bool FormInitSection ) : base( FormInitSection )
		{
			bool ok = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				ok = true;
			}
			finally
			{
				if( ! ok )
					base.Dispose( true );
			}
		}

		public Cylinder( global::System.ComponentModel.IContainer container ) : base( container )
		{
			bool ok = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container == null ? false : true, false );
				--m_InUpdate;
	
				ok = true;
			}
			finally
			{
				if( ! ok )
					base.Dispose( true );
			}
		}

		public Cylinder( global::System.ComponentModel.IComponent root ) : base( root )
		{
			bool ok = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root == null ? false : true, false );
				--m_InUpdate;
	
				ok = true;
			}
			finally
			{
				if( ! ok )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Opened is true here, so OpenVcl is not called.
		/// </summary>
		public Cylinder( int x ) : base( 100 )
		{
			bool ok = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				ok = true;
			}
			finally
			{
				if( ! ok )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Opened is false and m_InUpdate is not raised, so OpenVcl runs, with its last argument
		/// true when the count is zero.
		/// </summary>
		public Cylinder() : base( 100 )
		{
			bool ok = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				ok = true;
			}
			finally
			{
				if( ! ok )
					base.Dispose( true );
			}
		}

		#endregion
	}

}
