namespace Ixvotix.VideoLab
{
	public enum VideoFormat : int
	{
		Undefined = 0,
		RGB24 = 1,
	}
}

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// What a mixer does once its input streams have stopped; the values are the native codes.
	/// </summary>
	public enum MixerAfterStop : int
	{
	}

	public enum FrameRateSource : int
	{
		rsLargest = 0,
	}

	public enum RemapRadiusMode : int
	{
		vrmVideoFrame = 0,
	}

	public enum InterpolationType : int
	{
		NearestNeighbor = 0,
		Bicubic = 1,
	}
}
