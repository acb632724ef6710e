namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The colour space a component works in; the values are the native codes.
	/// </summary>
	public enum ColorMode : int
	{
		RGB = 0,
	}

	/// <summary>
	/// How a colour lookup table maps the colour components; the values are the native codes.
	/// </summary>
	public enum ColorLookupMode : int
	{
		ByteValue = 0,
	}

	/// <summary>
	/// The form of the Hue Vector a HueVector component gives; the values are the native codes.
	/// </summary>
	public enum HueVectorMode : int
	{
	}
}
