/*
 * A thin subclass of ThresholdValue that adds no state or logic; each constructor forwards its
 * arguments unchanged to the matching base constructor.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using Vcl;

namespace Ixvotix.VideoLab
{
/// <summary>
/// ToolboxItem(false) keeps this class off the Windows Forms designer toolbox.
/// </summary>
[ToolboxItem(false)]
[Description("Bottom threshold value and level settings class.")]
public class ThresholdValueBottom : ThresholdValue
{
          /// <summary>
          /// Only calls the base implementation, so teardown is whatever the base does.
          /// </summary>
          public override void	VCL_DestroyIntStorge()
          {
	          base.VCL_DestroyIntStorge();
          }
		public ThresholdValueBottom( int handle ) : base( handle )

          {
          }
		/// <summary>
		/// The other instance goes straight to the base constructor.
		/// </summary>
		public ThresholdValueBottom( Vcl.IVclContainer container, int handle, ThresholdValueBottom other ) : base( container, handle, other )

          {
          }
		public ThresholdValueBottom( Vcl.IVclContainer container, int handle ) : base( container, handle )

          {
          }
		public ThresholdValueBottom( Vcl.IVclContainer container, string property_name, ThresholdValueBottom other ) : base( container, property_name, other )

          {
          }
		public ThresholdValueBottom( Vcl.IVclContainer container, string property_name ) : base( container, property_name )

          {
          }
		public ThresholdValueBottom( Vcl.IVclContainer container ) : base( container )

          {
          }
		public ThresholdValueBottom() : base()

          {
          }
}
}
