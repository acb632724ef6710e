/*
 * Base layer component whose constructors each run _VCL_InitializeDefaults and, if that call
 * throws, dispose the base before the exception carries on, because Done is still false when the
 * finally block runs. The constructors that take a root raise m_InUpdate around that call.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Base of the layers a drawing filter paints over its frames.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Base of the layers a drawing filter paints over its frames.")]
	public class DrawFilterLayer : Vcl.VclComponent
	{
		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			// Whatever Opened holds, the base is always told true.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// Reserved is not used; the base is always given false in its place.
		/// </summary>
		public DrawFilterLayer( IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Reserved ) : base( root, FormInitSection, false )
		{
			bool Done = false;
			try
			{
				// Only the root-taking constructors touch m_InUpdate; the others run
				// initialisation with it as the base left it.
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

		public DrawFilterLayer( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public DrawFilterLayer( IComponent root ) : base( root )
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
		/// x is not used; this form differs from the parameterless one only in passing Opened as
		/// true.
		/// </summary>
		public DrawFilterLayer( int x ) : base( 100 )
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

		public DrawFilterLayer() : base( 100 )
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
