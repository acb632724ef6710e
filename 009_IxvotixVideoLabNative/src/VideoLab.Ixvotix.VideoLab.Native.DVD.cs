/*
 * Wraps a DVD player's native object and its sub-objects as static methods. Each method takes a
 * native handle, Instance, and reads or writes named properties through Vcl.Native.Access.
 * Object-valued getters return the handle of a sub-object, which the caller passes as Instance to
 * the matching class: GetVC_Titles feeds TVLDVDTitles, whose GetItem yields handles for
 * TVLDVDTitle. Lists are fetched anew with VCL_GetCollectionItems on every count or item call, so
 * they follow the native list at that moment. Flags read as true when the native integer is
 * nonzero. Some actions write straight away, while others first test a Can flag or read the
 * written value back.
 */
namespace Ixvotix.VideoLab.Native
{
    /// <summary>
    /// The DVD player. No disc is played: what it is asked answers from what its native object
    /// holds, and Open, Start, Stop, Pause and Resume record their effect there. Its property
    /// objects (titles, text, volume, ...) are its sub-objects of those names.
    /// </summary>
    public class TVLDVDPlayer
    {
        /// <summary>
        /// Each class here has this same static loader, which only calls Module1.VCL_LoadLibrary.
        /// </summary>
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        /// <summary>
        /// Returns the handle of the AspectRatio sub-object, not a ratio value, and the four
        /// getters below do the same for their sub-objects.
        /// </summary>
        static public int GetVC_AspectRatio( int Instance )
        {
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "AspectRatio" );
        }

        static public int GetVC_Interlacing( int Instance )
        {
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Interlacing" );
        }

        static public int GetVC_Text( int Instance )
        {
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Text" );
        }

        static public int GetVC_Titles( int Instance )
        {
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Titles" );
        }

        static public int GetVC_Volume( int Instance )
        {
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Volume" );
        }

        /// <summary>
        /// No DirectShow graph is built, so there is no interface to hand out.
        /// </summary>
        static public int GetVC_DvdControl2( int Instance )
        {
            return 0;
        }

        static public int GetVC_DVDInfo2( int Instance )
        {
            // Returns 0 for the same reason as GetVC_DvdControl2.
            return 0;
        }

        /// <summary>
        /// Nonzero native integers count as true, and Start and Stop write this same Running flag.
        /// </summary>
        static public bool GetVC_Running( int Instance )
        {
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Running" ) != 0 );
        }

