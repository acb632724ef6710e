/*
 * Relays a native DVD error event to a DVDErrorNotify delegate. The delegate is stored and the
 * event registered by handle and name in AddReff. Every native call builds DVDErrorNotifyArgs and
 * invokes the delegate with the owner as sender.
 */
using System;
using System.Reflection.Emit;
using System.Security.Permissions;
using System.Security;

namespace Ixvotix.VideoLab.Native.VLDVDPlayer
{
public class _DVDErrorNotify_ : _DVDErrorNotifyBase_
{
	protected DVDErrorNotify mCallBack;

	public _DVDErrorNotify_(object aOwner): base(aOwner)
	{
	}

	/// <summary>
	/// The error value P2 and the number P3 go into the arguments; P1 is dropped.
	/// </summary>
	public override void Delegate(Int32 P1, DVDError P2, Int32 P3)
	{
		DVDErrorNotifyArgs LArgs = new DVDErrorNotifyArgs(P2, P3);
		mCallBack(mOwner, LArgs);
	}

   public void AddReff(Int32 aHandle, String aEventName, DVDErrorNotify aDelegate)
	{
      mCallBack = aDelegate;
		AddReffInt(aHandle, aEventName);
   }

   public void RemoveReff(Int32 aHandle, String aEventName, DVDErrorNotify aDelegate)
   {
		// ClearReff runs only for a null delegate.
		if( aDelegate == null )
         ClearReff(aHandle, aEventName);
	}

   public void CheckReff(Int32 aHandle, String aEventName, DVDErrorNotify aDelegate)
   {
		// A non-null delegate with targets causes a clear followed by a fresh AddReff.
		if( aDelegate != null && aDelegate.GetInvocationList().GetLength(0) > 0 )
      {
      	ClearReff(aHandle, aEventName);
        	AddReff(aHandle, aEventName, aDelegate);
      }
   }
}
//---------------------------------------------------------------------------
}
