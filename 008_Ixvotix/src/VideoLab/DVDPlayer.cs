/*
 * Exposes a native DVD player to .NET as a designer component, forwarding every property, method
 * and event to native calls keyed by the handle that Get_Own_Handle returns. While that handle is
 * zero, writes to the settable scalar properties are held in a private temporary storage object.
 * VCL_PopulateFromStorage later rebuilds the handle-bound child objects, replays the stored Path,
 * Enabled, Paused and CanIgnoreOutputs onto the native object, and re-checks every event
 * subscription. Every constructor calls _VCL_InitializeDefaults, and MakeVCLInstance calls it when
 * no update is in progress. It loads the native library, optionally opens the native instance, and
 * creates the event dispatchers, OpenWire pins and child settings objects in that order. Disposal
 * unregisters the pins and clears the native event references before disposing the pins and
 * children and handing over to the base class.
 */
namespace Ixvotix.VideoLab
{

#region GEN_HEADER
#pragma warning disable
#endregion

#region GEN_NATIVE_IMPORT
#pragma warning restore
#endregion

#region GEN_COMMON_SOURCE
#pragma warning restore
#endregion
#region GEN_CLASS_HEADER
/// <summary>
/// The component keeps its state in four places. The first is the native object reached through
/// Get_Own_Handle. The second is the temporary storage used while there is no handle. The third is
/// one delegate and dispatcher pair for each of the fourteen events. The fourth is six OpenWire
/// pins plus fourteen child objects, which are recreated by _VCL_InitializeDefaults and, for most
/// of them, by their property setters.
/// </summary>
[global::System.Drawing.ToolboxBitmapAttribute(typeof(Ixvotix.VideoLab.DVDPlayer))]
[global::System.ComponentModel.TypeConverterAttribute(typeof(global::Vcl.VCLCopmonentConverter))]
[global::System.ComponentModel.ToolboxItem(true)]
[global::System.ComponentModel.Description("Plays DVDs.")]
[global::System.ComponentModel.Designer(typeof(global::Ixvotix.Design.VideoLab.LocalComponentDesigner))]
public class DVDPlayer :
    global::Vcl.VclComponent
{
#endregion

#region VCL_MIDDLE_EVENT
    /// <summary>
    /// Every event follows one pattern. The managed delegate field accumulates handlers, and after
    /// each change the dispatcher receives the whole combined delegate, together with the handle
    /// and the native event name. For example, adding handlers A and then B passes A+B to AddReff.
    /// Removing A then passes only B to RemoveReff, and removing B as well passes null.
    /// </summary>
    [global::System.ComponentModel.Description("Player progress notification event.")]
    public event global::Ixvotix.VideoLab.ProgressEvent Progress
    {
        // The handler is combined into the field before AddReff, so the dispatcher is given the
        // list that already includes it rather than the list from before the add.
        add
        {
            __m_VCL_OnProgress += value;
            // The handle may still be zero at this point. VCL_PopulateFromStorage calls CheckReff
            // with the same name and delegate once a nonzero handle exists, so handlers added
            // earlier are registered then.
            __m_VCL_OnProgressDispatch.AddReff( Get_Own_Handle(), "OnProgress", __m_VCL_OnProgress );
        }
        // Removal mirrors add: the handler is taken out of the field first, and RemoveReff then
        // receives whatever remains, which is null once the last handler is gone.
        remove
        {
            __m_VCL_OnProgress -= value;
            __m_VCL_OnProgressDispatch.RemoveReff( Get_Own_Handle(), "OnProgress", __m_VCL_OnProgress );
        }
    }

    /// <summary>
    /// Maps to the native name OnStop through a plain EventHandler dispatcher. Its own dispatcher
    /// instance keeps it separate from PlaybackStop, which uses a different native name and
    /// delegate type.
    /// </summary>
    [global::System.ComponentModel.Description("On playback stop event.")]
    public event global::System.EventHandler Stopped
    {
        add
        {
            __m_VCL_OnStop += value;
            __m_VCL_OnStopDispatch.AddReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
        }
        remove
        {
            __m_VCL_OnStop -= value;
            __m_VCL_OnStopDispatch.RemoveReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
        }
    }

    /// <summary>
    /// Bound to the native name OnChapterAutoStop. It shares the EventHandler dispatcher type with
    /// Stopped but not the instance, so adding or removing here only touches this event's
    /// registration.
    /// </summary>
    [global::System.ComponentModel.Description("On that playback stopped as the result of a call to the TVLDVDChapter.PlayChapters method.")]
    public event global::System.EventHandler ChapterAutoStop
    {
        add
        {
            __m_VCL_OnChapterAutoStop += value;
            __m_VCL_OnChapterAutoStopDispatch.AddReff( Get_Own_Handle(), "OnChapterAutoStop", __m_VCL_OnChapterAutoStop );
        }
        remove
        {
            __m_VCL_OnChapterAutoStop -= value;
            __m_VCL_OnChapterAutoStopDispatch.RemoveReff( Get_Own_Handle(), "OnChapterAutoStop", __m_VCL_OnChapterAutoStop );
        }
    }

    /// <summary>
    /// Uses DVDIntegerChangeNotify, the same delegate type as TitleChange. Each event has its own
    /// dispatcher field and native name, so subscribing to one never changes the other's handler
    /// list.
    /// </summary>
    [global::System.ComponentModel.Description("On started playback of a new chapter.")]
    public event global::Ixvotix.VideoLab.DVDIntegerChangeNotify ChapterStart
    {
        add
        {
            __m_VCL_OnChapterStart += value;
            __m_VCL_OnChapterStartDispatch.AddReff( Get_Own_Handle(), "OnChapterStart", __m_VCL_OnChapterStart );
        }
        remove
        {
            __m_VCL_OnChapterStart -= value;
            __m_VCL_OnChapterStartDispatch.RemoveReff( Get_Own_Handle(), "OnChapterStart", __m_VCL_OnChapterStart );
        }
    }

    /// <summary>
    /// Bound to the native name OnDiskEjected through its own EventHandler dispatcher, created in
    /// _VCL_InitializeDefaults before any subscription can happen.
    /// </summary>
    [global::System.ComponentModel.Description("On whether a disc was ejected.")]
    public event global::System.EventHandler DiskEjected
    {
        add
        {
            __m_VCL_OnDiskEjected += value;
            __m_VCL_OnDiskEjectedDispatch.AddReff( Get_Own_Handle(), "OnDiskEjected", __m_VCL_OnDiskEjected );
        }
        remove
        {
            __m_VCL_OnDiskEjected -= value;
            __m_VCL_OnDiskEjectedDispatch.RemoveReff( Get_Own_Handle(), "OnDiskEjected", __m_VCL_OnDiskEjected );
        }
    }

    /// <summary>
    /// Bound to the native name OnDiskInserted. It has its own dispatcher instance, even though the
    /// delegate type matches DiskEjected.
    /// </summary>
    [global::System.ComponentModel.Description("On whether a disc was inserted into the drive.")]
    public event global::System.EventHandler DiskInserted
    {
        add
        {
            __m_VCL_OnDiskInserted += value;
            __m_VCL_OnDiskInsertedDispatch.AddReff( Get_Own_Handle(), "OnDiskInserted", __m_VCL_OnDiskInserted );
        }
        remove
        {
            __m_VCL_OnDiskInserted -= value;
            __m_VCL_OnDiskInsertedDispatch.RemoveReff( Get_Own_Handle(), "OnDiskInserted", __m_VCL_OnDiskInserted );
        }
    }

    /// <summary>
    /// Uses the DVDDomainChangeNotify delegate. That is the only event paired with the
    /// _DVDDomainChangeNotify_ dispatcher type, and it maps to the native name OnDomainChange.
    /// </summary>
    [global::System.ComponentModel.Description("On new DVD player's domain.")]
    public event global::Ixvotix.VideoLab.DVDDomainChangeNotify DomainChange
    {
        add
        {
            __m_VCL_OnDomainChange += value;
            __m_VCL_OnDomainChangeDispatch.AddReff( Get_Own_Handle(), "OnDomainChange", __m_VCL_OnDomainChange );
        }
        remove
        {
            __m_VCL_OnDomainChange -= value;
            __m_VCL_OnDomainChangeDispatch.RemoveReff( Get_Own_Handle(), "OnDomainChange", __m_VCL_OnDomainChange );
        }
    }

    /// <summary>
    /// Separate from Stopped: this event maps to OnPlaybackStop and carries a DVDPlayStoppedNotify
    /// delegate, while Stopped maps to OnStop with a plain EventHandler.
    /// </summary>
    [global::System.ComponentModel.Description("On playback stop event.")]
    public event global::Ixvotix.VideoLab.DVDPlayStoppedNotify PlaybackStop
    {
        add
        {
            __m_VCL_OnPlaybackStop += value;
            __m_VCL_OnPlaybackStopDispatch.AddReff( Get_Own_Handle(), "OnPlaybackStop", __m_VCL_OnPlaybackStop );
        }
        remove
        {
            __m_VCL_OnPlaybackStop -= value;
            __m_VCL_OnPlaybackStopDispatch.RemoveReff( Get_Own_Handle(), "OnPlaybackStop", __m_VCL_OnPlaybackStop );
        }
    }

    /// <summary>
    /// Bound to the native name OnPlayPeriodAutoStop through its own EventHandler dispatcher.
    /// </summary>
    [global::System.ComponentModel.Description("On finished playing the specified title segment.")]
    public event global::System.EventHandler PlayPeriodAutoStop
    {
        add
        {
            __m_VCL_OnPlayPeriodAutoStop += value;
            __m_VCL_OnPlayPeriodAutoStopDispatch.AddReff( Get_Own_Handle(), "OnPlayPeriodAutoStop", __m_VCL_OnPlayPeriodAutoStop );
        }
        remove
        {
            __m_VCL_OnPlayPeriodAutoStop -= value;
            __m_VCL_OnPlayPeriodAutoStopDispatch.RemoveReff( Get_Own_Handle(), "OnPlayPeriodAutoStop", __m_VCL_OnPlayPeriodAutoStop );
        }
    }

    /// <summary>
    /// Shares its delegate and dispatcher types with ChapterStart but uses the native name
    /// OnTitleChange and separate fields.
    /// </summary>
    [global::System.ComponentModel.Description("On when the current title number changes.")]
    public event global::Ixvotix.VideoLab.DVDIntegerChangeNotify TitleChange
    {
        add
        {
            __m_VCL_OnTitleChange += value;
            __m_VCL_OnTitleChangeDispatch.AddReff( Get_Own_Handle(), "OnTitleChange", __m_VCL_OnTitleChange );
        }
        remove
        {
            __m_VCL_OnTitleChange -= value;
            __m_VCL_OnTitleChangeDispatch.RemoveReff( Get_Own_Handle(), "OnTitleChange", __m_VCL_OnTitleChange );
        }
    }

    /// <summary>
    /// Bound to the native name OnNoAutoPlay through its own EventHandler dispatcher.
    /// </summary>
    [global::System.ComponentModel.Description("On the DVD can't play automatically.")]
    public event global::System.EventHandler NoAutoPlay
    {
        add
        {
            __m_VCL_OnNoAutoPlay += value;
            __m_VCL_OnNoAutoPlayDispatch.AddReff( Get_Own_Handle(), "OnNoAutoPlay", __m_VCL_OnNoAutoPlay );
        }
        remove
        {
            __m_VCL_OnNoAutoPlay -= value;
            __m_VCL_OnNoAutoPlayDispatch.RemoveReff( Get_Own_Handle(), "OnNoAutoPlay", __m_VCL_OnNoAutoPlay );
        }
    }

    /// <summary>
    /// Uses the DVDOptionsChangeNotify delegate with its matching dispatcher type, under the native
    /// name OnOptionsChange.
    /// </summary>
    [global::System.ComponentModel.Description("On available set of interface methods has changed.")]
    public event global::Ixvotix.VideoLab.DVDOptionsChangeNotify OptionsChange
    {
        add
        {
            __m_VCL_OnOptionsChange += value;
            __m_VCL_OnOptionsChangeDispatch.AddReff( Get_Own_Handle(), "OnOptionsChange", __m_VCL_OnOptionsChange );
        }
        remove
        {
            __m_VCL_OnOptionsChange -= value;
            __m_VCL_OnOptionsChangeDispatch.RemoveReff( Get_Own_Handle(), "OnOptionsChange", __m_VCL_OnOptionsChange );
        }
    }

    /// <summary>
    /// Bound to OnDVDError with the DVDErrorNotify delegate. Like the other events, it is
    /// re-checked in VCL_PopulateFromStorage and cleared in bs.
    /// </summary>
    [global::System.ComponentModel.Description("On a DVD error condition.")]
    public event global::Ixvotix.VideoLab.DVDErrorNotify DVDError
    {
        add
        {
            __m_VCL_OnDVDError += value;
            __m_VCL_OnDVDErrorDispatch.AddReff( Get_Own_Handle(), "OnDVDError", __m_VCL_OnDVDError );
        }
        remove
        {
            __m_VCL_OnDVDError -= value;
            __m_VCL_OnDVDErrorDispatch.RemoveReff( Get_Own_Handle(), "OnDVDError", __m_VCL_OnDVDError );
        }
    }

    /// <summary>
    /// Bound to OnDVDWarning with the DVDWarningNotify delegate. It has its own dispatcher, so it
    /// is independent of DVDError.
    /// </summary>
    [global::System.ComponentModel.Description("On a DVD warning condition.")]
    public event global::Ixvotix.VideoLab.DVDWarningNotify DVDWarning
    {
        add
        {
            __m_VCL_OnDVDWarning += value;
            __m_VCL_OnDVDWarningDispatch.AddReff( Get_Own_Handle(), "OnDVDWarning", __m_VCL_OnDVDWarning );
        }
        remove
        {
            __m_VCL_OnDVDWarning -= value;
            __m_VCL_OnDVDWarningDispatch.RemoveReff( Get_Own_Handle(), "OnDVDWarning", __m_VCL_OnDVDWarning );
        }
    }
#endregion

#region GEN_MIDDLE_PUBLIC
    /// <summary>
    /// Is true exactly while the temporary storage object exists. A property setter or
    /// VCL_PopulateStorage creates it, and VCL_PopulateFromStorage or VCL_DestroyIntStorge sets the
    /// field back to null.
    /// </summary>
    public override bool Get_Has_Storage()
    {
        return( __VCL_TMP_Storage__ != null );
    }

    /// <summary>
    /// Snapshots the four persisted scalar properties into a new storage object, so their values
    /// survive while the native side is reworked. It then runs the base step with the same
    /// InvalidateHandle flag.
    /// </summary>
    public override void VCL_PopulateStorage( bool InvalidateHandle )
    {
        // An existing storage object is kept as it is, so values already written by setters while
        // no handle existed are not overwritten by a second snapshot.
        if( __VCL_TMP_Storage__ == null )
        {
            __T_VCL_TMP_STORAGE__ Temp = new __T_VCL_TMP_STORAGE__();

            // Values are read only while a handle exists. With a zero handle, Temp is installed
            // with none of its slots set.
            if( Get_Own_Handle() != 0 )
            {
                // These reads happen before Temp is placed in the field. The Enabled and Paused
                // getters return the storage slot whenever storage exists, so installing Temp
                // first would make them read its unset values instead of the native ones.
                Temp.Path.Set( Path );
                Temp.Enabled.Set( Enabled );
                Temp.Paused.Set( Paused );
                Temp.CanIgnoreOutputs.Set( CanIgnoreOutputs );
            }

            // From here on, every setter writes into storage rather than the native object, even
            // though a handle may still exist, until VCL_PopulateFromStorage or
            // VCL_DestroyIntStorge clears the field.
            __VCL_TMP_Storage__ = Temp;
        }

        base.VCL_PopulateStorage( InvalidateHandle );
    }

    /// <summary>
    /// Restores native-side state once a handle exists. With a zero handle, this method only calls
    /// the base step.
    /// </summary>
    public override void VCL_PopulateFromStorage()
    {
        if( Get_Own_Handle() != 0 )
        {
            // Each handle-bound child is detached from this container and rebuilt from the pointer
            // the native player now reports. The previous wrapper is passed as the constructor's
            // last argument. The same steps repeat for Interlacing, Text, Titles and Volume.
            Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_AspectRatio );
            __m_VCL_AspectRatio = new Ixvotix.VideoLab.BasicAspectRatio((Vcl.IVclContainer)this, Ixvotix.VideoLab.Native.TVLDVDPlayer.GetVC_AspectRatio( Get_Own_Handle()), __m_VCL_AspectRatio );

            Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Interlacing );
            __m_VCL_Interlacing = new Ixvotix.VideoLab.DSVideoInterlacing((Vcl.IVclContainer)this, Ixvotix.VideoLab.Native.TVLDVDPlayer.GetVC_Interlacing( Get_Own_Handle()), __m_VCL_Interlacing );

            Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Text );
            __m_VCL_Text = new Ixvotix.VideoLab.DVDText((Vcl.IVclContainer)this, Ixvotix.VideoLab.Native.TVLDVDPlayer.GetVC_Text( Get_Own_Handle()), __m_VCL_Text );

            Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Titles );
            __m_VCL_Titles = new Ixvotix.VideoLab.DVDTitles((Vcl.IVclContainer)this, Ixvotix.VideoLab.Native.TVLDVDPlayer.GetVC_Titles( Get_Own_Handle()), __m_VCL_Titles );

            Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Volume );
            __m_VCL_Volume = new Ixvotix.VideoLab.DVDVolume((Vcl.IVclContainer)this, Ixvotix.VideoLab.Native.TVLDVDPlayer.GetVC_Volume( Get_Own_Handle()), __m_VCL_Volume );

            // Storage is taken out of the field before the replay. The property setters below then
            // see a null storage and a nonzero handle, so they write to the native object instead
            // of back into storage.
            if( __VCL_TMP_Storage__ != null )
            {
                var Temp = __VCL_TMP_Storage__;
                __VCL_TMP_Storage__ = null;

                // Only slots that were set are replayed. For example, if only Paused was set while
                // there was no handle, Path, Enabled and CanIgnoreOutputs keep whatever the native
                // object already holds.
                if( Temp.Path.IsAssigned() )
                    Path = Temp.Path.Get();

                if( Temp.Enabled.IsAssigned() )
                    Enabled = Temp.Enabled.Get();

                if( Temp.Paused.IsAssigned() )
                    Paused = Temp.Paused.Get();

                if( Temp.CanIgnoreOutputs.IsAssigned() )
                    CanIgnoreOutputs = Temp.CanIgnoreOutputs.Get();

                // Temp is disposed only if its runtime type implements IDisposable. Either way, it
                // is no longer referenced after this method.
                if( Temp is global::System.IDisposable )
                    ( Temp as global::System.IDisposable ).Dispose();

            }
            // Registers each event's current combined delegate with its dispatcher under the
            // now-valid handle. This covers handlers that were added while the handle was zero.
            __m_VCL_OnProgressDispatch.CheckReff( Get_Own_Handle(), "OnProgress", __m_VCL_OnProgress );
            __m_VCL_OnStopDispatch.CheckReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
            __m_VCL_OnChapterAutoStopDispatch.CheckReff( Get_Own_Handle(), "OnChapterAutoStop", __m_VCL_OnChapterAutoStop );
            __m_VCL_OnChapterStartDispatch.CheckReff( Get_Own_Handle(), "OnChapterStart", __m_VCL_OnChapterStart );
            __m_VCL_OnDiskEjectedDispatch.CheckReff( Get_Own_Handle(), "OnDiskEjected", __m_VCL_OnDiskEjected );
            __m_VCL_OnDiskInsertedDispatch.CheckReff( Get_Own_Handle(), "OnDiskInserted", __m_VCL_OnDiskInserted );
            __m_VCL_OnDomainChangeDispatch.CheckReff( Get_Own_Handle(), "OnDomainChange", __m_VCL_OnDomainChange );
            __m_VCL_OnPlaybackStopDispatch.CheckReff( Get_Own_Handle(), "OnPlaybackStop", __m_VCL_OnPlaybackStop );
            __m_VCL_OnPlayPeriodAutoStopDispatch.CheckReff( Get_Own_Handle(), "OnPlayPeriodAutoStop", __m_VCL_OnPlayPeriodAutoStop );
            __m_VCL_OnTitleChangeDispatch.CheckReff( Get_Own_Handle(), "OnTitleChange", __m_VCL_OnTitleChange );
            __m_VCL_OnNoAutoPlayDispatch.CheckReff( Get_Own_Handle(), "OnNoAutoPlay", __m_VCL_OnNoAutoPlay );
            __m_VCL_OnOptionsChangeDispatch.CheckReff( Get_Own_Handle(), "OnOptionsChange", __m_VCL_OnOptionsChange );
            __m_VCL_OnDVDErrorDispatch.CheckReff( Get_Own_Handle(), "OnDVDError", __m_VCL_OnDVDError );
            __m_VCL_OnDVDWarningDispatch.CheckReff( Get_Own_Handle(), "OnDVDWarning", __m_VCL_OnDVDWarning );
        }

        // The base step runs last, after this class has rebuilt its children and replayed its
        // values, and whether or not a handle existed.
        base.VCL_PopulateFromStorage();
    }
