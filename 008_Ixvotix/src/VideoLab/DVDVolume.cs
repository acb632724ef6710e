/*
 * Exposes read-only facts about a DVD volume: whether its title can be played, how many titles it
 * holds, its volume number and how many volumes its set has. Each property read calls a native
 * function with the handle from Get_Own_Handle, and no value is stored in a managed field, so
 * every read reflects the native object at that moment. Constructors, internal-storage teardown
 * and disposal pass straight through to DVDBasicItem.
 */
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
    [ToolboxItem(false)]
	[Description("DVD volume information class.")]
	public class DVDVolume : DVDBasicItem
	{
        /// <summary>
        /// Every property here is marked non-browsable and hidden from designer serialization.
        /// These values come live from the native handle, so they are neither shown in the property
        /// grid nor written into generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    [Description("Indicates if the DVD player can play the title.")]
		public bool CanPlayTitle
		{
		    get
				{
      				// Asked of the native side on each read, so the answer can differ between
      				// reads if the native state changes.
      				return TVLDVDVolume.GetCanPlayTitle( Get_Own_Handle() );
			    }
		}
//---------------------------------------------------------------------------
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns the number of titles available in this volume.")]
		public uint TitleCount
		{
			get
				{
					// A fresh native call on each read. The result is unsigned, so it is never
					// negative.
					return TVLDVDVolume.GetNumOfTitles( Get_Own_Handle() );
				}
		}
//---------------------------------------------------------------------------
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns the volume number for this root directory.")]
		public uint Volume
		{
			get
				{
					// This volume's number within its set; read it together with VolumeCount to
					// place the disc within a multi-volume set.
					return TVLDVDVolume.GetVolume( Get_Own_Handle() );
				}
		}
//---------------------------------------------------------------------------
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Returns the number of volumes in the volume set.")]
		public uint VolumeCount
		{
			get
				{
					// The size of the volume set, fetched on each read like the other properties.
					return TVLDVDVolume.GetNumOfVolumes( Get_Own_Handle() );
				}
		}
//---------------------------------------------------------------------------
		public override void VCL_DestroyIntStorge()
		{
			// Only forwards to the base class, so any internal storage is released there.
			base.VCL_DestroyIntStorge();
		}
//---------------------------------------------------------------------------
		public DVDVolume( int handle ) : base( handle )
		{
		}
//---------------------------------------------------------------------------
		public DVDVolume( Vcl.IVclContainer container, int handle, DVDVolume other ) : base( container, handle, other )
		{
		}
//---------------------------------------------------------------------------
		public DVDVolume( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
		}
//---------------------------------------------------------------------------
		public DVDVolume( Vcl.IVclContainer container, string property_name, DVDVolume other ) : base( container, property_name, other )
		{
		}
//---------------------------------------------------------------------------
		public DVDVolume( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}
//---------------------------------------------------------------------------
		public DVDVolume( Vcl.IVclContainer container ) : base( container )
		{
		}
//---------------------------------------------------------------------------
        public DVDVolume()
        {
        }
//---------------------------------------------------------------------------		
		void ReleaseResources()
		{
		}
		/// <summary>
		/// When disposing is true, the finally block makes base.Dispose(true) run even if
		/// ReleaseResources throws. When called from the finalizer, only base.Dispose(false) runs.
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
