namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The colour of the flames of a fire; the values are the native codes.
	/// </summary>
	public enum FireColor : int
	{
		Default = 0,
		Blue = 1,
	}

	/// <summary>
	/// How a screen capture region is given; the values are the native codes.
	/// </summary>
	public enum CaptureRegionMode : int
	{
		Size = 0,
	}

	/// <summary>
	/// How the size of a captured image is chosen; the values are the native codes.
	/// </summary>
	public enum CaptureSizeMode : int
	{
		SameAsRegion = 0,
	}
}
