/*
 * Wraps a native filter that has no settings of its own, so it keeps no property buffer and its
 * VCL_DestroyIntStorge only defers to the base. Every constructor runs _VCL_InitializeDefaults,
 * which loads the native library, opens the native instance unless Opened is true, and then hands
 * on to the base initialization with Opened true. MakeVCLInstance reruns this when m_InUpdate is
 * zero.
 */
using System.ComponentModel;
using System.Drawing;
using Vcl;
using Vcl.Native;
using Ixvotix.VideoLab.Native;
using OpenWire;
namespace Ixvotix.VideoLab
{
	[Description("Equalizes the image histogram.")]
	[ToolboxBitmap(typeof(Ixvotix.VideoLab.HistogramEqualize))]
	[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[ToolboxItem(true)]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	public class HistogramEqualize : 
		CommonFilter
	{
		
		
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Returns early while a constructor holds m_InUpdate raised, so initialization is not
		/// repeated.
		/// </summary>
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate != 0 )
				return;
			
			_VCL_InitializeDefaults( false, false );
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
TVLHistogramEqualize._LoagVCLLibrary_();
if( !Opened )
{
	if( !m_FromDesignMode ) 
	{
		// Outside design mode, the last argument is false whenever m_InUpdate is non-zero.
		OpenVcl( "TVLHistogramEqualize", FormInitSection, m_InUpdate == 0 );
	}
	else
		OpenVcl( "TVLHistogramEqualize", FormInitSection, true );
}


			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		
		/// <summary>
		/// Opened is true here, so OpenVcl is skipped. m_InUpdate is raised around the call.
		/// </summary>
		public HistogramEqualize( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : 
			base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate++;
				
				_VCL_InitializeDefaults( root != null, true );
				
				m_InUpdate--;
			}
			catch
			{
				// A failed initialization releases the object through the base disposal before
				// rethrowing.
				base.Dispose( true );
				
				throw;
			}
		}
		public HistogramEqualize( System.ComponentModel.IComponent root, bool FormInitSection ) : 
			base( root, FormInitSection, false )
		{
			try
			{
				m_InUpdate++;
				
				_VCL_InitializeDefaults( root != null, false );
				
				m_InUpdate--;
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		public HistogramEqualize( bool FormInitSection ) : 
			base( FormInitSection )
		{
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		public HistogramEqualize( System.ComponentModel.IContainer container ) : 
			base( container )
		{
			try
			{
				m_InUpdate++;
				
				_VCL_InitializeDefaults( container != null, false );
				
				m_InUpdate--;
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		public HistogramEqualize( System.ComponentModel.IComponent root ) : 
			base( root )
		{
			try
			{
				m_InUpdate++;
				
				_VCL_InitializeDefaults( root != null, false );
				
				m_InUpdate--;
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		/// <summary>
		/// Opened is true, so only the library load and the base initialization run.
		/// </summary>
		public HistogramEqualize( int dummy ) : base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, true );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
		public HistogramEqualize() : base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, false );
			}
			catch
			{
				base.Dispose( true );
				
				throw;
			}
		}
	}
}
