using System;

namespace Ixvotix.VideoLab.Native.VLDVDPlayer
{
/// <summary>
/// Relays one native integer notification (chapter, title, parental level, ...); the first
/// native argument is dropped and only the value reaches the handler.
/// </summary>
public class _DVDIntegerChangeNotify_ : _DVDIntegerChangeNotifyBase_
{
	protected DVDIntegerChangeNotify mCallBack;

	public _DVDIntegerChangeNotify_(object aOwner): base(aOwner)
	{
	}

	public override void Delegate(Int32 P1, Int32 P2)
	{
		DVDIntegerChangeNotifyArgs LArgs = new DVDIntegerChangeNotifyArgs(P2);
		mCallBack(mOwner, LArgs);
	}

	public void AddReff(Int32 aHandle, String aEventName, DVDIntegerChangeNotify aDelegate)
	{
		mCallBack = aDelegate;
		AddReffInt(aHandle, aEventName);
	}

	public void RemoveReff(Int32 aHandle, String aEventName, DVDIntegerChangeNotify aDelegate)
	{
		if( aDelegate == null )
			ClearReff(aHandle, aEventName);
	}

	public void CheckReff(Int32 aHandle, String aEventName, DVDIntegerChangeNotify aDelegate)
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
