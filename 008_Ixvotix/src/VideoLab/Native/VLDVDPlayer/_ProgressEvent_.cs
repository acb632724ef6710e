/*
 * Relays a native progress event to a ProgressEvent delegate. AddReff stores the delegate and
 * registers the event by handle and name. Each native call packs the three 64-bit values into
 * ProgressEventArgs and invokes the delegate with the owner as sender.
 */
using System;
using System.Reflection.Emit;
using System.Security.Permissions;
using System.Security;

namespace Ixvotix.VideoLab.Native.VLDVDPlayer
{
public class _ProgressEvent_ : _ProgressEventBase_
{
	protected ProgressEvent mCallBack;

	public _ProgressEvent_(object aOwner): base(aOwner)
	{
	}

	/// <summary>
	/// P2, P3 and P4 go to ProgressEventArgs in the same order; P1 is not forwarded.
	/// </summary>
	public override void Delegate(Int32 P1, Int64 P2, Int64 P3, Int64 P4)
	{
		ProgressEventArgs LArgs = new ProgressEventArgs(P2, P3, P4);
		mCallBack(mOwner, LArgs);
	}

   public void AddReff(Int32 aHandle, String aEventName, ProgressEvent aDelegate)
	{
      mCallBack = aDelegate;
		AddReffInt(aHandle, aEventName);
   }

   public void RemoveReff(Int32 aHandle, String aEventName, ProgressEvent aDelegate)
   {
		// Clearing happens only when the delegate given is null.
		if( aDelegate == null )
         ClearReff(aHandle, aEventName);
	}

   public void CheckReff(Int32 aHandle, String aEventName, ProgressEvent aDelegate)
   {
		// Clears the current registration, then re-registers and replaces the stored delegate.
		if( aDelegate != null && aDelegate.GetInvocationList().GetLength(0) > 0 )
      {
      	ClearReff(aHandle, aEventName);
        	AddReff(aHandle, aEventName, aDelegate);
      }
   }
}
//---------------------------------------------------------------------------
}
