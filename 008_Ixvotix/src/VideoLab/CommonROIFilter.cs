/*
 * Adds an OptionalRectRegion child, WorkArea, to the pins that CommonFilter provides. Each
 * constructor chains to the matching CommonFilter constructor, which already runs CommonFilter's
 * initialisation, and then runs this class's _VCL_InitializeDefaults. That method replaces
 * WorkArea and, through base, runs CommonFilter's initialisation a second time, rebuilding the
 * three pins. WorkArea has to exist before VCL_DestroyIntStorge is called, since that method
 * forwards to it.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Base of the filters that work on a region of the image.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base of the filters that work on a region of the image.")]
	public class CommonROIFilter : CommonFilter
	{
		OptionalRectRegion __m_VCL_WorkArea;

		[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The region of the image the filter works on.")]
		public OptionalRectRegion WorkArea
		{
			get { return __m_VCL_WorkArea; }
			set
			{
				// The old child is removed before the new one copies the given value.
				Remove_VCL_Child( __m_VCL_WorkArea );
				__m_VCL_WorkArea = new OptionalRectRegion( this, "WorkArea", value );
			}
		}


		public override void VCL_DestroyIntStorge()
		{
			// The region's buffered values are dropped before the base drops its own.
			__m_VCL_WorkArea.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Hides CommonFilter's two-argument form; Opened is not used, and the base always gets
		/// true.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			Remove_VCL_Child( __m_VCL_WorkArea );
			// Built without a source value, so each initialisation starts WorkArea afresh rather
			// than copying the old region.
			__m_VCL_WorkArea = new OptionalRectRegion( this, "WorkArea" );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// As in CommonFilter, FormInitSection only reaches the base constructor; the body uses
		/// root != null.
		/// </summary>
		public CommonROIFilter( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Reserved ) : base( root, FormInitSection, false )
		{
			bool Done = false;
			try
			{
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

		public CommonROIFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public CommonROIFilter( IContainer container ) : base( container )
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

		public CommonROIFilter( IComponent root ) : base( root )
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
		/// x is not used, and the 100 passed on reaches CommonFilter's int constructor.
		/// </summary>
		public CommonROIFilter( int x ) : base( 100 )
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

		/// <summary>
		/// Also chains to CommonFilter's int constructor with 100, not to its parameterless one.
		/// </summary>
		public CommonROIFilter() : base( 100 )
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
