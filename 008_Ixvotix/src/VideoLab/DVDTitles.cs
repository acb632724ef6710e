/*
 * Wraps a native list of DVD titles as a component. Each read of the title count or of a single
 * title calls a native function with the handle from Get_Own_Handle, so no title data is kept in
 * managed fields. Construction, internal-storage teardown and disposal are all passed through to
 * DVDBasicList.
 */
using System;
using System.Runtime.CompilerServices;
using Vcl;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing.Design;
using Ixvotix.VideoLab.Native;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// ToolboxItem(false) keeps this class out of the Windows Forms toolbox.
	/// </summary>
	[Description("List of DVD titles class.")]
  [ToolboxItem(false)]
	public class DVDTitles : DVDBasicList
    {
		/// <summary>
		/// Browsable(false) and hidden serialization keep this live native data out of the property
		/// grid and out of designer-generated code. IndexerName exposes the indexer as Items to
		/// other .NET languages.
		/// </summary>
		[Description("Allows access to individual title of the DVD.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [IndexerName("Items")]
		public DVDTitle this[uint Index]
		{
			get{
				// Each read builds a new DVDTitle around the item handle returned for Index, so
				// two reads of the same index give two separate wrapper objects. Index is not
				// checked against Count before the native call.
				return new DVDTitle(TVLDVDTitles.GetItem(Get_Own_Handle(), Index ));
			}
		}
//---------------------------------------------------------------------------
		[Description("Returns the count of DVD volume titles.")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public uint Count
		{
			get
				{
					// Queried on every read rather than stored, so the value follows the current
					// state of the native list.
					return TVLDVDTitles.GetCount( Get_Own_Handle() );
				}
		}
//---------------------------------------------------------------------------

		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
//---------------------------------------------------------------------------
		public DVDTitles( int handle ) : base( handle )
		{
		}
//---------------------------------------------------------------------------
		public DVDTitles( Vcl.IVclContainer container, int handle, DVDTitles other ) : base( container, handle, other )
		{
		}
//---------------------------------------------------------------------------
		public DVDTitles( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
		}
//---------------------------------------------------------------------------
		public DVDTitles( Vcl.IVclContainer container, string property_name, DVDTitles other ) : base( container, property_name, other )
		{
		}
//---------------------------------------------------------------------------
		public DVDTitles( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}
//---------------------------------------------------------------------------
		public DVDTitles( Vcl.IVclContainer container ) : base( container )
		{
		}
//---------------------------------------------------------------------------
        public DVDTitles()
        {
        }
//---------------------------------------------------------------------------		
		void ReleaseResources()
		{
		}
		/// <summary>
		/// When disposing is true, the finally block makes base.Dispose(true) run even if
		/// ReleaseResources throws. On the finalizer path, where disposing is false, only the base
		/// class is asked to clean up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
					try
					{
						ReleaseResources();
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