#endregion

#region GEN_PROPERTIES_CLASS
    /// <summary>
    /// Each pin setter replaces the field with a new pin that is named after the property and built
    /// from the assigned value, then registers that new pin with OpenWire. The getter just returns
    /// the current field.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Category("OpenWire")]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Description("The Video Output Pin of the component.")]
    public OpenWire.Proxy.SourcePin OutputPin
    {
        get
        {
            return( __m_VCL_OutputPin );
        }
        set
        {
            __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin((Vcl.IVclContainer)this, "OutputPin" , value );
            OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
        }
    }

    /// <summary>
    /// Follows the same pattern as OutputPin: assigning builds a new SourcePin named AudioOutputPin
    /// and registers it.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Category("OpenWire")]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Description("The Audio Output Pin of the player.")]
    public OpenWire.Proxy.SourcePin AudioOutputPin
    {
        get
        {
            return( __m_VCL_AudioOutputPin );
        }
        set
        {
            __m_VCL_AudioOutputPin = new OpenWire.Proxy.SourcePin((Vcl.IVclContainer)this, "AudioOutputPin" , value );
            OpenWire.Proxy.Pin.OWPinRegister(AudioOutputPin);
        }
    }

    /// <summary>
    /// A state pin. Assigning builds a new StatePin named EnablePin from the value and registers
    /// it.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Category("OpenWire")]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Description("The enable pin of the component.")]
    public OpenWire.Proxy.StatePin EnablePin
    {
        get
        {
            return( __m_VCL_EnablePin );
        }
        set
        {
            __m_VCL_EnablePin = new OpenWire.Proxy.StatePin((Vcl.IVclContainer)this, "EnablePin" , value );
            OpenWire.Proxy.Pin.OWPinRegister(EnablePin);
        }
    }

    /// <summary>
    /// Assigning builds a new StatePin named PausePin from the value and registers it.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Category("OpenWire")]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Description("The Pause Pin of the Player.")]
    public OpenWire.Proxy.StatePin PausePin
    {
        get
        {
            return( __m_VCL_PausePin );
        }
        set
        {
            __m_VCL_PausePin = new OpenWire.Proxy.StatePin((Vcl.IVclContainer)this, "PausePin" , value );
            OpenWire.Proxy.Pin.OWPinRegister(PausePin);
        }
    }

    /// <summary>
    /// Assigning builds a new StatePin named ProgressPin from the value and registers it.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Category("OpenWire")]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Description("The Play Progress Pin.")]
    public OpenWire.Proxy.StatePin ProgressPin
    {
        get
        {
            return( __m_VCL_ProgressPin );
        }
        set
        {
            __m_VCL_ProgressPin = new OpenWire.Proxy.StatePin((Vcl.IVclContainer)this, "ProgressPin" , value );
            OpenWire.Proxy.Pin.OWPinRegister(ProgressPin);
        }
    }

    /// <summary>
    /// The only multi-sink pin here. Assigning builds a new MultiSinkPin named UserControlInputPin
    /// and registers it.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Category("OpenWire")]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Description("User control multi sink pin.")]
    public OpenWire.Proxy.MultiSinkPin UserControlInputPin
    {
        get
        {
            return( __m_VCL_UserControlInputPin );
        }
        set
        {
            __m_VCL_UserControlInputPin = new OpenWire.Proxy.MultiSinkPin((Vcl.IVclContainer)this, "UserControlInputPin" , value );
            OpenWire.Proxy.Pin.OWPinRegister(UserControlInputPin);
        }
    }

    /// <summary>
    /// Each child-object setter detaches the current child from this container, then builds a new
    /// child under the property name from the assigned value. The old child is removed before its
    /// replacement exists.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.ComponentModel.Description("Allows access to the DVD menu.")]
    public Ixvotix.VideoLab.DVDMenu Menu
    {
        get
        {
            return( __m_VCL_Menu );
        }
        set
        {
            Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Menu );
            __m_VCL_Menu = new Ixvotix.VideoLab.DVDMenu((Vcl.IVclContainer)this, "Menu" , value );
        }
    }

    /// <summary>
    /// Read-only and hidden from the designer. The child is created only in _VCL_InitializeDefaults
    /// and has no setter that replaces it.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Allows access to the DVD stills settings.")]
    public Ixvotix.VideoLab.DVDStills Stills
    {
        get
        {
            return( __m_VCL_Stills );
        }
    }

    /// <summary>
    /// Follows the same detach-then-rebuild pattern as Menu, under the name Video.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.ComponentModel.Description("Allows access to the DVD video parameters.")]
    public Ixvotix.VideoLab.DVDVideo Video
    {
        get
        {
            return( __m_VCL_Video );
        }
        set
        {
            Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Video );
            __m_VCL_Video = new Ixvotix.VideoLab.DVDVideo((Vcl.IVclContainer)this, "Video" , value );
        }
    }

    /// <summary>
    /// Follows the same detach-then-rebuild pattern, under the name Audio.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.ComponentModel.Description("Returns the DVD audio information.")]
    public Ixvotix.VideoLab.DVDAudio Audio
    {
        get
        {
            return( __m_VCL_Audio );
        }
        set
        {
            Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Audio );
            __m_VCL_Audio = new Ixvotix.VideoLab.DVDAudio((Vcl.IVclContainer)this, "Audio" , value );
        }
    }

    /// <summary>
    /// Follows the same detach-then-rebuild pattern, under the name SubPicture.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.ComponentModel.Description("Allows access to the subpicture settings.")]
    public Ixvotix.VideoLab.DVDSubPicture SubPicture
    {
        get
        {
            return( __m_VCL_SubPicture );
        }
        set
        {
            Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_SubPicture );
            __m_VCL_SubPicture = new Ixvotix.VideoLab.DVDSubPicture((Vcl.IVclContainer)this, "SubPicture" , value );
        }
    }

    /// <summary>
    /// Follows the same detach-then-rebuild pattern, under the name ParentalLevel.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.ComponentModel.Description("Specifies the DVD parental settings.")]
    public Ixvotix.VideoLab.DVDParentalLevelSettings ParentalLevel
    {
        get
        {
            return( __m_VCL_ParentalLevel );
        }
        set
        {
            Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_ParentalLevel );
            __m_VCL_ParentalLevel = new Ixvotix.VideoLab.DVDParentalLevelSettings((Vcl.IVclContainer)this, "ParentalLevel" , value );
        }
    }

    /// <summary>
    /// The graph type comes from the AudioLab namespace, not VideoLab. Otherwise it follows the
    /// same detach-then-rebuild pattern, under the name Graph.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.ComponentModel.Description("The DirectShow Graph.")]
    public global::Ixvotix.AudioLab.DSGraph Graph
    {
        get
        {
            return( __m_VCL_Graph );
        }
        set
        {
            Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Graph );
            __m_VCL_Graph = new global::Ixvotix.AudioLab.DSGraph((Vcl.IVclContainer)this, "Graph" , value );
        }
    }

    /// <summary>
    /// Follows the same detach-then-rebuild pattern, under the name VideoPreview.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.ComponentModel.Description("Controls the video preview.")]
    public Ixvotix.VideoLab.DVDVideoPreview VideoPreview
    {
        get
        {
            return( __m_VCL_VideoPreview );
        }
        set
        {
            Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_VideoPreview );
            __m_VCL_VideoPreview = new Ixvotix.VideoLab.DVDVideoPreview((Vcl.IVclContainer)this, "VideoPreview" , value );
        }
    }

    /// <summary>
    /// Follows the same detach-then-rebuild pattern, under the name AudioPreview.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.ComponentModel.Description("Enables Audio Preview.")]
    public Ixvotix.VideoLab.DSAudioPreview AudioPreview
    {
        get
        {
            return( __m_VCL_AudioPreview );
        }
        set
        {
            Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_AudioPreview );
            __m_VCL_AudioPreview = new Ixvotix.VideoLab.DSAudioPreview((Vcl.IVclContainer)this, "AudioPreview" , value );
        }
    }

    /// <summary>
    /// Read-only. The object is rebuilt from the native pointer in _VCL_InitializeDefaults and
    /// again in VCL_PopulateFromStorage. A reference a caller kept from before those calls may
    /// therefore differ from what this returns afterwards.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Returns information about the video aspect ratio.")]
    public Ixvotix.VideoLab.BasicAspectRatio AspectRatio
    {
        get
        {
            return( __m_VCL_AspectRatio );
        }
    }

    /// <summary>
    /// Read-only and handle-bound like AspectRatio. It wraps a pointer of 0 when it was created
    /// without a handle.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Returns information about the video interlacing.")]
    public Ixvotix.VideoLab.DSVideoInterlacing Interlacing
    {
        get
        {
            return( __m_VCL_Interlacing );
        }
    }

    /// <summary>
    /// Read-only and handle-bound. It is rebuilt in VCL_PopulateFromStorage once a handle exists.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Returns the DVD texts information.")]
    public Ixvotix.VideoLab.DVDText Text
    {
        get
        {
            return( __m_VCL_Text );
        }
    }

    /// <summary>
    /// Read-only and handle-bound. It is rebuilt in VCL_PopulateFromStorage once a handle exists.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Allows access to the DVD volume titles.")]
    public Ixvotix.VideoLab.DVDTitles Titles
    {
        get
        {
            return( __m_VCL_Titles );
        }
    }

    /// <summary>
    /// Read-only and handle-bound. It is rebuilt in VCL_PopulateFromStorage once a handle exists.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Allows access to the DVD volume information.")]
    public Ixvotix.VideoLab.DVDVolume Volume
    {
        get
        {
            return( __m_VCL_Volume );
        }
    }
