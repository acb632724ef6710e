/*
 * Passes a native DVD warning event on to a DVDWarningNotify delegate. AddReff stores the delegate
 * and registers the event by handle and name. On each native call, the warning and its number are
 * wrapped in DVDWarningNotifyArgs and the delegate is invoked with the owner as sender.
 */
using System;
using System.Reflection.Emit;
using System.Security.Permissions;
using System.Security;

namespace Ixvotix.VideoLab.Native.VLDVDPlayer
{
public class _DVDWarningNotify_ : _DVDWarningNotifyBase_
{
	protected DVDWarningNotify mCallBack;

	public _DVDWarningNotify_(object aOwner): base(aOwner)
	{
	}

	/// <summary>
	/// The warning value P2 and the number P3 are forwarded; P1 is not.
	/// </summary>
	public override void Delegate(Int32 P1, DVDWarning P2, Int32 P3)
	{
		DVDWarningNotifyArgs LArgs = new DVDWarningNotifyArgs(P2, P3);
		mCallBack(mOwner, LArgs);
	}

   public void AddReff(Int32 aHandle, String aEventName, DVDWarningNotify aDelegate)
	{
      mCallBack = aDelegate;
		AddReffInt(aHandle, aEventName);
   }

   public void RemoveReff(Int32 aHandle, String aEventName, DVDWarningNotify aDelegate)
   {
		// A non-null delegate leaves the registration untouched.
		if( aDelegate == null )
         ClearReff(aHandle, aEventName);
	}

   public void CheckReff(Int32 aHandle, String aEventName, DVDWarningNotify aDelegate)
   {
		// The registration is cleared and then made again with the given delegate.
		if( aDelegate != null && aDelegate.GetInvocationList().GetLength(0) > 0 )
      {
      	ClearReff(aHandle, aEventName);
        	AddReff(aHandle, aEventName, aDelegate);
      }
   }
}
//---------------------------------------------------------------------------
}
