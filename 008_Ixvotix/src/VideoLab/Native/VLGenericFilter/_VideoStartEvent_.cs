using System;

using Vcl.Native;

namespace Ixvotix.VideoLab.Native
{
namespace VLGenericFilter
{
/// <summary>
/// Tells a single managed Started handler that frames have begun to arrive.
/// </summary>
public class _VideoStartEvent_ : _VideoStartEventBase_
{
	protected Ixvotix.VideoLab.VideoStartEvent mCallBack;

	public _VideoStartEvent_( object aOwner ) : base( aOwner )
	{
	}

	public override void Delegate( int P1 )
	{
		mCallBack( mOwner, new Ixvotix.VideoLab.VideoStartEventArgs() );
	}

	public void AddReff( int aHandle, string aEventName, Ixvotix.VideoLab.VideoStartEvent aDelegate )
	{
		mCallBack = aDelegate;
		AddReffInt( aHandle, aEventName );
	}

	/// <summary>
	/// Registration is cleared only when no handler is left.
	/// </summary>
	public void RemoveReff( int aHandle, string aEventName, Ixvotix.VideoLab.VideoStartEvent aDelegate )
	{
		if( aDelegate == null )
			ClearReff( aHandle, aEventName );
	}

	public void CheckReff( int aHandle, string aEventName, Ixvotix.VideoLab.VideoStartEvent aDelegate )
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
