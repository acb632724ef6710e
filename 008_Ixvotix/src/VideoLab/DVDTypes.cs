namespace Ixvotix.VideoLab
{
	/// <summary>
	/// A DVD time code: hours, minutes, seconds and frames.
	/// </summary>
	public struct DVDTime
	{
		public byte Hours;
		public byte Minutes;
		public byte Seconds;
		public byte Frames;
	}

	/// <summary>
	/// A place on the disc: the title and the chapter in it.
	/// </summary>
	public struct DVDPosition
	{
		public int Title;
		public int Chapter;
	}

	/// <summary>
	/// A DVD menu; the values are the native codes.
	/// </summary>
	public enum DVDSubMenu : int
	{
	}

	/// <summary>
	/// The language extension of a default audio language; the values are the native codes.
	/// </summary>
	public enum DVDAudioLangExtetnsion : int
	{
		dvdUndefined = 0,
	}

	/// <summary>
	/// The karaoke mixing channels to play, kept as the native bit mask. Made from a native
	/// object's property, FromInt writes the new mask back there.
	/// </summary>
	public class DVDKaraokeMode
	{
		readonly int m_Handle;
		readonly string m_Name;
		int m_Value;

		public DVDKaraokeMode( int aValue )
		{
			m_Value = aValue;
		}

		public DVDKaraokeMode( int aHandle, string aName, int aValue )
		{
			m_Handle = aHandle;
			m_Name = aName;
			m_Value = aValue;
		}

		public int AsInt()
		{
			return m_Value;
		}

		public void FromInt( int aValue )
		{
			m_Value = aValue;
			if( m_Handle != 0 )
				Vcl.Native.Access.VCL_SetIntegerProperty( m_Handle, m_Name, aValue );
		}
	}

	/// <summary>
	/// The set of player operations available now, as the native bit mask.
	/// </summary>
	public class DVDAvailableOptions
	{
		readonly int m_Value;

		public DVDAvailableOptions( int aValue )
		{
			m_Value = aValue;
		}

		public int AsInt()
		{
			return m_Value;
		}
	}

	/// <summary>
	/// A set of DVD menus, as the native bit mask.
	/// </summary>
	public class DVDSubMenus
	{
		readonly int m_Value;

		public DVDSubMenus( int aValue )
		{
			m_Value = aValue;
		}

		public int AsInt()
		{
			return m_Value;
		}
	}

	/// <summary>
	/// A set of parental levels, as the native bit mask.
	/// </summary>
	public class DVDParentalLevelSet
	{
		readonly int m_Value;

		public DVDParentalLevelSet( int aValue )
		{
			m_Value = aValue;
		}

		public int AsInt()
		{
			return m_Value;
		}
	}
}
