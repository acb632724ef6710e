using System;

namespace Ixvotix.VideoLab.Native.VLDVDPlayer
{
/// <summary>
/// Relays native availability notifications (karaoke, angle block, stills); the first native
/// argument is dropped and only the flag reaches the handler.
/// </summary>
public class _DVDAvailableNotify_ : _DVDAvailableNotifyBase_
{
	protected DVDAvailableNotify mCallBack;

	public _DVDAvailableNotify_(object aOwner): base(aOwner)
	{
	}

	public override void Delegate(Int32 P1, bool P2)
	{
		DVDAvailableNotifyArgs LArgs = new DVDAvailableNotifyArgs(P2);
		mCallBack(mOwner, LArgs);
	}

	public void AddReff(Int32 aHandle, String aEventName, DVDAvailableNotify aDelegate)
	{
		mCallBack = aDelegate;
		AddReffInt(aHandle, aEventName);
	}

	public void RemoveReff(Int32 aHandle, String aEventName, DVDAvailableNotify aDelegate)
	{
		if( aDelegate == null )
			ClearReff(aHandle, aEventName);
	}

	public void CheckReff(Int32 aHandle, String aEventName, DVDAvailableNotify aDelegate)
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
