// Stand-in for types of another product's runtime (Ixvotix.SignalLab) that the wrappers name;
// only the members they use.
using System;

namespace Ixvotix.SignalLab
{
	public enum ClockSource
	{
		Internal,
	}

	public enum CoordinateMode
	{
		ReflectSigned,
	}

	public enum MixerChannelWaitType
	{
		Default,
	}

	public class ErrorEventArgs : EventArgs
	{
		public ErrorEventArgs( string aMessage, int aCode, bool aHandled )
		{
			Message = aMessage;
			Code = aCode;
			Handled = aHandled;
		}

		public string Message { get; private set; }
		public int Code { get; private set; }
		public bool Handled { get; set; }
	}

	public delegate void ErrorEvent( object Sender, ErrorEventArgs Args );
}