#endregion

#region GEN_REINCARNATION_PROPERTIES
    /// <summary>
    /// The getter checks three sources in order. It returns a stored value if that slot was set,
    /// otherwise the native string property if a handle exists, and otherwise an empty string.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.DefaultValue( "" )]
    [global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.ComponentModel.Description("Specifies the path for the DVD-Video volume to play.")]
    public string Path
    {
        get
        {
            if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Path.IsAssigned() )
                return( __VCL_TMP_Storage__.Path.Get());

            if( Get_Own_Handle() != 0 )
                return( global::Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(), "Path"));

            return( "" );
        }
        set
        {
            // With no handle and no storage, the first write creates storage. Later writes go to
            // that storage until it is cleared.
            if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            // If storage exists, the value goes there even when a handle is present. That happens
            // between VCL_PopulateStorage and VCL_PopulateFromStorage.
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.Path.Set( value );
            else
                global::Vcl.Native.Access.VCL_SetStringProperty( Get_VCL_Handle(), "Path", value );

        }
    }

    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.DefaultValue( false )]
    [global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.ComponentModel.Description("Enables/Disables the player.")]
    public bool Enabled
    {
        // Unlike Path, this getter returns the stored slot whenever storage exists, whether or not
        // it was set. The native side holds the flag as an integer, and any nonzero value reads as
        // true.
        get
        {
            if( __VCL_TMP_Storage__ != null )
                return( __VCL_TMP_Storage__.Enabled.Get());

            if( Get_Own_Handle() != 0 )
                return( global::Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled") != 0 );

            return( false );
        }
        set
        {
            if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            // Booleans cross to the native side as integers, true as 1 and false as 0. The same
            // mapping is used by Paused and CanIgnoreOutputs.
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.Enabled.Set( value );
            else
                global::Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );

        }
    }

    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.DefaultValue( false )]
    [global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.ComponentModel.Description("Pauses or resumes the playback.")]
    public bool Paused
    {
        // Follows the same storage-first rules as Enabled, including returning the slot unchecked
        // whenever storage exists. It returns false with neither storage nor handle.
        get
        {
            if( __VCL_TMP_Storage__ != null )
                return( __VCL_TMP_Storage__.Paused.Get());

            if( Get_Own_Handle() != 0 )
                return( global::Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Paused") != 0 );

            return( false );
        }
        set
        {
            if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.Paused.Set( value );
            else
                global::Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Paused", value ? 1 : 0 );

        }
    }

    /// <summary>
    /// Checks IsAssigned like Path does. It falls back to true when there is neither a set slot nor
    /// a handle, which matches its DefaultValue attribute.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [global::System.ComponentModel.Browsable(true)]
    [global::System.ComponentModel.DefaultValue( true )]
    [global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
    [global::System.ComponentModel.Description("Specifies if the video and audio output pins can be ignored.")]
    public bool CanIgnoreOutputs
    {
        get
        {
            if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.CanIgnoreOutputs.IsAssigned() )
                return( __VCL_TMP_Storage__.CanIgnoreOutputs.Get());

            if( Get_Own_Handle() != 0 )
                return( global::Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "CanIgnoreOutputs") != 0 );

            return( true );
        }
        set
        {
            if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.CanIgnoreOutputs.Set( value );
            else
                global::Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "CanIgnoreOutputs", value ? 1 : 0 );

        }
    }

    /// <summary>
    /// This and the capability flags below query the native object directly with the current
    /// handle. They have no storage fallback and no zero-handle branch.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Indicates if the DVD player can show progress information.")]
    public bool HasProgress
    {
        get
        {
            return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetHasProgress( Get_Own_Handle() ));
        }
    }

    /// <summary>
    /// Reports whether reverse playback is available. PlayBackwards is the method that attempts it.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Indicates if the DVD player can play backwards.")]
    public bool CanPlayBackwards
    {
        get
        {
            return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetCanPlayBackwards( Get_Own_Handle() ));
        }
    }

    /// <summary>
    /// Reports whether forward playback at a chosen speed is available. PlayForwards is the method
    /// that attempts it.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Indicates if the DVD player can play forwards.")]
    public bool CanPlayForwards
    {
        get
        {
            return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetCanPlayForwards( Get_Own_Handle() ));
        }
    }

    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Indicates if the DVD player can stop.")]
    public bool CanStop
    {
        get
        {
            return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetCanStop( Get_Own_Handle() ));
        }
    }

    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Indicates if the DVD player can resume playing.")]
    public bool CanResume
    {
        get
        {
            return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetCanResume( Get_Own_Handle() ));
        }
    }

    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Indicates if the DVD player can pause playing.")]
    public bool CanPause
    {
        get
        {
            return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetCanPause( Get_Own_Handle() ));
        }
    }

    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Indicates if the playback position can be set.")]
    public bool CanSeek
    {
        get
        {
            return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetCanSeek( Get_Own_Handle() ));
        }
    }

    /// <summary>
    /// A 64-bit value read straight from the native object on every access. Nothing is cached here.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Returns a system-generated 64-bit identification number for the specified DVD.")]
    public long DiscID
    {
        get
        {
            return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetDiscID( Get_Own_Handle() ));
        }
    }

    /// <summary>
    /// Read on every access from the native object. Unlike CurrentTime, it has no storage slot.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("The total time of the DVD title.")]
    public long DurationTime
    {
        get
        {
            return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetDurationTime( Get_Own_Handle() ));
        }
    }

    /// <summary>
    /// Same storage-first pattern as Enabled. Reads go through GetDSCurrentTime when a handle
    /// exists, and the getter returns 0 when neither storage nor handle is available.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Current time being played.")]
    public long CurrentTime
    {
        get
        {
            if( __VCL_TMP_Storage__ != null )
                return( __VCL_TMP_Storage__.CurrentTime.Get());

            if( Get_Own_Handle() != 0 )
                return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetDSCurrentTime( Get_Own_Handle()));

            return( 0 );
        }
        // Without a handle, the value is parked in the CurrentTime slot. With a handle and no
        // storage, it is sent to the native object through SetDSCurrentTime.
        set
        {
            if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.CurrentTime.Set( value );
            else
                global::Ixvotix.VideoLab.Native.TVLDVDPlayer.SetDSCurrentTime( Get_Own_Handle(), value );

        }
    }

    /// <summary>
    /// Returns a DVDTime struct from the native object. There is no storage slot, unlike
    /// CurrentTimeCode.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("The total time code of the DVD title.")]
    public Ixvotix.VideoLab.DVDTime DurationTimeCode
    {
        get
        {
            return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetDurationTimeCode( Get_Own_Handle() ));
        }
    }

    /// <summary>
    /// Same storage-first pattern. It falls back to a default DVDTime when neither storage nor
    /// handle exists.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Current time code position of the playback.")]
    public Ixvotix.VideoLab.DVDTime CurrentTimeCode
    {
        get
        {
            if( __VCL_TMP_Storage__ != null )
                return( __VCL_TMP_Storage__.CurrentTimeCode.Get());

            if( Get_Own_Handle() != 0 )
                return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetDSCurrentTimeCode( Get_Own_Handle()));

            return( default( Ixvotix.VideoLab.DVDTime ) );
        }
        set
        {
            if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.CurrentTimeCode.Set( value );
            else
                global::Ixvotix.VideoLab.Native.TVLDVDPlayer.SetDSCurrentTimeCode( Get_Own_Handle(), value );

        }
    }

    /// <summary>
    /// Same storage-first pattern for the DVDPosition value. It returns a default DVDPosition with
    /// neither storage nor handle.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Gets or sets the current playback position.")]
    public Ixvotix.VideoLab.DVDPosition Position
    {
        get
        {
            if( __VCL_TMP_Storage__ != null )
                return( __VCL_TMP_Storage__.Position.Get());

            if( Get_Own_Handle() != 0 )
                return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetPosition( Get_Own_Handle()));

            return( default( Ixvotix.VideoLab.DVDPosition ) );
        }
        set
        {
            if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.Position.Set( value );
            else
                global::Ixvotix.VideoLab.Native.TVLDVDPlayer.SetPosition( Get_Own_Handle(), value );

        }
    }

    /// <summary>
    /// Wraps a raw interface pointer from the native player in a managed interface for direct DVD
    /// control. Each access builds the wrapper again from the current pointer.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("IDvdControl2 interface of the DirectShow graph.")]
    public global::Ixvotix.DirectShow.IDvdControl2 DvdControl2
    {
        get
        {
            // The native getter returns an integer address, which is turned into an IntPtr so the
            // interop marshaller can wrap it.
            global::System.IntPtr item = new global::System.IntPtr( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetVC_DvdControl2( Get_Own_Handle() ));
            global::Ixvotix.DirectShow.IDvdControl2 ret = (global::Ixvotix.DirectShow.IDvdControl2)global::System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(item, typeof(global::Ixvotix.DirectShow.IDvdControl2));
            // Release is called once on the raw pointer after wrapping. The returned wrapper holds
            // its own COM reference and stays usable.
            global::System.Runtime.InteropServices.Marshal.Release( item );
            return ret;
        }
    }

    /// <summary>
    /// Same wrap-then-release sequence as DvdControl2, for the information interface.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("IDvdInfo2 interface of the DirectShow graph.")]
    public global::Ixvotix.DirectShow.IDvdInfo2 DVDInfo2
    {
        get
        {
            global::System.IntPtr item = new global::System.IntPtr( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetVC_DVDInfo2( Get_Own_Handle() ));
            global::Ixvotix.DirectShow.IDvdInfo2 ret = (global::Ixvotix.DirectShow.IDvdInfo2)global::System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(item, typeof(global::Ixvotix.DirectShow.IDvdInfo2));
            global::System.Runtime.InteropServices.Marshal.Release( item );
            return ret;
        }
    }
