/*
 * Turns a native DVD play-stopped event into a call on a DVDPlayStoppedNotify delegate. AddReff
 * saves the delegate and registers the named event for the handle. Each native call creates
 * DVDPlayStoppedNotifyArgs from the stop reason and invokes the delegate with the owner as sender.
 */
using System;
using System.Reflection.Emit;
using System.Security.Permissions;
using System.Security;

namespace Ixvotix.VideoLab.Native.VLDVDPlayer
{
public class _DVDPlayStoppedNotify_ : _DVDPlayStoppedNotifyBase_
{
	protected DVDPlayStoppedNotify mCallBack;

	public _DVDPlayStoppedNotify_(object aOwner): base(aOwner)
	{
	}

	/// <summary>
	/// Only the stop value P2 is forwarded; P1 is dropped.
	/// </summary>
	public override void Delegate(Int32 P1, DVDPBStopped P2)
	{
		DVDPlayStoppedNotifyArgs LArgs = new DVDPlayStoppedNotifyArgs(P2);
		mCallBack(mOwner, LArgs);
	}

   public void AddReff(Int32 aHandle, String aEventName, DVDPlayStoppedNotify aDelegate)
	{
      mCallBack = aDelegate;
		AddReffInt(aHandle, aEventName);
   }

   public void RemoveReff(Int32 aHandle, String aEventName, DVDPlayStoppedNotify aDelegate)
   {
		// The registration is cleared only when the delegate passed is null.
		if( aDelegate == null )
         ClearReff(aHandle, aEventName);
	}

   public void CheckReff(Int32 aHandle, String aEventName, DVDPlayStoppedNotify aDelegate)
   {
		// Clears, then registers anew through AddReff, which also replaces the stored delegate.
		if( aDelegate != null && aDelegate.GetInvocationList().GetLength(0) > 0 )
      {
      	ClearReff(aHandle, aEventName);
        	AddReff(aHandle, aEventName, aDelegate);
      }
   }
}
//---------------------------------------------------------------------------
}
