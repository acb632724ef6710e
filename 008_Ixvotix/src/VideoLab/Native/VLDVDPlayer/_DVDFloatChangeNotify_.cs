/*
 * Connects a native DVD event that carries a float value to a DVDFloatChangeNotify delegate.
 * AddReff keeps the delegate and registers the named event on the handle. Native calls are wrapped
 * in DVDFloatChangeNotifyArgs and delivered with the owner as sender.
 */
using System;
using System.Reflection.Emit;
using System.Security.Permissions;
using System.Security;

namespace Ixvotix.VideoLab.Native.VLDVDPlayer
{
public class _DVDFloatChangeNotify_ : _DVDFloatChangeNotifyBase_
{
	protected DVDFloatChangeNotify mCallBack;

	public _DVDFloatChangeNotify_(object aOwner): base(aOwner)
	{
	}

	/// <summary>
	/// Only the float P2 is passed on; P1 is not used.
	/// </summary>
	public override void Delegate(Int32 P1, float P2)
	{
		DVDFloatChangeNotifyArgs LArgs = new DVDFloatChangeNotifyArgs(P2);
		mCallBack(mOwner, LArgs);
	}

   public void AddReff(Int32 aHandle, String aEventName, DVDFloatChangeNotify aDelegate)
	{
      mCallBack = aDelegate;
		AddReffInt(aHandle, aEventName);
   }

   public void RemoveReff(Int32 aHandle, String aEventName, DVDFloatChangeNotify aDelegate)
   {
		// A null delegate clears the registration; otherwise nothing happens.
		if( aDelegate == null )
         ClearReff(aHandle, aEventName);
	}

   public void CheckReff(Int32 aHandle, String aEventName, DVDFloatChangeNotify aDelegate)
   {
		// Clears and then re-adds the registration, replacing the stored delegate.
		if( aDelegate != null && aDelegate.GetInvocationList().GetLength(0) > 0 )
      {
      	ClearReff(aHandle, aEventName);
        	AddReff(aHandle, aEventName, aDelegate);
      }
   }
}
//---------------------------------------------------------------------------
}