#endregion

#region GEN_PROPERTIES_METHODS
    /// <summary>
    /// Queries the native object on every access, with no storage fallback.
    /// </summary>
    [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Indicates if the DVD player is running.")]
    public bool Running
    {
        get
        {
            return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.GetVC_Running( Get_Own_Handle() ));
        }
    }
#endregion

#region GEN_METHOD_CLASS_TO_BASE
    /// <summary>
    /// Playback commands below pass only the current handle to the native player and return
    /// nothing. Their effect shows up through properties such as Paused and Running, and through
    /// events.
    /// </summary>
    public void Pause(  )
    {
        global::Ixvotix.VideoLab.Native.TVLDVDPlayer.Pause( Get_Own_Handle() );
    }

    public void Resume(  )
    {
        global::Ixvotix.VideoLab.Native.TVLDVDPlayer.Resume( Get_Own_Handle() );
    }

    public void Start(  )
    {
        global::Ixvotix.VideoLab.Native.TVLDVDPlayer.Start( Get_Own_Handle() );
    }

    public void Stop(  )
    {
        global::Ixvotix.VideoLab.Native.TVLDVDPlayer.Stop( Get_Own_Handle() );
    }

    /// <summary>
    /// Opens playback on the native player. Path is presumably meant to be set beforehand through
    /// the property.
    /// </summary>
    public void Open(  )
    {
        global::Ixvotix.VideoLab.Native.TVLDVDPlayer.Open( Get_Own_Handle() );
    }

    public void Close(  )
    {
        global::Ixvotix.VideoLab.Native.TVLDVDPlayer.Close( Get_Own_Handle() );
    }

    /// <summary>
    /// Returns the native call's result unchanged. ASpeed is passed through as it is, and
    /// CanPlayForwards reports whether this is available.
    /// </summary>
    public bool PlayForwards( double ASpeed )
    {
        return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.PlayForwards( Get_Own_Handle() ,ASpeed));

    }

    /// <summary>
    /// Returns the native call's result unchanged. CanPlayBackwards reports whether this is
    /// available.
    /// </summary>
    public bool PlayBackwards( double ASpeed )
    {
        return( global::Ixvotix.VideoLab.Native.TVLDVDPlayer.PlayBackwards( Get_Own_Handle() ,ASpeed));

    }

