/*
 * Declares the callback types for DVD playback events, such as availability, domain changes,
 * errors, stopped playback and warnings.
 */
namespace Ixvotix.VideoLab
{
/// <summary>
/// Every delegate takes the sender and an argument object; only the argument type differs, and it
/// carries the data for that kind of notification.
/// </summary>
public delegate void DVDAvailableNotify( object Sender, DVDAvailableNotifyArgs Args );
public delegate void DVDChangeNotify( object Sender, DVDChangeNotifyArgs Args );
public delegate void DVDDomainChangeNotify( object Sender, DVDDomainChangeNotifyArgs Args );
public delegate void DVDErrorNotify( object Sender, DVDErrorNotifyArgs Args );
public delegate void DVDFloatChangeNotify( object Sender, DVDFloatChangeNotifyArgs Args );
public delegate void DVDIntegerChangeNotify( object Sender, DVDIntegerChangeNotifyArgs Args );
public delegate void DVDOptionsChangeNotify( object Sender, DVDOptionsChangeNotifyArgs Args );
public delegate void DVDPlayStoppedNotify( object Sender, DVDPlayStoppedNotifyArgs Args );
public delegate void DVDSubPictureChangeNotify( object Sender, DVDSubPictureChangeNotifyArgs Args );
public delegate void DVDWarningNotify( object Sender, DVDWarningNotifyArgs Args );

}
