namespace Ixvotix.VideoLab
{
	public enum VideoFormat : int
	{
		Undefined = 0,
		RGB24 = 1,
	}
}