#endregion

#region GEN_REGISTER_PINS
    /// <summary>
    /// Registers all six pins before the base registers its own. _VCL_UnRegisterPins below undoes
    /// this with OWPinDeleted in the same pin order, also before the base step.
    /// </summary>
    public override void _VCL_RegisterPins()
    {
        OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
        OpenWire.Proxy.Pin.OWPinRegister(AudioOutputPin);
        OpenWire.Proxy.Pin.OWPinRegister(EnablePin);
        OpenWire.Proxy.Pin.OWPinRegister(PausePin);
        OpenWire.Proxy.Pin.OWPinRegister(ProgressPin);
        OpenWire.Proxy.Pin.OWPinRegister(UserControlInputPin);
        base._VCL_RegisterPins();
    }

    public override void _VCL_UnRegisterPins()
    {
        OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
        OpenWire.Proxy.Pin.OWPinDeleted(AudioOutputPin);
        OpenWire.Proxy.Pin.OWPinDeleted(EnablePin);
        OpenWire.Proxy.Pin.OWPinDeleted(PausePin);
        OpenWire.Proxy.Pin.OWPinDeleted(ProgressPin);
        OpenWire.Proxy.Pin.OWPinDeleted(UserControlInputPin);
        base._VCL_UnRegisterPins();
    }
