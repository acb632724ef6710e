/*
 * Adapts a native event with no payload to a standard EventHandler. AddReff stores the handler and
 * registers the event by handle and name. Each native call invokes the handler with the owner as
 * sender.
 */
using System;
using System.Reflection.Emit;
using System.Security.Permissions;
using System.Security;

namespace Ixvotix.VideoLab.Native.VLDVDPlayer
{
public class _EventHandler_ : _EventHandlerBase_
{
	protected EventHandler mCallBack;

	public _EventHandler_(object aOwner): base(aOwner)
	{
	}

	/// <summary>
	/// Only P1 arrives from the native side, and it is dropped; the handler receives a new, empty
	/// EventArgs.
	/// </summary>
	public override void Delegate(Int32 P1)
	{
		mCallBack(mOwner, new EventArgs());
	}

   public void AddReff(Int32 aHandle, String aEventName, EventHandler aDelegate)
	{
      mCallBack = aDelegate;
		AddReffInt(aHandle, aEventName);
   }
    public void RemoveReff(Int32 aHandle, String aEventName, EventHandler aDelegate)
    {
        // The registration is cleared only when the handler passed is null.
        if (aDelegate == null)
            ClearReff(aHandle, aEventName);
    }

    public void CheckReff(Int32 aHandle, String aEventName, EventHandler aDelegate)
    {
        // The old registration is cleared before AddReff stores the handler and registers again.
        if (aDelegate != null && aDelegate.GetInvocationList().GetLength(0) > 0)
        {
            ClearReff(aHandle, aEventName);
            AddReff(aHandle, aEventName, aDelegate);
        }
    }
}
//---------------------------------------------------------------------------
}
