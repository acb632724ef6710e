/*
 * Adds no state of its own to CommonROIFilter: it only chains each constructor shape to the base
 * and runs the shared default setup. Each constructor wraps that setup in a try/finally that
 * disposes the base when setup throws, so a half-built component is released while the exception
 * still propagates.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Base of the region filters that can also generate frames of their own.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base of the region filters that can also generate frames of their own.")]
	public class CommonROIGenFilter : CommonROIFilter
	{
		/// <summary>
		/// Opened is not forwarded; the base setup always gets true for it.
		/// </summary>
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// Reserved is not passed on and the base gets false in its place; setup runs with Opened
		/// true, and with FormInitSection true only when a root is given.
		/// </summary>
		public CommonROIGenFilter( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Reserved ) : base( root, FormInitSection, false )
		{
			bool Done = false;
			try
			{
				// The update count is raised only around the default setup and lowered right after
				// it.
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

		public CommonROIGenFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public CommonROIGenFilter( IContainer container ) : base( container )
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

		public CommonROIGenFilter( IComponent root ) : base( root )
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
		/// Calls the base with 100, as the parameterless constructor does, but runs setup with
		/// Opened true.
		/// </summary>
		public CommonROIGenFilter( int x ) : base( 100 )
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

		public CommonROIGenFilter() : base( 100 )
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