#endregion

#region VCL_METHODS
    /// <summary>
    /// Holds one slot per property that can be written while there is no handle. A slot records
    /// both a value and whether it was set, which the Path and CanIgnoreOutputs getters and
    /// VCL_PopulateFromStorage check through IsAssigned.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
        public Vcl.VclTmpStorage<string> Path = new Vcl.VclTmpStorage<string>();
        public Vcl.VclTmpStorage<bool> Enabled = new Vcl.VclTmpStorage<bool>();
        public Vcl.VclTmpStorage<bool> Paused = new Vcl.VclTmpStorage<bool>();
        public Vcl.VclTmpStorage<bool> CanIgnoreOutputs = new Vcl.VclTmpStorage<bool>();
        public Vcl.VclTmpStorage<long> CurrentTime = new Vcl.VclTmpStorage<long>();
        public Vcl.VclTmpStorage<global::Ixvotix.VideoLab.DVDTime> CurrentTimeCode = new Vcl.VclTmpStorage<global::Ixvotix.VideoLab.DVDTime>();
        public Vcl.VclTmpStorage<global::Ixvotix.VideoLab.DVDPosition> Position = new Vcl.VclTmpStorage<global::Ixvotix.VideoLab.DVDPosition>();
    };
    /// <summary>
    /// Is null whenever property accesses should go to the native object. Non-null means reads and
    /// writes use the slots instead.
    /// </summary>
    private __T_VCL_TMP_STORAGE__   __VCL_TMP_Storage__;
    /// <summary>
    /// Child settings objects. All fourteen are created in _VCL_InitializeDefaults, and
    /// VCL_DestroyIntStorge dereferences them without null checks.
    /// </summary>
    global::Ixvotix.VideoLab.DVDMenu __m_VCL_Menu;
    global::Ixvotix.VideoLab.DVDStills __m_VCL_Stills;
    global::Ixvotix.VideoLab.DVDVideo __m_VCL_Video;
    global::Ixvotix.VideoLab.DVDAudio __m_VCL_Audio;
    global::Ixvotix.VideoLab.DVDSubPicture __m_VCL_SubPicture;
    global::Ixvotix.VideoLab.DVDParentalLevelSettings __m_VCL_ParentalLevel;
    global::Ixvotix.AudioLab.DSGraph __m_VCL_Graph;
    global::Ixvotix.VideoLab.DVDVideoPreview __m_VCL_VideoPreview;
    global::Ixvotix.VideoLab.DSAudioPreview __m_VCL_AudioPreview;
    global::Ixvotix.VideoLab.BasicAspectRatio __m_VCL_AspectRatio;
    global::Ixvotix.VideoLab.DSVideoInterlacing __m_VCL_Interlacing;
    global::Ixvotix.VideoLab.DVDText __m_VCL_Text;
    global::Ixvotix.VideoLab.DVDTitles __m_VCL_Titles;
    global::Ixvotix.VideoLab.DVDVolume __m_VCL_Volume;
    /// <summary>
    /// Pin fields. _VCL_InitializeDefaults creates and registers them, and the pin property setters
    /// replace them.
    /// </summary>
    OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
    OpenWire.Proxy.SourcePin __m_VCL_AudioOutputPin;
    OpenWire.Proxy.StatePin __m_VCL_EnablePin;
    OpenWire.Proxy.StatePin __m_VCL_PausePin;
    OpenWire.Proxy.StatePin __m_VCL_ProgressPin;
    OpenWire.Proxy.MultiSinkPin __m_VCL_UserControlInputPin;
#endregion

#region VCL_CLASS_EVENTS_TYPES
    /// <summary>
    /// Each event has a pair of fields: the combined managed delegate and its dispatcher. The
    /// dispatcher must exist before any add or remove accessor runs, because those accessors call
    /// it directly.
    /// </summary>
    ProgressEvent __m_VCL_OnProgress;
    Ixvotix.VideoLab.Native.VLDVDPlayer._ProgressEvent_ __m_VCL_OnProgressDispatch;
    System.EventHandler __m_VCL_OnStop;
    Ixvotix.VideoLab.Native.VLDVDPlayer._EventHandler_ __m_VCL_OnStopDispatch;
    System.EventHandler __m_VCL_OnChapterAutoStop;
    Ixvotix.VideoLab.Native.VLDVDPlayer._EventHandler_ __m_VCL_OnChapterAutoStopDispatch;
    DVDIntegerChangeNotify __m_VCL_OnChapterStart;
    Ixvotix.VideoLab.Native.VLDVDPlayer._DVDIntegerChangeNotify_ __m_VCL_OnChapterStartDispatch;
    System.EventHandler __m_VCL_OnDiskEjected;
    Ixvotix.VideoLab.Native.VLDVDPlayer._EventHandler_ __m_VCL_OnDiskEjectedDispatch;
    System.EventHandler __m_VCL_OnDiskInserted;
    Ixvotix.VideoLab.Native.VLDVDPlayer._EventHandler_ __m_VCL_OnDiskInsertedDispatch;
    DVDDomainChangeNotify __m_VCL_OnDomainChange;
    Ixvotix.VideoLab.Native.VLDVDPlayer._DVDDomainChangeNotify_ __m_VCL_OnDomainChangeDispatch;
    DVDPlayStoppedNotify __m_VCL_OnPlaybackStop;
    Ixvotix.VideoLab.Native.VLDVDPlayer._DVDPlayStoppedNotify_ __m_VCL_OnPlaybackStopDispatch;
    System.EventHandler __m_VCL_OnPlayPeriodAutoStop;
    Ixvotix.VideoLab.Native.VLDVDPlayer._EventHandler_ __m_VCL_OnPlayPeriodAutoStopDispatch;
    DVDIntegerChangeNotify __m_VCL_OnTitleChange;
    Ixvotix.VideoLab.Native.VLDVDPlayer._DVDIntegerChangeNotify_ __m_VCL_OnTitleChangeDispatch;
    System.EventHandler __m_VCL_OnNoAutoPlay;
    Ixvotix.VideoLab.Native.VLDVDPlayer._EventHandler_ __m_VCL_OnNoAutoPlayDispatch;
    DVDOptionsChangeNotify __m_VCL_OnOptionsChange;
    Ixvotix.VideoLab.Native.VLDVDPlayer._DVDOptionsChangeNotify_ __m_VCL_OnOptionsChangeDispatch;
    DVDErrorNotify __m_VCL_OnDVDError;
    Ixvotix.VideoLab.Native.VLDVDPlayer._DVDErrorNotify_ __m_VCL_OnDVDErrorDispatch;
    DVDWarningNotify __m_VCL_OnDVDWarning;
    Ixvotix.VideoLab.Native.VLDVDPlayer._DVDWarningNotify_ __m_VCL_OnDVDWarningDispatch;
