/*
 * Bridges a native DVD domain-change event to a managed DVDDomainChangeNotify delegate. AddReff
 * stores one delegate and registers the event by handle and name. Each native call is then turned
 * into DVDDomainChangeNotifyArgs and passed to that delegate, with the owner as sender.
 */
using System;
using System.Reflection.Emit;
using System.Security.Permissions;
using System.Security;

namespace Ixvotix.VideoLab.Native.VLDVDPlayer
{
public class _DVDDomainChangeNotify_ : _DVDDomainChangeNotifyBase_
{
	protected DVDDomainChangeNotify mCallBack;

	public _DVDDomainChangeNotify_(object aOwner): base(aOwner)
	{
	}

	/// <summary>
	/// P1 is not forwarded; only the domain value P2 reaches the arguments.
	/// </summary>
	public override void Delegate(Int32 P1, DVDDomain P2)
	{
		DVDDomainChangeNotifyArgs LArgs = new DVDDomainChangeNotifyArgs(P2);
		mCallBack(mOwner, LArgs);
	}

   public void AddReff(Int32 aHandle, String aEventName, DVDDomainChangeNotify aDelegate)
	{
      // A later AddReff overwrites the stored delegate rather than combining with it.
      mCallBack = aDelegate;
		AddReffInt(aHandle, aEventName);
   }

   public void RemoveReff(Int32 aHandle, String aEventName, DVDDomainChangeNotify aDelegate)
   {
		// The registration is cleared only when the delegate passed is null; a non-null delegate
		// leaves it in place.
		if( aDelegate == null )
         ClearReff(aHandle, aEventName);
	}

   public void CheckReff(Int32 aHandle, String aEventName, DVDDomainChangeNotify aDelegate)
   {
		// Re-registration clears the old registration first, then AddReff stores the new delegate
		// and registers again.
		if( aDelegate != null && aDelegate.GetInvocationList().GetLength(0) > 0 )
      {
      	ClearReff(aHandle, aEventName);
        	AddReff(aHandle, aEventName, aDelegate);
      }
   }
}
//---------------------------------------------------------------------------
}
