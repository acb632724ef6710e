/*
 * Abstract callback bases of the DVD player, one per native event signature; each only hands its
 * owner on to Vcl.Native._CallbackBase_ and fixes the Delegate signature. A relay class derives
 * from one, overrides Delegate, builds its event args from the values after the first, and calls
 * the handler stored by AddReff with mOwner as the sender.
 */
using System;

namespace Ixvotix.VideoLab.Native.VLDVDPlayer
{
/// <summary>
/// The bases of the DVD player's callback classes. Each declares the Delegate the engine calls
/// when its event happens: the native object first, then the event's values.
/// </summary>
public abstract class _EventHandlerBase_ : Vcl.Native._CallbackBase_
{
	protected _EventHandlerBase_(object aOwner): base(aOwner)
	{
	}

	public abstract void Delegate(Int32 P1);
}

public abstract class _ProgressEventBase_ : Vcl.Native._CallbackBase_
{
	protected _ProgressEventBase_(object aOwner): base(aOwner)
	{
	}

	/// <summary>
	/// The three values are Int64, unlike the Int32 values of the other bases, so an override that
	/// narrows them to Int32 can lose range.
	/// </summary>
	public abstract void Delegate(Int32 P1, Int64 P2, Int64 P3, Int64 P4);
}

public abstract class _DVDAvailableNotifyBase_ : Vcl.Native._CallbackBase_
{
	protected _DVDAvailableNotifyBase_(object aOwner): base(aOwner)
	{
	}

	/// <summary>
	/// _DVDAvailableNotify_ overrides this and wraps only P2 in DVDAvailableNotifyArgs, dropping
	/// P1.
	/// </summary>
	public abstract void Delegate(Int32 P1, bool P2);
}

/// <summary>
/// The number of items now available and the current one.
/// </summary>
public abstract class _DVDChangeNotifyBase_ : Vcl.Native._CallbackBase_
{
	protected _DVDChangeNotifyBase_(object aOwner): base(aOwner)
	{
	}

	/// <summary>
	/// _DVDChangeNotify_ passes P2 and then P3, the count and the current item, to
	/// DVDChangeNotifyArgs in that order.
	/// </summary>
	public abstract void Delegate(Int32 P1, Int32 P2, Int32 P3);
}

public abstract class _DVDIntegerChangeNotifyBase_ : Vcl.Native._CallbackBase_
{
	protected _DVDIntegerChangeNotifyBase_(object aOwner): base(aOwner)
	{
	}

	public abstract void Delegate(Int32 P1, Int32 P2);
}

public abstract class _DVDFloatChangeNotifyBase_ : Vcl.Native._CallbackBase_
{
	protected _DVDFloatChangeNotifyBase_(object aOwner): base(aOwner)
	{
	}

	public abstract void Delegate(Int32 P1, float P2);
}

public abstract class _DVDOptionsChangeNotifyBase_ : Vcl.Native._CallbackBase_
{
	protected _DVDOptionsChangeNotifyBase_(object aOwner): base(aOwner)
	{
	}

	/// <summary>
	/// This has the same signature as _DVDIntegerChangeNotifyBase_ but is a separate type, so a
	/// relay written for one can't be used for the other.
	/// </summary>
	public abstract void Delegate(Int32 P1, Int32 P2);
}

public abstract class _DVDDomainChangeNotifyBase_ : Vcl.Native._CallbackBase_
{
	protected _DVDDomainChangeNotifyBase_(object aOwner): base(aOwner)
	{
	}

	public abstract void Delegate(Int32 P1, DVDDomain P2);
}

public abstract class _DVDErrorNotifyBase_ : Vcl.Native._CallbackBase_
{
	protected _DVDErrorNotifyBase_(object aOwner): base(aOwner)
	{
	}

	/// <summary>
	/// The error comes typed as DVDError and is followed by one more Int32; _DVDWarningNotifyBase_
	/// has the same shape with DVDWarning.
	/// </summary>
	public abstract void Delegate(Int32 P1, DVDError P2, Int32 P3);
}

public abstract class _DVDWarningNotifyBase_ : Vcl.Native._CallbackBase_
{
	protected _DVDWarningNotifyBase_(object aOwner): base(aOwner)
	{
	}

	public abstract void Delegate(Int32 P1, DVDWarning P2, Int32 P3);
}

public abstract class _DVDPlayStoppedNotifyBase_ : Vcl.Native._CallbackBase_
{
	protected _DVDPlayStoppedNotifyBase_(object aOwner): base(aOwner)
	{
	}

	public abstract void Delegate(Int32 P1, DVDPBStopped P2);
}
//---------------------------------------------------------------------------
}