#endregion
#region VCL_CREATE
    /// <summary>
    /// Discards the stored values without replaying them. It then asks each child to drop its own
    /// storage, before the base does the same.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
        if( __VCL_TMP_Storage__ != null )
        {
            if( __VCL_TMP_Storage__ is global::System.IDisposable )
                ( __VCL_TMP_Storage__ as global::System.IDisposable ).Dispose();

            __VCL_TMP_Storage__ = null;
        }
        // The children are called without null checks. This must therefore run only after
        // _VCL_InitializeDefaults has created all fourteen.
        __m_VCL_Menu.VCL_DestroyIntStorge();
        __m_VCL_Stills.VCL_DestroyIntStorge();
        __m_VCL_Video.VCL_DestroyIntStorge();
        __m_VCL_Audio.VCL_DestroyIntStorge();
        __m_VCL_SubPicture.VCL_DestroyIntStorge();
        __m_VCL_ParentalLevel.VCL_DestroyIntStorge();
        __m_VCL_Graph.VCL_DestroyIntStorge();
        __m_VCL_VideoPreview.VCL_DestroyIntStorge();
        __m_VCL_AudioPreview.VCL_DestroyIntStorge();
        __m_VCL_AspectRatio.VCL_DestroyIntStorge();
        __m_VCL_Interlacing.VCL_DestroyIntStorge();
        __m_VCL_Text.VCL_DestroyIntStorge();
        __m_VCL_Titles.VCL_DestroyIntStorge();
        __m_VCL_Volume.VCL_DestroyIntStorge();
        base.VCL_DestroyIntStorge();
    }
    
    /// <summary>
    /// Does nothing while m_InUpdate is nonzero. Otherwise it reinitializes with Opened false so
    /// that OpenVcl runs. Unless the call comes from AddRange, it then drops stored values; with
    /// FromAddRange true, they are kept.
    /// </summary>
    public override void MakeVCLInstance( bool FromAddRange )
    {
        if( m_InUpdate == 0 )
        {
            _VCL_InitializeDefaults( false, false );
            if( ! FromAddRange )
                VCL_DestroyIntStorge();
        }
    }
    
    /// <summary>
    /// Sets up everything the rest of the class relies on. The order is: native library, native
    /// instance, event dispatchers, pins, child objects and base defaults.
    /// </summary>
    protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
    {
        // The library is loaded first, before OpenVcl or any native getter below can be used.
        global::Ixvotix.VideoLab.Native.TVLDVDPlayer._LoagVCLLibrary_();
        // Opened true skips opening. The last argument is true whenever m_FromDesignMode is set or
        // no update is in progress, so constructors that raise m_InUpdate leave it to
        // m_FromDesignMode alone.
        if( ! Opened )
            OpenVcl( "TVLDVDPlayer", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ));
        // Dispatchers are created before anything else can subscribe. Each is constructed with
        // this component, and the event accessors and CheckReff calls all go through them.
        __m_VCL_OnProgressDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._ProgressEvent_( this );
        __m_VCL_OnStopDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._EventHandler_( this );
        __m_VCL_OnChapterAutoStopDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._EventHandler_( this );
        __m_VCL_OnChapterStartDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDIntegerChangeNotify_( this );
        __m_VCL_OnDiskEjectedDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._EventHandler_( this );
        __m_VCL_OnDiskInsertedDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._EventHandler_( this );
        __m_VCL_OnDomainChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDDomainChangeNotify_( this );
        __m_VCL_OnPlaybackStopDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDPlayStoppedNotify_( this );
        __m_VCL_OnPlayPeriodAutoStopDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._EventHandler_( this );
        __m_VCL_OnTitleChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDIntegerChangeNotify_( this );
        __m_VCL_OnNoAutoPlayDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._EventHandler_( this );
        __m_VCL_OnOptionsChangeDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDOptionsChangeNotify_( this );
        __m_VCL_OnDVDErrorDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDErrorNotify_( this );
        __m_VCL_OnDVDWarningDispatch = new Ixvotix.VideoLab.Native.VLDVDPlayer._DVDWarningNotify_( this );
        // Each pin is created under its property name and registered immediately, so every pin is
        // known to OpenWire as soon as it exists.
        __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin((Vcl.IVclContainer)this, "OutputPin" );
        OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
        __m_VCL_AudioOutputPin = new OpenWire.Proxy.SourcePin((Vcl.IVclContainer)this, "AudioOutputPin" );
        OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );
        __m_VCL_EnablePin = new OpenWire.Proxy.StatePin((Vcl.IVclContainer)this, "EnablePin" );
        OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
        __m_VCL_PausePin = new OpenWire.Proxy.StatePin((Vcl.IVclContainer)this, "PausePin" );
        OpenWire.Proxy.Pin.OWPinRegister( PausePin );
        __m_VCL_ProgressPin = new OpenWire.Proxy.StatePin((Vcl.IVclContainer)this, "ProgressPin" );
        OpenWire.Proxy.Pin.OWPinRegister( ProgressPin );
        __m_VCL_UserControlInputPin = new OpenWire.Proxy.MultiSinkPin((Vcl.IVclContainer)this, "UserControlInputPin" );
        OpenWire.Proxy.Pin.OWPinRegister( UserControlInputPin );
        // Each child is detached from this container before its replacement is created, so
        // rerunning this method through MakeVCLInstance replaces the children instead of adding
        // duplicates.
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Menu );
        __m_VCL_Menu = new Ixvotix.VideoLab.DVDMenu((Vcl.IVclContainer)this, "Menu");
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Stills );
        __m_VCL_Stills = new Ixvotix.VideoLab.DVDStills((Vcl.IVclContainer)this, "Stills");
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Video );
        __m_VCL_Video = new Ixvotix.VideoLab.DVDVideo((Vcl.IVclContainer)this, "Video");
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Audio );
        __m_VCL_Audio = new Ixvotix.VideoLab.DVDAudio((Vcl.IVclContainer)this, "Audio");
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_SubPicture );
        __m_VCL_SubPicture = new Ixvotix.VideoLab.DVDSubPicture((Vcl.IVclContainer)this, "SubPicture");
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_ParentalLevel );
        __m_VCL_ParentalLevel = new Ixvotix.VideoLab.DVDParentalLevelSettings((Vcl.IVclContainer)this, "ParentalLevel");
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Graph );
        __m_VCL_Graph = new global::Ixvotix.AudioLab.DSGraph((Vcl.IVclContainer)this, "Graph");
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_VideoPreview );
        __m_VCL_VideoPreview = new Ixvotix.VideoLab.DVDVideoPreview((Vcl.IVclContainer)this, "VideoPreview");
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_AudioPreview );
        __m_VCL_AudioPreview = new Ixvotix.VideoLab.DSAudioPreview((Vcl.IVclContainer)this, "AudioPreview");
        // Handle-bound children get the native pointer when a handle exists and 0 otherwise.
        // VCL_PopulateFromStorage rebuilds them with real pointers once a handle appears.
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_AspectRatio );
        if( Get_Own_Handle() != 0 )
            __m_VCL_AspectRatio = new Ixvotix.VideoLab.BasicAspectRatio((Vcl.IVclContainer)this, Ixvotix.VideoLab.Native.TVLDVDPlayer.GetVC_AspectRatio( Get_Own_Handle()));
        else
            __m_VCL_AspectRatio = new Ixvotix.VideoLab.BasicAspectRatio((Vcl.IVclContainer)this, 0);
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Interlacing );
        if( Get_Own_Handle() != 0 )
            __m_VCL_Interlacing = new Ixvotix.VideoLab.DSVideoInterlacing((Vcl.IVclContainer)this, Ixvotix.VideoLab.Native.TVLDVDPlayer.GetVC_Interlacing( Get_Own_Handle()));
        else
            __m_VCL_Interlacing = new Ixvotix.VideoLab.DSVideoInterlacing((Vcl.IVclContainer)this, 0);
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Text );
        if( Get_Own_Handle() != 0 )
            __m_VCL_Text = new Ixvotix.VideoLab.DVDText((Vcl.IVclContainer)this, Ixvotix.VideoLab.Native.TVLDVDPlayer.GetVC_Text( Get_Own_Handle()));
        else
            __m_VCL_Text = new Ixvotix.VideoLab.DVDText((Vcl.IVclContainer)this, 0);
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Titles );
        if( Get_Own_Handle() != 0 )
            __m_VCL_Titles = new Ixvotix.VideoLab.DVDTitles((Vcl.IVclContainer)this, Ixvotix.VideoLab.Native.TVLDVDPlayer.GetVC_Titles( Get_Own_Handle()));
        else
            __m_VCL_Titles = new Ixvotix.VideoLab.DVDTitles((Vcl.IVclContainer)this, 0);
        Remove_VCL_Child( (Vcl.IVclContainer)__m_VCL_Volume );
        if( Get_Own_Handle() != 0 )
            __m_VCL_Volume = new Ixvotix.VideoLab.DVDVolume((Vcl.IVclContainer)this, Ixvotix.VideoLab.Native.TVLDVDPlayer.GetVC_Volume( Get_Own_Handle()));
        else
            __m_VCL_Volume = new Ixvotix.VideoLab.DVDVolume((Vcl.IVclContainer)this, 0);
        // The base always receives Opened true, since opening has already been decided here.
        base._VCL_InitializeDefaults( FormInitSection,true );
    }
    
    /// <summary>
    /// Initializes with Opened true, so OpenVcl is not called from this constructor. The formal
    /// initialization flag is taken from whether root is non-null.
    /// </summary>
    public DVDPlayer(global::System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base( root, FormInitSection, false )
    {
        // init becomes true only after initialization returns. If any step throws, the finally
        // block disposes through the base class and the exception still propagates.
        bool init = false;
        try
        {
            // Raising m_InUpdate during setup makes MakeVCLInstance do nothing for that window. It
            // also leaves OpenVcl's last argument to m_FromDesignMode alone.
            ++m_InUpdate;
            _VCL_InitializeDefaults( root != null, true );
            --m_InUpdate;
            init = true;
        }
        finally
        {
            if( ! init )
                base.Dispose(true);
        }
    }
    
    /// <summary>
    /// Same as the constructor above, except Opened is false, so OpenVcl runs during
    /// initialization.
    /// </summary>
    public DVDPlayer(global::System.ComponentModel.IComponent root, bool FormInitSection) : base( root, FormInitSection, false )
    {
        bool init = false;
        try
        {
            ++m_InUpdate;
            _VCL_InitializeDefaults( root != null, false );
            --m_InUpdate;
            init = true;
        }
        finally
        {
            if( ! init )
                base.Dispose(true);
        }
    }
    
    /// <summary>
    /// Does not raise m_InUpdate. OpenVcl's last argument is then true unless m_InUpdate was
    /// already nonzero.
    /// </summary>
    public DVDPlayer(bool FormInitSection) : base( FormInitSection )
    {
        bool init = false;
        try
        {
            _VCL_InitializeDefaults( FormInitSection, false );
            init = true;
        }
        finally
        {
            if( ! init )
                base.Dispose(true);
        }
    }
    
    /// <summary>
    /// Uses whether the container is non-null as the initialization flag. It raises m_InUpdate
    /// around setup like the root-based constructors.
    /// </summary>
    public DVDPlayer(global::System.ComponentModel.IContainer container) : base( container )
    {
        bool init = false;
        try
        {
            ++m_InUpdate;
            _VCL_InitializeDefaults( container != null, false );
            --m_InUpdate;
            init = true;
        }
        finally
        {
            if( ! init )
                base.Dispose(true);
        }
    }
    
    /// <summary>
    /// Takes the initialization flag from whether root is non-null, and opens the native instance
    /// because Opened is false.
    /// </summary>
    public DVDPlayer(global::System.ComponentModel.IComponent root) : base( root )
    {
        bool init = false;
        try
        {
            ++m_InUpdate;
            _VCL_InitializeDefaults( root != null, false );
            --m_InUpdate;
            init = true;
        }
        finally
        {
            if( ! init )
                base.Dispose(true);
        }
    }
    
    /// <summary>
    /// Passes Opened true, so no native instance is opened here. The parameter x is not read in
    /// this body.
    /// </summary>
    public DVDPlayer(int x) : base(100)
    {
        bool init = false;
        try
        {
            _VCL_InitializeDefaults( false, true );
            init = true;
        }
        finally
        {
            if( ! init )
                base.Dispose(true);
        }
    }
    
    /// <summary>
    /// Parameterless form: no form-init flag, and the native instance is opened during setup.
    /// </summary>
    public DVDPlayer() : base(100)
    {
        bool init = false;
        try
        {
            _VCL_InitializeDefaults( false,false );
            init = true;
        }
        finally
        {
            if( ! init )
                base.Dispose(true);
        }
    }
#endregion
#region GEN_DISPOSE
    /// <summary>
    /// Tears down everything this class created, and is called only from Dispose(true). It returns
    /// at once if the base already marked the component disposed.
    /// </summary>
    void bs()
    {      
        if( m_IsDisposed )
            return;
        // The storage object is disposed only if its runtime type implements IDisposable.
        if( __VCL_TMP_Storage__ != null )
        {
            if( __VCL_TMP_Storage__ is global::System.IDisposable )
                ( __VCL_TMP_Storage__ as global::System.IDisposable ).Dispose();
        }
        // Pins are unregistered from OpenWire here, before the pin objects themselves are disposed
        // further down.
        OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
        OpenWire.Proxy.Pin.OWPinDeleted( AudioOutputPin );
        OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
        OpenWire.Proxy.Pin.OWPinDeleted( PausePin );
        OpenWire.Proxy.Pin.OWPinDeleted( ProgressPin );
        OpenWire.Proxy.Pin.OWPinDeleted( UserControlInputPin );
        // Clears each event's native reference for the current handle, so native code stops
        // calling into the dispatchers before the base disposes.
        __m_VCL_OnProgressDispatch.ClearReff( Get_Own_Handle(), "OnProgress" );
        __m_VCL_OnStopDispatch.ClearReff( Get_Own_Handle(), "OnStop" );
        __m_VCL_OnChapterAutoStopDispatch.ClearReff( Get_Own_Handle(), "OnChapterAutoStop" );
        __m_VCL_OnChapterStartDispatch.ClearReff( Get_Own_Handle(), "OnChapterStart" );
        __m_VCL_OnDiskEjectedDispatch.ClearReff( Get_Own_Handle(), "OnDiskEjected" );
        __m_VCL_OnDiskInsertedDispatch.ClearReff( Get_Own_Handle(), "OnDiskInserted" );
        __m_VCL_OnDomainChangeDispatch.ClearReff( Get_Own_Handle(), "OnDomainChange" );
        __m_VCL_OnPlaybackStopDispatch.ClearReff( Get_Own_Handle(), "OnPlaybackStop" );
        __m_VCL_OnPlayPeriodAutoStopDispatch.ClearReff( Get_Own_Handle(), "OnPlayPeriodAutoStop" );
        __m_VCL_OnTitleChangeDispatch.ClearReff( Get_Own_Handle(), "OnTitleChange" );
        __m_VCL_OnNoAutoPlayDispatch.ClearReff( Get_Own_Handle(), "OnNoAutoPlay" );
        __m_VCL_OnOptionsChangeDispatch.ClearReff( Get_Own_Handle(), "OnOptionsChange" );
        __m_VCL_OnDVDErrorDispatch.ClearReff( Get_Own_Handle(), "OnDVDError" );
        __m_VCL_OnDVDWarningDispatch.ClearReff( Get_Own_Handle(), "OnDVDWarning" );
        // Pins and children are disposed only when non-null. Each field is checked separately, so
        // one missing object does not stop the rest from being released.
        if( __m_VCL_OutputPin != null )
            __m_VCL_OutputPin.Dispose();
        if( __m_VCL_AudioOutputPin != null )
            __m_VCL_AudioOutputPin.Dispose();
        if( __m_VCL_EnablePin != null )
            __m_VCL_EnablePin.Dispose();
        if( __m_VCL_PausePin != null )
            __m_VCL_PausePin.Dispose();
        if( __m_VCL_ProgressPin != null )
            __m_VCL_ProgressPin.Dispose();
        if( __m_VCL_UserControlInputPin != null )
            __m_VCL_UserControlInputPin.Dispose();
        if( __m_VCL_Menu != null )
            __m_VCL_Menu.Dispose();
        if( __m_VCL_Stills != null )
            __m_VCL_Stills.Dispose();
        if( __m_VCL_Video != null )
            __m_VCL_Video.Dispose();
        if( __m_VCL_Audio != null )
            __m_VCL_Audio.Dispose();
        if( __m_VCL_SubPicture != null )
            __m_VCL_SubPicture.Dispose();
        if( __m_VCL_ParentalLevel != null )
            __m_VCL_ParentalLevel.Dispose();
        if( __m_VCL_Graph != null )
            __m_VCL_Graph.Dispose();
        if( __m_VCL_VideoPreview != null )
            __m_VCL_VideoPreview.Dispose();
        if( __m_VCL_AudioPreview != null )
            __m_VCL_AudioPreview.Dispose();
        if( __m_VCL_AspectRatio != null )
            __m_VCL_AspectRatio.Dispose();
        if( __m_VCL_Interlacing != null )
            __m_VCL_Interlacing.Dispose();
        if( __m_VCL_Text != null )
            __m_VCL_Text.Dispose();
        if( __m_VCL_Titles != null )
            __m_VCL_Titles.Dispose();
        if( __m_VCL_Volume != null )
            __m_VCL_Volume.Dispose();
    }

    /// <summary>
    /// With disposing true, bs runs inside try, so base.Dispose still runs if bs throws. With
    /// false, only the base disposes, and managed pins and children are left alone.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing )
            try
            {
                bs();
            }
            finally
            {
                base.Dispose( disposing );
            }
        else
            base.Dispose( disposing );
    }
#endregion
  }
}
