using System;

using Vcl.Native;

namespace Ixvotix.VideoLab.Native
{
namespace VLGenericFilter
{
/// <summary>
/// Passes each native frame to a single managed ProcessData handler, with the in and out buffers.
/// </summary>
public class _VideoProcessDataEvent_ : _VideoProcessDataEventBase_
{
	protected Ixvotix.VideoLab.VideoProcessDataEvent mCallBack;

	public _VideoProcessDataEvent_( object aOwner ) : base( aOwner )
	{
	}

	public override void Delegate( int P1, int P2, int P3 )
	{
		mCallBack( mOwner, new Ixvotix.VideoLab.VideoProcessDataEventArgs( new Ixvotix.VideoLab.VideoBuffer( P2 ), new Ixvotix.VideoLab.VideoBuffer( P3 ) ) );
	}

	public void AddReff( int aHandle, string aEventName, Ixvotix.VideoLab.VideoProcessDataEvent aDelegate )
	{
		mCallBack = aDelegate;
		AddReffInt( aHandle, aEventName );
	}

	/// <summary>
	/// Registration is cleared only when no handler is left.
	/// </summary>
	public void RemoveReff( int aHandle, string aEventName, Ixvotix.VideoLab.VideoProcessDataEvent aDelegate )
	{
		if( aDelegate == null )
			ClearReff( aHandle, aEventName );
	}

	public void CheckReff( int aHandle, string aEventName, Ixvotix.VideoLab.VideoProcessDataEvent aDelegate )
	{
		if( ( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength(0) != 0 ))
		{
			ClearReff( aHandle, aEventName );
			AddReff( aHandle, aEventName, aDelegate );
		}
	}
}
}
}
