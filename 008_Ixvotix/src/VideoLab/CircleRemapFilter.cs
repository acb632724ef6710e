/*
 * Gives a circle remap filter three child property objects, for background settings, center offset
 * and radius, each bound to this filter under a property name. _VCL_InitializeDefaults creates the
 * three children and then runs the base initialization. Every constructor calls it, so the fields
 * are set before the other members run. Assigning a property does not keep the passed object: the
 * old child goes to Remove_VCL_Child and a new one is built that copies the values.
 * VCL_DestroyIntStorge and Dispose handle the children before the base.
 */
using System.ComponentModel;
using System.Drawing.Design;
using Ixvotix.SignalLab;

namespace Ixvotix.VideoLab
{
	[System.ComponentModel.Description( "Abstract base class for the circle re-mapping filters." )]
	[System.ComponentModel.ToolboxItem(false)]
	public class CircleRemapFilter : BaseRemapFilter
	{
		#region Fields Declarations
		/// <summary>
		/// Set by _VCL_InitializeDefaults and replaced by the property setters.
		/// </summary>
		CircleRemapBackground __m_VCL_Background;
		Ixvotix.SignalLab.Offset __m_VCL_CenterOffset;
		RemapRadius __m_VCL_Radius;
		#endregion

		#region Properties
		[global::System.ComponentModel.Description("Specifies how the background will be processed.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public CircleRemapBackground Background
		{
			get { return __m_VCL_Background; }
			set 
			{
				// Afterwards the getter returns the new wrapper, not value; with value null,
				// nothing is copied into it.
				Remove_VCL_Child( __m_VCL_Background );
				__m_VCL_Background = new CircleRemapBackground( this, "Background", value );
			}
		}

		[global::System.ComponentModel.Description("Specifies the offset of the center of the remapping.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public Ixvotix.SignalLab.Offset CenterOffset
		{
			get { return __m_VCL_CenterOffset; }
			set 
			{
				Remove_VCL_Child( __m_VCL_CenterOffset );
				__m_VCL_CenterOffset = new Ixvotix.SignalLab.Offset( this, "CenterOffset", value );
			}
		}

		[global::System.ComponentModel.Description("Specifies the radius of the remapping.")]
		[global::System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		public RemapRadius Radius
		{
			get { return __m_VCL_Radius; }
			set 
			{
				Remove_VCL_Child( __m_VCL_Radius );
				__m_VCL_Radius = new RemapRadius( this, "Radius", value );
			}
		}
		#endregion

		#region Vcl Virtual Methods
		public override void VCL_DestroyIntStorge()
		{
			// Children come first, then the base; all three fields must already be set, which
			// _VCL_InitializeDefaults does in every constructor.
			__m_VCL_Background.VCL_DestroyIntStorge();
			__m_VCL_CenterOffset.VCL_DestroyIntStorge();
			__m_VCL_Radius.VCL_DestroyIntStorge();

			base.VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// Each earlier child, if any, goes to Remove_VCL_Child before its replacement is
			// built, so running this again is expected; Cylinder does so after this class's
			// constructor has already run it.
			Remove_VCL_Child( __m_VCL_Background );
			__m_VCL_Background = new CircleRemapBackground( this, "Background" );
			Remove_VCL_Child( __m_VCL_CenterOffset );
			__m_VCL_CenterOffset = new Ixvotix.SignalLab.Offset( this, "CenterOffset" );
			Remove_VCL_Child( __m_VCL_Radius );
			__m_VCL_Radius = new RemapRadius( this, "Radius" );

			// The base always gets Opened as true here; any opening of the native object, as in
			// Cylinder, happens before this call.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		#endregion

		#region Constructors
		public CircleRemapFilter( global::System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
		{
			bool ok = false;
			try
			{
				// m_InUpdate stays raised while the defaults are built; Cylinder's MakeVCLInstance
				// does nothing while it is non-zero.
				++m_InUpdate;
				// The FormInitSection passed on is true exactly when root is non-null.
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

		public CircleRemapFilter( global::System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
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

		public CircleRemapFilter( bool FormInitSection ) : base( FormInitSection )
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

		public CircleRemapFilter( global::System.ComponentModel.IContainer container ) : base( container )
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

		public CircleRemapFilter( global::System.ComponentModel.IComponent root ) : base( root )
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
		/// Matches the parameterless constructor except that Opened is passed as true.
		/// </summary>
		public CircleRemapFilter( int x ) : base( 100 )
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

		public CircleRemapFilter() : base( 100 )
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

		#region Destructor

		private void DisposeChildren()
		{
			// Skipped when already disposed, so this path does not dispose the children twice.
			if( m_IsDisposed )
				return;

			if( __m_VCL_Background != null )
				__m_VCL_Background.Dispose();

			if( __m_VCL_CenterOffset != null )
				__m_VCL_CenterOffset.Dispose();

			if( __m_VCL_Radius != null )
				__m_VCL_Radius.Dispose();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// base.Dispose(true) runs even if a child's Dispose throws, though a throw skips
				// the children after it.
				try
				{
					DisposeChildren();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}

		#endregion
	}
}
