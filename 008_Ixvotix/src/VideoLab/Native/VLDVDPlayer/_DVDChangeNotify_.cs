using System;

namespace Ixvotix.VideoLab.Native.VLDVDPlayer
{
/// <summary>
/// Relays native count changes (angles, menu buttons); the first native argument is dropped and
/// the number available and the current one reach the handler.
/// </summary>
public class _DVDChangeNotify_ : _DVDChangeNotifyBase_
{
	protected DVDChangeNotify mCallBack;

	public _DVDChangeNotify_(object aOwner): base(aOwner)
	{
	}

	public override void Delegate(Int32 P1, Int32 P2, Int32 P3)
	{
		DVDChangeNotifyArgs LArgs = new DVDChangeNotifyArgs(P2, P3);
		mCallBack(mOwner, LArgs);
	}

	public void AddReff(Int32 aHandle, String aEventName, DVDChangeNotify aDelegate)
	{
		mCallBack = aDelegate;
		AddReffInt(aHandle, aEventName);
	}

	public void RemoveReff(Int32 aHandle, String aEventName, DVDChangeNotify aDelegate)
	{
		if( aDelegate == null )
			ClearReff(aHandle, aEventName);
	}

	public void CheckReff(Int32 aHandle, String aEventName, DVDChangeNotify aDelegate)
	{
		if( aDelegate != null && aDelegate.GetInvocationList().GetLength(0) > 0 )
		{
			ClearReff(aHandle, aEventName);
			AddReff(aHandle, aEventName, aDelegate);
		}
	}
}
//---------------------------------------------------------------------------
}
