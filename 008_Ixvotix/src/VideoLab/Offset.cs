using System.ComponentModel;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The X,Y offset settings the designer writes for the components' offset properties; the
	/// components take it as the offset type they share with the other Ixvotix libraries.
	/// </summary>
	[Description("X,Y offset settings class.")]
	[ToolboxItem(false)]
	public class Offset : Ixvotix.SignalLab.Offset
	{
		public Offset()
		{
		}
	}
}
