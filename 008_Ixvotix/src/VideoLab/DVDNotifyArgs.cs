using System;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The DVD player's domain (first play, menus, title, stop, ...); the values are the native
	/// codes.
	/// </summary>
	public enum DVDDomain : int
	{
	}

	/// <summary>
	/// A DVD error condition; the values are the native codes.
	/// </summary>
	public enum DVDError : int
	{
	}

	/// <summary>
	/// A DVD warning condition; the values are the native codes.
	/// </summary>
	public enum DVDWarning : int
	{
	}

	/// <summary>
	/// Why the playback stopped; the values are the native codes.
	/// </summary>
	public enum DVDPBStopped : int
	{
	}

	public class DVDAvailableNotifyArgs : EventArgs
	{
		public DVDAvailableNotifyArgs( bool aAvailable )
		{
			Available = aAvailable;
		}

		public bool Available { get; private set; }
	}

	/// <summary>
	/// The number of items (angles, buttons) now available and the current one.
	/// </summary>
	public class DVDChangeNotifyArgs : EventArgs
	{
		public DVDChangeNotifyArgs( int aCount, int aCurrent )
		{
			Count = aCount;
			Current = aCurrent;
		}

		public int Count { get; private set; }
		public int Current { get; private set; }
	}

	public class DVDDomainChangeNotifyArgs : EventArgs
	{
		public DVDDomainChangeNotifyArgs( DVDDomain aDomain )
		{
			Domain = aDomain;
		}

		public DVDDomain Domain { get; private set; }
	}

	public class DVDErrorNotifyArgs : EventArgs
	{
		public DVDErrorNotifyArgs( DVDError aError, int aData )
		{
			Error = aError;
			Data = aData;
		}

		public DVDError Error { get; private set; }
		public int Data { get; private set; }
	}

	public class DVDWarningNotifyArgs : EventArgs
	{
		public DVDWarningNotifyArgs( DVDWarning aWarning, int aData )
		{
			Warning = aWarning;
			Data = aData;
		}

		public DVDWarning Warning { get; private set; }
		public int Data { get; private set; }
	}

	public class DVDFloatChangeNotifyArgs : EventArgs
	{
		public DVDFloatChangeNotifyArgs( float aValue )
		{
			Value = aValue;
		}

		public float Value { get; private set; }
	}

	public class DVDIntegerChangeNotifyArgs : EventArgs
	{
		public DVDIntegerChangeNotifyArgs( int aValue )
		{
			Value = aValue;
		}

		public int Value { get; private set; }
	}

	public class DVDOptionsChangeNotifyArgs : EventArgs
	{
		public DVDOptionsChangeNotifyArgs( DVDAvailableOptions aOptions )
		{
			Options = aOptions;
		}

		public DVDAvailableOptions Options { get; private set; }
	}

	public class DVDPlayStoppedNotifyArgs : EventArgs
	{
		public DVDPlayStoppedNotifyArgs( DVDPBStopped aReason )
		{
			Reason = aReason;
		}

		public DVDPBStopped Reason { get; private set; }
	}

	public class DVDSubPictureChangeNotifyArgs : EventArgs
	{
	}

	/// <summary>
	/// A player's progress: the range it plays in and where it is now.
	/// </summary>
	public class ProgressEventArgs : EventArgs
	{
		public ProgressEventArgs( long aMin, long aMax, long aPosition )
		{
			Min = aMin;
			Max = aMax;
			Position = aPosition;
		}

		public long Min { get; private set; }
		public long Max { get; private set; }
		public long Position { get; private set; }
	}

	public delegate void ProgressEvent( object Sender, ProgressEventArgs Args );
}