        /// <summary>
        /// The Has and Can flags below are read the same way, and PlayForwards and PlayBackwards
        /// read their flags again before writing.
        /// </summary>
        static public bool GetHasProgress( int Instance )
        {
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "HasProgress" ) != 0 );
        }

        static public bool GetCanPlayBackwards( int Instance )
        {
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanPlayBackwards" ) != 0 );
        }

        static public bool GetCanPlayForwards( int Instance )
        {
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanPlayForwards" ) != 0 );
        }

        static public bool GetCanStop( int Instance )
        {
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanStop" ) != 0 );
        }

        static public bool GetCanResume( int Instance )
        {
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanResume" ) != 0 );
        }

        static public bool GetCanPause( int Instance )
        {
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanPause" ) != 0 );
        }

        static public bool GetCanSeek( int Instance )
        {
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanSeek" ) != 0 );
        }

        /// <summary>
        /// The native double is cast to long, which drops any fraction toward zero, and
        /// DurationTime and CurrentTime are read the same way.
        /// </summary>
        static public long GetDiscID( int Instance )
        {
            return (long)Vcl.Native.Access.VCL_GetDoubleProperty( Instance, "DiscID" );
        }

        static public long GetDurationTime( int Instance )
        {
            return (long)Vcl.Native.Access.VCL_GetDoubleProperty( Instance, "DurationTime" );
        }

        static public long GetDSCurrentTime( int Instance )
        {
            return (long)Vcl.Native.Access.VCL_GetDoubleProperty( Instance, "CurrentTime" );
        }

        /// <summary>
        /// The long widens to double for the native call, which is exact only for magnitudes up to
        /// 2^53.
        /// </summary>
        static public void SetDSCurrentTime( int Instance, long Value )
        {
            Vcl.Native.Access.VCL_SetDoubleProperty( Instance, "CurrentTime", Value );
        }

        /// <summary>
        /// Time codes are read field by field from a sub-object through GetTimeCode, which does the
        /// byte conversion.
        /// </summary>
        static public DVDTime GetDurationTimeCode( int Instance )
        {
            return GetTimeCode( Instance, "DurationTimeCode" );
        }

        static public DVDTime GetDSCurrentTimeCode( int Instance )
        {
            return GetTimeCode( Instance, "CurrentTimeCode" );
        }

        static public void SetDSCurrentTimeCode( int Instance, DVDTime Value )
        {
            SetTimeCode( Instance, "CurrentTimeCode", Value );
        }

        /// <summary>
        /// The position is the sub-object "Position": its title and chapter.
        /// </summary>
        static public DVDPosition GetPosition( int Instance )
        {
            // The Position sub-object is looked up again on every call, so each read reaches the
            // one the player holds at that moment.
            int Position = Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Position" );
            DVDPosition Value = new DVDPosition();
            Value.Title = Vcl.Native.Access.VCL_GetIntegerProperty( Position, "Title" );
            Value.Chapter = Vcl.Native.Access.VCL_GetIntegerProperty( Position, "Chapter" );
            return Value;
        }

        static public void SetPosition( int Instance, DVDPosition Value )
        {
            // Title and Chapter are written as two separate property sets, Title first.
            int Position = Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Position" );
            Vcl.Native.Access.VCL_SetIntegerProperty( Position, "Title", Value.Title );
            Vcl.Native.Access.VCL_SetIntegerProperty( Position, "Chapter", Value.Chapter );
        }

        static public void Open( int Instance )
        {
            // Opening only records Opened = 1 on the native object, and Close writes 0 to the same
            // flag.
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Opened", 1 );
        }

        static public void Close( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Opened", 0 );
        }

        static public void Start( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Running", 1 );
        }

        static public void Stop( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Running", 0 );
        }

        /// <summary>
        /// Pause and Resume set a Paused flag that is separate from Running, so pausing leaves
        /// Running as it was.
        /// </summary>
        static public void Pause( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Paused", 1 );
        }

        static public void Resume( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Paused", 0 );
        }

        /// <summary>
        /// Where the player can play that way, the rate is recorded (negative backwards).
        /// </summary>
        static public bool PlayForwards( int Instance, double ASpeed )
        {
            // When CanPlayForwards is 0, nothing is written and the caller gets false.
            if( ! GetCanPlayForwards( Instance ) )
                return false;

            Vcl.Native.Access.VCL_SetDoubleProperty( Instance, "Rate", ASpeed );
            return true;
        }

        static public bool PlayBackwards( int Instance, double ASpeed )
        {
            if( ! GetCanPlayBackwards( Instance ) )
                return false;

            // The speed is negated, so ASpeed 2.0 stores Rate -2.0, and a negative ASpeed stores a
            // positive rate.
            Vcl.Native.Access.VCL_SetDoubleProperty( Instance, "Rate", -ASpeed );
            return true;
        }

        /// <summary>
        /// A time code is the named sub-object: its hours, minutes, seconds and frames.
        /// </summary>
        static internal DVDTime GetTimeCode( int Instance, string Name )
        {
            // Each of the four fields is a separate integer read, and in the default unchecked
            // context the byte cast keeps only the low 8 bits, so a native 300 comes back as 44.
            int Time = Vcl.Native.Access.VCL_GetObjectProperty( Instance, Name );
            DVDTime Value = new DVDTime();
            Value.Hours = (byte)Vcl.Native.Access.VCL_GetIntegerProperty( Time, "Hours" );
            Value.Minutes = (byte)Vcl.Native.Access.VCL_GetIntegerProperty( Time, "Minutes" );
            Value.Seconds = (byte)Vcl.Native.Access.VCL_GetIntegerProperty( Time, "Seconds" );
            Value.Frames = (byte)Vcl.Native.Access.VCL_GetIntegerProperty( Time, "Frames" );
            return Value;
        }

        static internal void SetTimeCode( int Instance, string Name, DVDTime Value )
        {
            // Serves the player's time codes and, through TVLDVDTitle.PlaySegment, the segment
            // bounds, and the byte fields widen to int for the native writes.
            int Time = Vcl.Native.Access.VCL_GetObjectProperty( Instance, Name );
            Vcl.Native.Access.VCL_SetIntegerProperty( Time, "Hours", Value.Hours );
            Vcl.Native.Access.VCL_SetIntegerProperty( Time, "Minutes", Value.Minutes );
            Vcl.Native.Access.VCL_SetIntegerProperty( Time, "Seconds", Value.Seconds );
            Vcl.Native.Access.VCL_SetIntegerProperty( Time, "Frames", Value.Frames );
        }

		public TVLDVDPlayer()
		{
		}
    }

    /// <summary>
    /// The titles of the disc: the items of the native list (none without a disc).
    /// </summary>
    public class TVLDVDTitles
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public uint GetCount( int Instance )
        {
            // The whole collection is fetched just to take its length; TVLDVDTextLanguages,
            // TVLDVDAudioStreams and TVLDVDButtons count their lists the same way.
            return (uint)Vcl.Native.Access.VCL_GetCollectionItems( Instance ).Length;
        }

        static public int GetItem( int Instance, uint Index )
        {
            // Fetches the collection again and indexes it, and an Index at or past the count
            // throws IndexOutOfRangeException.
            return Vcl.Native.Access.VCL_GetCollectionItems( Instance )[ Index ];
        }

		public TVLDVDTitles()
		{
		}
    }

    /// <summary>
    /// A title. Playing it records that it plays; a segment is played only where the title allows
    /// it, and its bounds are recorded.
    /// </summary>
    public class TVLDVDTitle
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public int GetVC_Chapters( int Instance )
        {
            // Returns the handle of the title's Chapters sub-object.
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Chapters" );
        }

        static public bool GetCanPlaySegment( int Instance )
        {
            // Both PlaySegment overloads read this flag before anything is written.
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanPlaySegment" ) != 0 );
        }

        static public DVDParentalLevelSet GetParentalLevels( int Instance )
        {
            // The raw integer is wrapped in DVDParentalLevelSet with no check here.
            return new DVDParentalLevelSet( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "ParentalLevels" ) );
        }

        static public bool Play( int Instance )
        {
            // Writes Playing = 1 and reads it back, so the result reports whether the native
            // object kept the flag.
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Playing", 1 );
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Playing" ) != 0 );
        }

        static public bool PlaySegment( int Instance, long AStartTime, long AEndTime )
        {
            // When segments are not allowed, false is returned before any bound is written and
            // Play is not reached.
            if( ! GetCanPlaySegment( Instance ) )
                return false;

            // The bounds go in as doubles and are written before Play, so they are in place when
            // Playing is set.
            Vcl.Native.Access.VCL_SetDoubleProperty( Instance, "SegmentStart", AStartTime );
            Vcl.Native.Access.VCL_SetDoubleProperty( Instance, "SegmentEnd", AEndTime );
            return Play( Instance );
        }

        static public bool PlaySegment( int Instance, DVDTime AStartTime, DVDTime AEndTime )
        {
            if( ! GetCanPlaySegment( Instance ) )
                return false;

            // This overload writes the SegmentStartTimeCode and SegmentEndTimeCode sub-objects
            // instead of the numeric bounds, then plays the same way.
            TVLDVDPlayer.SetTimeCode( Instance, "SegmentStartTimeCode", AStartTime );
            TVLDVDPlayer.SetTimeCode( Instance, "SegmentEndTimeCode", AEndTime );
            return Play( Instance );
        }

		public TVLDVDTitle()
		{
		}
    }

    /// <summary>
    /// Holds only the Languages sub-object, whose handle goes to TVLDVDTextLanguages.
    /// </summary>
    public class TVLDVDText
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public int GetVC_Languages( int Instance )
        {
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Languages" );
        }

		public TVLDVDText()
		{
		}
    }

    /// <summary>
    /// The text languages of the disc: the items of the native list.
    /// </summary>
    public class TVLDVDTextLanguages
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public uint GetCount( int Instance )
        {
            return (uint)Vcl.Native.Access.VCL_GetCollectionItems( Instance ).Length;
        }

        static public int GetItem( int Instance, uint Index )
        {
            return Vcl.Native.Access.VCL_GetCollectionItems( Instance )[ Index ];
        }

		public TVLDVDTextLanguages()
		{
		}
    }

    /// <summary>
    /// One text language: its numeric Language code as an unsigned value and the handle of its
    /// Strings sub-object.
    /// </summary>
    public class TVLDVDTextLanguage
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public uint GetLanguage( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "Language" );
        }

        static public int GetStrings( int Instance )
        {
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Strings" );
        }

		public TVLDVDTextLanguage()
		{
		}
    }

    /// <summary>
    /// The disc's menus. A menu is shown only if it is among the available ones (bit n of the
    /// native mask for menu n); the one shown is recorded.
    /// </summary>
    public class TVLDVDMenu
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public int GetVC_Languages( int Instance )
        {
            // Returns the handle of the menu's Languages sub-object, which is read by
            // TVLDVDMenuLanguages.
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Languages" );
        }

        static public bool GetCanReturnFromSubMenu( int Instance )
        {
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanReturnFromSubMenu" ) != 0 );
        }

        static public DVDSubMenus GetAvailableMenus( int Instance )
        {
            // Wraps the raw native mask, and Show tests it through AsInt.
            return new DVDSubMenus( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "AvailableMenus" ) );
        }

        static public bool Show( int Instance, DVDSubMenu AMenu )
        {
            // Bit n of the mask stands for menu n, so for menu value 3 the test is mask & 8: a
            // mask of 10 passes and a mask of 5 fails.
            if( ( GetAvailableMenus( Instance ).AsInt() & ( 1 << (int)AMenu ) ) == 0 )
                return false;

            // The menu's numeric value is stored as Menu only after the mask test passes.
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Menu", (int)AMenu );
            return true;
        }

        static public bool ReturnFromSubmenu( int Instance )
        {
            // Answers with the CanReturnFromSubMenu flag and writes nothing.
            return GetCanReturnFromSubMenu( Instance );
        }

        static public bool Resume( int Instance )
        {
            // Reports the CanResume flag and writes nothing.
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanResume" ) != 0 );
        }

		public TVLDVDMenu()
		{
		}
    }

    /// <summary>
    /// The menu languages of the disc: the items of the native list, each with its language ID.
    /// </summary>
    public class TVLDVDMenuLanguages
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        /// <summary>
        /// Unlike the other lists, count and index here are int, and GetItem returns each item's
        /// Language code rather than its handle.
        /// </summary>
        static public int GetCount( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCollectionItems( Instance ).Length;
        }

        static public uint GetItem( int Instance, int Index )
        {
            // The item handle comes from a freshly fetched collection before its Language property
            // is read, and an out-of-range Index throws before that read.
            return Vcl.Native.Access.VCL_GetCardinalProperty( Vcl.Native.Access.VCL_GetCollectionItems( Instance )[ Index ], "Language" );
        }

		public TVLDVDMenuLanguages()
		{
		}
    }

    /// <summary>
    /// Holds only the AudioStreams sub-object, whose handle goes to TVLDVDAudioStreams.
    /// </summary>
    public class TVLDVDAudio
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public int GetVC_AudioStreams( int Instance )
        {
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "AudioStreams" );
        }

		public TVLDVDAudio()
		{
		}
    }

    /// <summary>
    /// The audio streams of the disc: the items of the native list.
    /// </summary>
    public class TVLDVDAudioStreams
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public uint GetCount( int Instance )
        {
            return (uint)Vcl.Native.Access.VCL_GetCollectionItems( Instance ).Length;
        }

        static public int GetItem( int Instance, uint Index )
        {
            return Vcl.Native.Access.VCL_GetCollectionItems( Instance )[ Index ];
        }

        static public bool GetCanSelect( int Instance )
        {
            // CanSelect is read from the list object itself, not from each stream.
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanSelect" ) != 0 );
        }

        static public int GetSelectedIndex( int Instance )
        {
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "SelectedIndex" );
        }

        /// <summary>
        /// The index is stored as given, with no CanSelect or range test on this path.
        /// </summary>
        static public void SetSelectedIndex( int Instance, int Value )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "SelectedIndex", Value );
        }

		public TVLDVDAudioStreams()
		{
		}
    }

    /// <summary>
    /// Reports whether an angle can be selected and which angle the native object holds.
    /// </summary>
    public class TVLDVDAngle
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public bool GetCanSelect( int Instance )
        {
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanSelect" ) != 0 );
        }

        /// <summary>
        /// The angle playing now is the one asked for.
        /// </summary>
        static public int GetAngle( int Instance )
        {
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Angle" );
        }

		public TVLDVDAngle()
		{
		}
    }

    /// <summary>
    /// The buttons of the menu shown: the items of the native list. Each button's rectangle is its
    /// Left, Top, Width and Height; moving between buttons and activating one work only where the
    /// buttons can be selected.
    /// </summary>
    public class TVLDVDButtons
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public uint GetCount( int Instance )
        {
            return (uint)Vcl.Native.Access.VCL_GetCollectionItems( Instance ).Length;
        }

        static public int GetItem( int Instance, uint Index )
        {
            return Vcl.Native.Access.VCL_GetCollectionItems( Instance )[ Index ];
        }

        static public bool GetCanSelect( int Instance )
        {
            // Move, Activate and SelectAtPosition read this flag before any selection change.
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanSelect" ) != 0 );
        }

        static public int GetSelectedIndex( int Instance )
        {
            // Returns whatever integer is stored, and Move and Activate accept it only as an index
            // from 0 to Count-1.
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "SelectedIndex" );
        }

        static public void SetSelectedIndex( int Instance, int Value )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "SelectedIndex", Value );
        }

        static public bool Up( int Instance )
        {
            // The buttons form one list, so Up and Left both step to the previous index, and Down
            // and Right to the next.
            return Move( Instance, -1 );
        }

        static public bool Down( int Instance )
        {
            return Move( Instance, 1 );
        }

        static public bool Left( int Instance )
        {
            return Move( Instance, -1 );
        }

        static public bool Right( int Instance )
        {
            return Move( Instance, 1 );
        }

        static public bool Activate( int Instance )
        {
            // The selection is read first, then CanSelect and the range 0 to Count-1 decide; the
            // int-to-uint comparison is done in long, so it compares true values.
            int Index = GetSelectedIndex( Instance );
            if( ! GetCanSelect( Instance ) || Index < 0 || Index >= GetCount( Instance ) )
                return false;

            return TVLDVDButton.Activate( GetItem( Instance, (uint)Index ) );
        }

        static public int GetButtonAtPosition( int Instance, Ixvotix.VideoLab.Point APosition )
        {
            // Returns the first button in list order whose rectangle holds the point; Contains
            // excludes the right and bottom edges, so a button at Left 10 and Width 20 covers X 10
            // to 29.
            foreach( int Button in Vcl.Native.Access.VCL_GetCollectionItems( Instance ) )
                if( TVLDVDButton.GetRectangle( Button ).Contains( APosition.X, APosition.Y ) )
                    return Button;

            // 0 stands for no button.
            return 0;
        }

        static public bool SelectAtPosition( int Instance, Ixvotix.VideoLab.Point APosition )
        {
            // The handle found by GetButtonAtPosition is looked up in a freshly fetched list, and
            // a handle not in it gives -1, so the call fails without selecting.
            int Index = System.Array.IndexOf( Vcl.Native.Access.VCL_GetCollectionItems( Instance ), GetButtonAtPosition( Instance, APosition ) );
            if( ! GetCanSelect( Instance ) || Index < 0 )
                return false;

            SetSelectedIndex( Instance, Index );
            return true;
        }

        static public bool ActivateAtPosition( int Instance, Ixvotix.VideoLab.Point APosition )
        {
            // && short-circuits, so activation runs only after a successful selection at the
            // point.
            return SelectAtPosition( Instance, APosition ) && Activate( Instance );
        }

        /// <summary>
        /// The selection moves to the previous or next button, if there is one.
        /// </summary>
        static bool Move( int Instance, int Step )
        {
            // Example: with button 2 of 3 selected, Step +1 gives 3, which is not below the count
            // of 3, so nothing is written and false is returned, while Step -1 selects 1.
            int Index = GetSelectedIndex( Instance ) + Step;
            if( ! GetCanSelect( Instance ) || Index < 0 || Index >= GetCount( Instance ) )
                return false;

            SetSelectedIndex( Instance, Index );
            return true;
        }

		public TVLDVDButtons()
		{
		}
    }

    /// <summary>
    /// A single button: a Selected flag, a rectangle built from four native integers, and an
    /// activation mark.
    /// </summary>
    public class TVLDVDButton
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public bool GetSelected( int Instance )
        {
            // Each button keeps its own Selected flag, which is a different property from the
            // list's SelectedIndex.
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Selected" ) != 0 );
        }

        static public void SetSelected( int Instance, bool Value )
        {
            // true is written as 1 and false as 0.
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Selected", Value ? 1 : 0 );
        }

        static public System.Drawing.Rectangle GetRectangle( int Instance )
        {
            // Four separate reads build Rectangle(x, y, width, height) from Left, Top, Width and
            // Height.
            return new System.Drawing.Rectangle( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Left" ), Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Top" ), Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Width" ), Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Height" ) );
        }

        /// <summary>
        /// Records that the button was activated.
        /// </summary>
        static public bool Activate( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "Activated", 1 );
            // Reading Activated back makes the result follow what the native object kept.
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Activated" ) != 0 );
        }

		public TVLDVDButton()
		{
		}
    }

    /// <summary>
    /// Only reports whether karaoke is possible.
    /// </summary>
    public class TVLDVDKaraokeModeSettings
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public bool GetCanKaraoke( int Instance )
        {
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanKaraoke" ) != 0 );
        }

		public TVLDVDKaraokeModeSettings()
		{
		}
    }

    public class TVLDVDParentalLevel
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        /// <summary>
        /// The level playing now is the one asked for.
        /// </summary>
        static public uint GetCurrentParentalLevel( int Instance )
        {
            // Read from the native Level property as an unsigned value.
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "Level" );
        }

		public TVLDVDParentalLevel()
		{
		}
    }

    /// <summary>
    /// A still shown on the disc; turning it off records that it can no longer be turned off.
    /// </summary>
    public class TVLDVDStills
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public bool GetCanStillOff( int Instance )
        {
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanStillOff" ) != 0 );
        }

        static public void StillOff( int Instance )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "CanStillOff", 0 );
        }

		public TVLDVDStills()
		{
		}
    }

    /// <summary>
    /// Aspect, frame size and angle count are plain integer reads with no conversion.
    /// </summary>
    public class TVLDVDVideo
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public int GetAspectX( int Instance )
        {
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "AspectX" );
        }

        static public int GetAspectY( int Instance )
        {
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "AspectY" );
        }

        static public int GetWidth( int Instance )
        {
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Width" );
        }

        static public int GetHeight( int Instance )
        {
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "Height" );
        }

        static public int GetCountAngles( int Instance )
        {
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CountAngles" );
        }

		public TVLDVDVideo()
		{
		}
    }

    /// <summary>
    /// The volume of the disc: its title and volume counts (0 without a disc).
    /// </summary>
    public class TVLDVDVolume
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public bool GetCanPlayTitle( int Instance )
        {
            return ( Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "CanPlayTitle" ) != 0 );
        }

        static public uint GetNumOfTitles( int Instance )
        {
            // The title count, volume count and current volume are all read as unsigned native
            // values.
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "NumOfTitles" );
        }

        static public uint GetNumOfVolumes( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "NumOfVolumes" );
        }

        static public uint GetVolume( int Instance )
        {
            return Vcl.Native.Access.VCL_GetCardinalProperty( Instance, "Volume" );
        }

		public TVLDVDVolume()
		{
		}
    }
}
