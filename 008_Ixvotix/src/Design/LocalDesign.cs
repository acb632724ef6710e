using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Ixvotix.Design.VideoLab
{
	/// <summary>
	/// The designer the components name; it adds nothing to the framework's.
	/// </summary>
	public class LocalComponentDesigner : ComponentDesigner
	{
	}

	/// <summary>
	/// The property editor the components name; it adds nothing to the framework's.
	/// </summary>
	public class LocalPropertyEditor : UITypeEditor
	{
	}
}
