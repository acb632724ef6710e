/*
 * Forwards a native DVD available-options change to a DVDOptionsChangeNotify delegate. AddReff
 * stores the delegate and registers the event by handle and name. Each native call wraps the raw
 * options in DVDOptionsChangeNotifyArgs for the delegate, with the owner as sender.
 */
using System;
using System.Reflection.Emit;
using System.Security.Permissions;
using System.Security;

namespace Ixvotix.VideoLab.Native.VLDVDPlayer
{
public class _DVDOptionsChangeNotify_ : _DVDOptionsChangeNotifyBase_
{
	protected DVDOptionsChangeNotify mCallBack;

	public _DVDOptionsChangeNotify_(object aOwner): base(aOwner)
	{
	}

	/// <summary>
	/// The raw Int32 P2 is wrapped in DVDAvailableOptions before being passed on; P1 is ignored.
	/// </summary>
	public override void Delegate(Int32 P1, Int32 P2)
	{
		DVDOptionsChangeNotifyArgs LArgs = new DVDOptionsChangeNotifyArgs(new DVDAvailableOptions(P2));
		mCallBack(mOwner, LArgs);
	}

   public void AddReff(Int32 aHandle, String aEventName, DVDOptionsChangeNotify aDelegate)
	{
      mCallBack = aDelegate;
		AddReffInt(aHandle, aEventName);
   }

   public void RemoveReff(Int32 aHandle, String aEventName, DVDOptionsChangeNotify aDelegate)
   {
		// The registration is removed only when the delegate given is null.
		if( aDelegate == null )
         ClearReff(aHandle, aEventName);
	}

   public void CheckReff(Int32 aHandle, String aEventName, DVDOptionsChangeNotify aDelegate)
   {
		// When the delegate is non-null and has targets, the old registration is cleared before
		// AddReff registers again.
		if( aDelegate != null && aDelegate.GetInvocationList().GetLength(0) > 0 )
      {
      	ClearReff(aHandle, aEventName);
        	AddReff(aHandle, aEventName, aDelegate);
      }
   }
}
//---------------------------------------------------------------------------
}
