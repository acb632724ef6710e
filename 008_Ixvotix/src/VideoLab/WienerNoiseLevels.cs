using System;
using System.ComponentModel;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The noise levels of a Wiener filter: its native object is the filter's sub-object of the
	/// property's name.
	/// </summary>
	[Description("Noise levels for the Wiener filter.")]
	[ToolboxItem(false)]
	public class WienerNoiseLevels : Vcl.VclProperty
	{
		public WienerNoiseLevels( Vcl.IVclContainer container, string property_name, WienerNoiseLevels other ) : base( container, property_name, other )
		{
		}

		public WienerNoiseLevels( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		/// <summary>
		/// With no container there is no native object to reach.
		/// </summary>
		public WienerNoiseLevels()
		{
		}
	}
}
