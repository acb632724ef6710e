using System.ComponentModel;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// How the transparency of a picture is chosen: the sub-object "Transparency" of its owner's
	/// native object. No setting of it is made on the managed side, so it keeps no storage.
	/// </summary>
	[Description("Transparency settings class.")]
	[ToolboxItem(false)]
	public class Transparency : Vcl.VclProperty
	{
		public Transparency( Vcl.IVclContainer container, string property_name, Transparency other ) : base( container, property_name, other )
		{
		}

		public Transparency( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}
	}
}
