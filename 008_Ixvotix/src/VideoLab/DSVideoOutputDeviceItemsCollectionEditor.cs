using System;

namespace Ixvotix.Design.VideoLab
{
	/// <summary>
	/// Designer editor binding the video output device list to its item type.
	/// </summary>
	internal class DSVideoOutputDeviceItemsCollectionEditor : Vcl.VCLCustomCollectionEditor<Ixvotix.VideoLab.DSVideoOutputDeviceItems, Ixvotix.VideoLab.DSVideoOutputDeviceItem>
	{
		public DSVideoOutputDeviceItemsCollectionEditor( Type type ) : base( type )
		{
		}
	}
}
