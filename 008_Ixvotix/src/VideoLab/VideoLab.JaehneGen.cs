/*
 * Wraps a native Jaehne test-image generator as a designer component whose one setting in this
 * class is an ImageSize child object. _VCL_InitializeDefaults loads the native library, opens the
 * native object when asked, and attaches a fresh ImageSize. Every constructor calls it inside the
 * same dispose-on-failure guard, and Dispose releases the ImageSize child.
 */
using System.ComponentModel;
using System.Drawing;
using Vcl;
using Ixvotix.VideoLab.Native;
using Ixvotix.Design.VideoLab;
using System.Drawing.Design;

namespace Ixvotix.VideoLab
{
	[System.Drawing.ToolboxBitmap(typeof(JaehneGen))]
	[System.ComponentModel.ToolboxItem(true)]
	[System.ComponentModel.Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[System.ComponentModel.Description( "Generates a test Jaehne image." )]
	[System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ))]
	public class JaehneGen : Ixvotix.VideoLab.CommonGen
	{
		/// <summary>
		/// Child object describing the output size; replaced by the ImageSize setter and by
		/// _VCL_InitializeDefaults, and disposed in ReleaseMembers.
		/// </summary>
		private FilterOutputSize __m_VCL_ImageSize;
		[System.ComponentModel.Description( "The desired image size." )]
		[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLab.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[System.ComponentModel.Browsable( true )]
		public FilterOutputSize ImageSize
		{
			get
			{
				return __m_VCL_ImageSize;
			}
			set
			{
				// The old child is passed to Remove_VCL_Child before the new one, built from the
				// assigned value, takes its place.
				Remove_VCL_Child( __m_VCL_ImageSize );
				__m_VCL_ImageSize = new FilterOutputSize(this, "ImageSize", value);
			}
		}
		/// <summary>
		/// Drops the child's stored values first, then the base's. This relies on ImageSize already
		/// existing, which _VCL_InitializeDefaults provides in every constructor.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			__m_VCL_ImageSize.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Returns early while m_InUpdate is nonzero. Otherwise it reinitializes, which replaces
		/// ImageSize with a default one, and discards stored values unless FromAddRange is true.
		/// </summary>
		public override void MakeVCLInstance( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FromAddRange )
		{
			if( m_InUpdate != 0 )
				return ;
			_VCL_InitializeDefaults( false, false );
			if( !FromAddRange )
				VCL_DestroyIntStorge();
			
		}
		
		#region Constructor
		
		/// <summary>
		/// Loads the library and opens "TVLJaehneGen" unless Opened is true, with the same
		/// design-mode rule for the last OpenVcl argument as the other components. The previous
		/// ImageSize goes to Remove_VCL_Child before a new default child is created, then the base
		/// is always passed Opened true.
		/// </summary>
		protected new void _VCL_InitializeDefaults( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FormInitSection, [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool Opened )
		{
			VideoLab.Native.TVLJaehneGen._LoagVCLLibrary_();
			if( !Opened )
				OpenVcl( "TVLJaehneGen", FormInitSection,!m_FromDesignMode && m_InUpdate!=0 ? false : true );
			
			Remove_VCL_Child( __m_VCL_ImageSize );
			__m_VCL_ImageSize = new FilterOutputSize(this, "ImageSize");
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		
		/// <summary>
		/// Opened is true here, so OpenVcl is skipped, and the third argument is not read.
		/// m_InUpdate is raised during initialization and stays raised if initialization throws, in
		/// which case the component is disposed.
		/// </summary>
		public JaehneGen( System.ComponentModel.IComponent root,[System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FormInitSection,[System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool __unnamed002 ) : base( root,FormInitSection,false )
		{
			bool completed = false;
			try
			{
				m_InUpdate++;
				_VCL_InitializeDefaults( root != null ? true : false, true );
				m_InUpdate--;
				completed = true;
			}
			finally
			{
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		public JaehneGen( System.ComponentModel.IComponent root,[System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FormInitSection ) : base( root,FormInitSection,false )
		{
			bool completed = false;
			try
			{
				m_InUpdate++;
				_VCL_InitializeDefaults( root != null ? true : false, false );
				m_InUpdate--;
				completed = true;
			}
			finally
			{
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		public JaehneGen( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool FormInitSection ) : base( FormInitSection )
		{
			bool completed = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				completed = true;
			}
			finally
			{
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		public JaehneGen( System.ComponentModel.IContainer container ) : base( container )
		{
			bool completed = false;
			try
			{
				m_InUpdate++;
				_VCL_InitializeDefaults( container != null ? true : false, false );
				m_InUpdate--;
				completed = true;
			}
			finally
			{
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		public JaehneGen( System.ComponentModel.IComponent root ) : base( root )
		{
			bool completed = false;
			try
			{
				m_InUpdate++;
				_VCL_InitializeDefaults( root != null ? true : false, false );
				m_InUpdate--;
				completed = true;
			}
			finally
			{
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		/// <summary>
		/// x is not read; Opened true skips OpenVcl.
		/// </summary>
		public JaehneGen( int x ) : base( 100 )
		{
			bool completed = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				completed = true;
			}
			finally
			{
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		public JaehneGen( ) : base( 100 )
		{
			bool completed = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				completed = true;
			}
			finally
			{
				if( !completed )
					base.Dispose( true );
				
			}
			
		}
		
		/// <summary>
		/// Returns at once if already disposed; otherwise disposes the ImageSize child when it
		/// exists.
		/// </summary>
		void ReleaseMembers(  )
		{
			if( m_IsDisposed ) return 
				;
			if( __m_VCL_ImageSize != null )
				__m_VCL_ImageSize.Dispose();
			return ;
			
		}
		
		/// <summary>
		/// With Disposing true, base.Dispose(true) runs even if ReleaseMembers throws; with false,
		/// only the base is called.
		/// </summary>
		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool Disposing )
		{
			if( Disposing )
			try
			{
				ReleaseMembers();
			}
			finally
			{
				base.Dispose( true );
			}
			else
				base.Dispose( false );
		}
		
		#endregion
	}
}
