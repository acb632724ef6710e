/*
 * Connects a native error callback to a managed ErrorEvent delegate. Delegate wraps the native
 * arguments in ErrorEventArgs, calls the stored delegate with the owner, and writes Handled back
 * through the ref flag. AddReff stores the delegate before registering the native hook. CheckReff
 * re-registers when the delegate has targets, and RemoveReff clears the hook only when passed
 * null.
 */
using System;

using Vcl.Native;

namespace Ixvotix.VideoLab.Native
{
namespace VLVirtualDub
{	
public class _ErrorEvent_ : _ErrorEventBase_
{
	protected Ixvotix.SignalLab.ErrorEvent mCallBack;
	
	public _ErrorEvent_(object aOwner) : base( aOwner )
	{
	}
	
	public override void Delegate(int P1, String P2, int P3, ref bool P4)
	{
		Ixvotix.SignalLab.ErrorEventArgs e = new Ixvotix.SignalLab.ErrorEventArgs( P2, P3, P4 );
		mCallBack( mOwner, e );
		P4 = e.Handled;
	}
	
	public void AddReff( int aHandle, string aEventName, Ixvotix.SignalLab.ErrorEvent aDelegate )
	{
		mCallBack = aDelegate;
		AddReffInt( aHandle, aEventName );
	}

	public void RemoveReff( int aHandle, string aEventName, Ixvotix.SignalLab.ErrorEvent aDelegate )
	{
		if( aDelegate == null )
			ClearReff( aHandle, aEventName );
	}

	public void CheckReff( int aHandle, string aEventName, Ixvotix.SignalLab.ErrorEvent aDelegate )
	{
    if( ( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength(0) != 0 ))
  		{
	  	ClearReff( aHandle, aEventName );
		  AddReff( aHandle, aEventName, aDelegate );
		  }
	}
}
}
}
