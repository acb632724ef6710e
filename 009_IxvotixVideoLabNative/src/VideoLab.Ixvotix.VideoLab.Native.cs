/*
 * Exposes native video-processing components to managed code as thin static wrappers. Most methods
 * take an int Instance handle that names a native object and forward it, with any value, to
 * Module1 or to Vcl.Native.Access, so the T-prefixed classes keep no state of their own. Enum
 * values cross by plain int casts in both directions, so the explicit numbers in the enums at the
 * end of the file are what the native side sends and receives. Text is read as native string
 * handles that are copied and then destroyed, or written as ANSI copies in unmanaged memory that
 * are freed after the call. _EventHandlerBase_ holds a native dispatcher pointer until ClearReff
 * or Dispose releases it, and VCLRef keeps a GCHandle in a four-byte slot that gets a fresh handle
 * on copy and is freed on destruction.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab.Native
{
    public class TVLApplyMask
    {
        /// <summary>
        /// Calls Module1.VCL_LoadLibrary and nothing else; the same static method recurs unchanged
        /// in many classes below, so calling it through any one of them has the same effect as
        /// through another.
        /// </summary>
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		/// <summary>
		/// The constructor is empty and every other member is static, so an instance holds no
		/// native handle; callers pass the Instance handle to the static methods instead, and the
		/// same holds for every T-prefixed class here.
		/// </summary>
		public TVLApplyMask()
		{
		}
    }

    public class TVLASFLogger
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLASFLogger()
		{
		}
    }

    public class TVLASFPlayer
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLASFPlayer()
		{
		}
    }

    public class TVLBoxFilter
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLBoxFilter()
		{
		}
    }

    public class TVLChangeFormat
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        /// <summary>
        /// Converts by a plain cast of the int from Module1.ym, while SetFormat passes (int)Value
        /// to Module1.yn, so getter and setter use the same integer codes.
        /// </summary>
        static public VideoFormat GetFormat( int Instance )
        {
            return (VideoFormat)Module1.ym(Instance);
        }

        static public void SetFormat( int Instance, VideoFormat Value )
        {
            Module1.yn(Instance, (int)Value);
        }

		public TVLChangeFormat()
		{
		}
    }

    public class TVLChangeRate
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLChangeRate()
		{
		}
    }

    public class TVLFrameOffset
    {
		public TVLFrameOffset()
		{
		}
    }

    public class TVLMergeChannels
    {
        /// <summary>
        /// The property is looked up by its string name, so the compiler does not check the literal
        /// and it must match the native property name; the four channel getters differ only in that
        /// string.
        /// </summary>
        static public int GetChannel1( int Instance )
        {
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Channel1" );
        }

        static public int GetChannel2( int Instance )
        {
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Channel2" );
        }

        static public int GetChannel3( int Instance )
        {
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Channel3" );
        }

        static public int GetChannel4( int Instance )
        {
            return Vcl.Native.Access.VCL_GetObjectProperty( Instance, "Channel4" );
        }

		public TVLMergeChannels()
		{
		}
    }

    public class TVLColorMerge
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLColorMerge()
		{
		}
    }

    public class TVLColorSplit
    {
		public TVLColorSplit()
		{
		}
    }

    public class TVLColorsToReal
    {
		public TVLColorsToReal()
		{
		}
    }

    public class TVLColorChannelTwist
    {
		public TVLColorChannelTwist()
		{
		}
    }

    public class TVLColorTwists
    {
		public TVLColorTwists()
		{
		}
    }

    public class TVLColorTwist
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLColorTwist()
		{
		}
    }

    public class TVLCombine
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        /// <summary>
        /// Both bitmaps and the handle go unchanged to VCL_ProcessBitmaps, and its result is
        /// returned as is; any handling of null or mismatched bitmaps happens inside that call.
        /// </summary>
        static public System.Drawing.Bitmap ProcessBitmap( int Instance, System.Drawing.Bitmap ABitmap1, System.Drawing.Bitmap ABitmap2 )
        {
            return Vcl.Native.Access.VCL_ProcessBitmaps( Instance, ABitmap1, ABitmap2 );
        }

		public TVLCombine()
		{
		}
    }

    public class TVLCrop
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLCrop()
		{
		}
    }

    public class TVLDelay
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLDelay()
		{
		}
    }

    public class TVLDMOEffect
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        static public void GetDmoNames( int Instance, int ANames )
        {
            Module1.yq(Instance, ANames);
        }

        /// <summary>
        /// MarshalAs U1 declares a one-byte representation for the result; the same attribute marks
        /// every bool result and bool parameter in this file.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        static public bool ShowDmoSelectDialog( int Instance )
        {
            return Module1.yr(Instance);
        }

		public TVLDMOEffect()
		{
		}
    }

    public class TVLDSVideoCompressor
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLDSVideoCompressor()
		{
		}
    }

    public class TVLDSVideoDecompressor
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLDSVideoDecompressor()
		{
		}
    }

    public class TDSVideoOutputDeviceItem
    {
		public TDSVideoOutputDeviceItem()
		{
		}
    }

    public class TDSVideoOutputDeviceItems
    {
		public TDSVideoOutputDeviceItems()
		{
		}
    }

    public class TDSVideoOutputDevice
    {
		public TDSVideoOutputDevice()
		{
		}
    }

    public class TVLDVFormat
    {
        /// <summary>
        /// The cast maps the native int onto DSDVOutResolution as declared below, so 0 reads as
        /// dvr720 and 3 as dvr88; SetResolution sends the same codes back through Module1.yt.
        /// </summary>
        static public DSDVOutResolution GetResolution( int Instance )
        {
            return (DSDVOutResolution)Module1.ys(Instance);
        }

        static public void SetResolution( int Instance, DSDVOutResolution Value )
        {
            Module1.yt(Instance, (int)Value);
        }

        static public DSDVEncoding GetEncoding( int Instance )
        {
            return (DSDVEncoding)Module1.yu(Instance);
        }

        /// <summary>
        /// Sends the member's declared number, so DSDVEncoding.DVSL goes out as 2 and DVSD as 0.
        /// </summary>
        static public void SetEncoding( int Instance, DSDVEncoding Value )
        {
            Module1.yv(Instance, (int)Value);
        }

        static public DSDVFormat GetFormat( int Instance )
        {
            return (DSDVFormat)Module1.yw(Instance);
        }

        /// <summary>
        /// PAL is sent as 1 and NTSC as 0; GetFormat above reads the same codes back through
        /// Module1.yw.
        /// </summary>
        static public void SetFormat( int Instance, DSDVFormat Value )
        {
            Module1.yx(Instance, (int)Value);
        }

		public TVLDVFormat()
		{
		}
    }

    public class TVLDSVideoOut
    {
        /// <summary>
        /// Stop, Pause and Resume take only the handle and return nothing, so the caller gets no
        /// success flag from any of them.
        /// </summary>
        static public void Stop( int Instance )
        {
            Module1.yy(Instance);
        }

        static public void Pause( int Instance )
        {
            Module1.yz(Instance);
        }

        static public void Resume( int Instance )
        {
            Module1.za(Instance);
        }

        /// <summary>
        /// The setter and getter use different Module1 entries, zb and zc, and both carry the value
        /// as a plain int with no conversion.
        /// </summary>
        static public void SetDigitalVideo( int Instance, int AValue )
        {
            Module1.zb(Instance, AValue);
        }

        static public int GetVC_DigitalVideo( int Instance )
        {
            return Module1.zc(Instance);
        }

		public TVLDSVideoOut()
		{
		}
    }

    public class TVLFixedFilter
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLFixedFilter()
		{
		}
    }

    public class TVLFrameChange
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLFrameChange()
		{
		}
    }

    public class TVLFreeFrameParameter
    {
        static public unsafe string GetDisplayValueProp( int Instance )
        {
            String Result = "";

            int InternalResult = Module1.wc(Instance);
            // A zero result stands for no string, and the method then returns the empty string
            // without touching VCL_GetCString or VCL_DestroyAnsiString.
            if( InternalResult != 0 )
            {
                // The text is copied into a managed String before the native string is passed to
                // VCL_DestroyAnsiString, so the result no longer depends on the native string once
                // it is destroyed.
                Result = new String( Module1.VCL_GetCString( InternalResult ) );
                Module1.VCL_DestroyAnsiString( InternalResult );
            }
            return Result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        static public bool IntGetAsBoolean( int Instance )
        {
            return Module1.zf(Instance);
        }

        static public void IntSetAsBoolean( int Instance, [MarshalAs(UnmanagedType.U1)] bool Value )
        {
            Module1.zg(Instance, Value);
        }

        static public int IntGetAsInteger( int Instance )
        {
            return Module1.zh(Instance);
        }

        static public void IntSetAsInteger( int Instance, int Value )
        {
            Module1.zi(Instance, Value);
        }

        static public float IntGetAsSingle( int Instance )
        {
            return Module1.zj(Instance);
        }

        static public void IntSetAsSingle( int Instance, float Value )
        {
            Module1.zk(Instance, Value);
        }

        /// <summary>
        /// Follows the same zero-means-empty and copy-then-destroy steps through Module1.wd; an
        /// empty native string and a zero result both come back as an empty string, so callers
        /// cannot tell them apart.
        /// </summary>
        static public unsafe string IntGetAsString( int Instance )
        {
            String Result = "";

            int InternalResult = Module1.wd(Instance);
            if( InternalResult != 0 )
            {
                Result = new String( Module1.VCL_GetCString( InternalResult ) );
                Module1.VCL_DestroyAnsiString( InternalResult );
            }
            return Result;
        }

        /// <summary>
        /// StringToHGlobalAnsi makes a null-terminated ANSI copy in unmanaged memory, replacing
        /// characters the system ANSI code page lacks, and zl receives it as an sbyte pointer. The
        /// copy is freed as soon as zl returns, so zl must not keep the pointer; a null Value
        /// yields a zero pointer, which FreeHGlobal ignores.
        /// </summary>
        static public unsafe void IntSetAsString( int Instance, string Value )
        {
            System.IntPtr InternalValue;
            sbyte * InternalValuePtr;
            InternalValue = Marshal.StringToHGlobalAnsi(Value);
            InternalValuePtr = (sbyte *)InternalValue.ToPointer();
            Module1.zl(Instance, InternalValuePtr);
            Marshal.FreeHGlobal( new System.IntPtr( InternalValuePtr ) );
        }

        /// <summary>
        /// Reads the name through Module1.we with the same zero-means-empty and copy-then-destroy
        /// steps as the other string getters.
        /// </summary>
        static public unsafe string GetVC_Name( int Instance )
        {
            String Result = "";

            int InternalResult = Module1.we(Instance);
            if( InternalResult != 0 )
            {
                Result = new String( Module1.VCL_GetCString( InternalResult ) );
                Module1.VCL_DestroyAnsiString( InternalResult );
            }
            return Result;
        }

		public TVLFreeFrameParameter()
		{
		}
    }

    public class TVLFreeFrameParameters
    {
        static public void Clear( int Instance )
        {
            Module1.zm(Instance);
        }

        /// <summary>
        /// Items travel as int handles in both directions: Add takes one, and GetItem returns one,
        /// with Index passed through as given.
        /// </summary>
        static public void Add( int Instance, int AItem )
        {
            Module1.zn(Instance, AItem);
        }

        static public int GetCount( int Instance )
        {
            return Module1.zo(Instance);
        }

        static public int GetItem( int Instance, int Index )
        {
            return Module1.zp(Instance, Index);
        }

		public TVLFreeFrameParameters()
		{
		}
    }

    public class TVLFreeFrame
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        static public bool GetHasExtendedInfo( int Instance )
        {
            return Module1.zq(Instance);
        }

        /// <summary>
        /// Version parts come back as uint and so are never negative; major and minor are read by
        /// separate calls, zr and zs.
        /// </summary>
        static public uint GetMajorVertion( int Instance )
        {
            return Module1.zr(Instance);
        }

        static public uint GetMinorVertion( int Instance )
        {
            return Module1.zs(Instance);
        }

        static public FFOptimizedFor GetVC_OptimizedFor( int Instance )
        {
            return (FFOptimizedFor)Module1.zt(Instance);
        }

        /// <summary>
        /// About and Description are read by property name through VCL_GetStringProperty, not
        /// through a Module1 entry, so each literal must match the native property name.
        /// </summary>
        static public string GetAbout( int Instance )
        {
            return Vcl.Native.Access.VCL_GetStringProperty( Instance, "About" );
        }

        static public string GetDescription( int Instance )
        {
            return Vcl.Native.Access.VCL_GetStringProperty( Instance, "Description" );
        }

		public TVLFreeFrame()
		{
		}
    }

    public class TVLGammaFilter
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLGammaFilter()
		{
		}
    }

    public class TVLGaussNoise
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLGaussNoise()
		{
		}
    }

    public class TVLGrayScale
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLGrayScale()
		{
		}
    }

    public class TVLHistogram
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLHistogram()
		{
		}
    }

    public class TVLHistogramEqualize
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLHistogramEqualize()
		{
		}
    }

    public class TVLImageAdjust
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLImageAdjust()
		{
		}
    }

    public class TVLImageGen
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLImageGen()
		{
		}
    }

    public class TVLJaehneGen
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLJaehneGen()
		{
		}
    }

    public class TVLMirror
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLMirror()
		{
		}
    }

    public class TVLMorphShape
    {
        [return: MarshalAs(UnmanagedType.U1)]
        static public bool ShowDialog(int Instance)
        {
            return Module1.zv(Instance);
        }

        /// <summary>
        /// X and Y are unsigned, so negative coordinates cannot be expressed; GetItem reads through
        /// zw and SetItem writes through zx, both addressing a cell by the same X, Y pair.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        static public bool GetItem( int Instance, uint X, uint Y )
        {
            return Module1.zw(Instance, X, Y);
        }

        static public void SetItem( int Instance, uint X, uint Y, [MarshalAs(UnmanagedType.U1)] bool Value )
        {
            Module1.zx(Instance, X, Y, Value);
        }

		public TVLMorphShape()
		{
		}
    }

    public class TVLMorphFilter
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLMorphFilter()
		{
		}
    }
}

namespace Ixvotix.VideoLab.Native.VLQueuedSwitch
{
    /// <summary>
    /// Abstract base for event sinks: a subclass implements Delegate, which receives one int, and
    /// the base keeps the owner object and a native dispatcher pointer that ClearReff or
    /// Dispose(true) releases.
    /// </summary>
    abstract public class _EventHandlerBase_ : IDisposable
    {
        /// <summary>
        /// Set once by the constructor; nothing in this class reads it, and because it is
        /// protected, subclasses can reach it.
        /// </summary>
        protected object mOwner;
        /// <summary>
        /// Starts null; ClearReff and Dispose(true) release it only when it is non-null and then
        /// reset it to null, so repeating either call releases nothing twice.
        /// </summary>
        protected unsafe _CALLBACK_EventHandler_ * _m_Dispatcher = null;
        abstract public void  Delegate(int P1);

        /// <summary>
        /// Stores only the owner; nothing in this class assigns a dispatcher, so _m_Dispatcher
        /// stays null unless a subclass sets it.
        /// </summary>
        public _EventHandlerBase_ ( object aOwner )
        {
            mOwner = aOwner;
        }

        private unsafe void  Destroy_Dispatcher()
        {
            _CALLBACK_EventHandler_ *
            Dispatcher = _m_Dispatcher;
            if( Dispatcher != null )
            {
                Module1.xa(Dispatcher);
                Module1.delete(Dispatcher);
            }
        }

        /// <summary>
        /// Hooks the named event of the native object to this handler: the engine then calls
        /// Delegate. A zero handle has nothing to hook yet.
        /// </summary>
        public void AddReffInt( int aHandle, string aEventName )
        {
            if( aHandle != 0 )
                Vcl.Native.Access.VCL_SetMethodProperty( aHandle, aEventName, this );
        }

        /// <summary>
        /// Detaches first by setting the named method property to the pair 0, 0 when the handle is
        /// non-zero. It then releases the dispatcher whether or not aHandle was zero, and nulls the
        /// field so a later Dispose finds nothing to release.
        /// </summary>
        public unsafe void ClearReff( int aHandle, string aEventName )
        {
            if( aHandle != 0 )
                Vcl.Native.Access.VCL_SetMethodProperty(aHandle, aEventName, 0, 0);

            _CALLBACK_EventHandler_ *
            Dispatcher = _m_Dispatcher;
            if( Dispatcher != null )
            {
                Module1.xa(Dispatcher);
                Module1.delete(Dispatcher);
            };
            _m_Dispatcher = null;
        }

        /// <summary>
        /// Only the Disposing path releases anything: the dispatcher goes to Module1.xa and then
        /// Module1.delete before the field is nulled, and a call with false changes nothing.
        /// </summary>
        protected virtual unsafe void  Dispose([MarshalAs(UnmanagedType.U1)] bool Disposing)
        {
            if( Disposing )
            {
                _CALLBACK_EventHandler_ *
                Dispatcher = _m_Dispatcher;
                if( Dispatcher != null )
                {
                    Module1.xa(Dispatcher);
                    Module1.delete(Dispatcher);
                }
                _m_Dispatcher = null;
            }
        }

        /// <summary>
        /// Runs the release path and then tells the garbage collector not to finalize this object,
        /// since the dispatcher field has already been cleared.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize( this );
        }
    }
}

namespace Ixvotix.VideoLab.Native
{
    public class TVLQueuedInputQueuing
    {
		public TVLQueuedInputQueuing()
		{
		}
    }

    public class TVLQueuedInputItem
    {
        static public void Flush( int Instance )
        {
            Module1.zy(Instance);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        static public bool GetActive( int Instance )
        {
            return Module1.zz(Instance);
        }

        static public void SetActive( int Instance, [MarshalAs(UnmanagedType.U1)] bool Value )
        {
            Module1.aaa(Instance, Value);
        }

        /// <summary>
        /// The depth comes back as uint, so it is never negative; Flush and the Active accessors
        /// likewise forward only the handle, plus the bool for SetActive.
        /// </summary>
        static public uint GetVideoQueueDepth( int Instance )
        {
            return Module1.aab(Instance);
        }

		public TVLQueuedInputItem()
		{
		}
    }

    public class TVLQueuedInputs
    {
		public TVLQueuedInputs()
		{
		}
    }

    public class TVLQueuedSwitch
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        /// <summary>
        /// Reads the ActiveChannelIndex integer property by name; the setter below sends Value
        /// unchanged, so any range check happens, if at all, on the native side.
        /// </summary>
        static public int GetActiveChannelIndex( int Instance )
        {
            return Vcl.Native.Access.VCL_GetIntegerProperty( Instance, "ActiveChannelIndex" );
        }

        static public void SetActiveChannelIndex( int Instance, int Value )
        {
            Vcl.Native.Access.VCL_SetIntegerProperty( Instance, "ActiveChannelIndex", Value );
        }

		public TVLQueuedSwitch()
		{
		}
    }
}

/// <summary>
/// Size = 4 fixes the struct at four bytes, exactly one Int32, which is how CopyConstruct and
/// Destruct treat it: as a slot holding a GCHandle stored as a 32-bit integer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct VCLRef
{
    /// <summary>
    /// Gives the copy its own handle: it reads the source slot's integer, turns it back into a
    /// GCHandle, allocates a new handle to the same target and writes that handle's integer into
    /// the destination. Source and copy then hold separate handles, so each needs its own Destruct,
    /// and freeing one leaves the other valid; ToInt32 throws OverflowException if the new handle
    /// does not fit in 32 bits.
    /// </summary>
    [SpecialName()]
    public static void CopyConstruct( VCLRef * aPtr, VCLRef * aCopy )
    {
        int InternalValue;
        InternalValue = *((System.Int32 *)aCopy);
        System.Runtime.InteropServices.GCHandle SourceHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(InternalValue);
        System.IntPtr InternalTemp;
        System.Runtime.InteropServices.GCHandle Source = SourceHandle;
        InternalTemp = System.Runtime.InteropServices.GCHandle.ToIntPtr( System.Runtime.InteropServices.GCHandle.Alloc( Source.Target) );
        *((System.Int32 *)aPtr) = InternalTemp.ToInt32();
    }

    /// <summary>
    /// Frees the slot's handle and writes 0 back, so Destruct must run once per slot: a second call
    /// would find 0, and freeing that unallocated GCHandle throws InvalidOperationException.
    /// </summary>
    [SpecialName()]
    public static void Destruct( VCLRef * aPtr )
    {
        int InternalValue;
        InternalValue = *((System.Int32 *)aPtr);
        System.Runtime.InteropServices.GCHandle StoredHandle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(InternalValue);
        System.Runtime.InteropServices.GCHandle Handle = StoredHandle;
        Handle.Free();
        *((System.Int32 *)aPtr) = 0;
    }
}


namespace Ixvotix.VideoLab.Native
{
    public class TVLRealToFrame
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLRealToFrame()
		{
		}
    }

    public class TVLResize
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLResize()
		{
		}
    }

    public class TVLRotate
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLRotate()
		{
		}
    }

    public class TVLShear
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLShear()
		{
		}
    }

    public class TVLSnapshot
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

        /// <summary>
        /// Returns the bool from Module1.aad as it comes; this method hands back no image data.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        static public bool TakeSnapshot(int Instance)
        {
            return Module1.aad(Instance);
        }

		public TVLSnapshot()
		{
		}
    }

    public class TVLSwitch
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLSwitch()
		{
		}
    }

    public class TVLThresholdValue
    {
		public TVLThresholdValue()
		{
		}
    }

    public class TVLThresholdValueTop
    {
		public TVLThresholdValueTop()
		{
		}
    }

    public class TVLThresholdValueBottom
    {
		public TVLThresholdValueBottom()
		{
		}
    }

    public class TVLThreshold
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLThreshold()
		{
		}
    }

    public class TVLColorRange
    {
		public TVLColorRange()
		{
		}
    }

    public class TVLColorRanges
    {
		public TVLColorRanges()
		{
		}
    }

    public class TVLTransparentColor
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLTransparentColor()
		{
		}
    }

    public class TVLUniformNoise
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLUniformNoise()
		{
		}
    }

    public class TVLVideoCompressor
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLVideoCompressor()
		{
		}
    }

    public class TVLVideoDecompressor
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLVideoDecompressor()
		{
		}
    }

    public class TVLWarp
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLWarp()
		{
		}
    }

    public class TVLWienerFilter
    {
        static public void _LoagVCLLibrary_()
        {
            Module1.VCL_LoadLibrary();
        }

		public TVLWienerFilter()
		{
		}
    }

    public class TVLCombineOffset
    {
		public TVLCombineOffset()
		{
		}
    }

    public class TVLCombineFrameSize
    {
        /// <summary>
        /// The size mode crosses as an int: WrappingRect goes out as 1 and Custom as 4, and the
        /// getter casts the returned int back the same way.
        /// </summary>
        static public CombineSizeMode GetSizeMode( int Instance )
        {
            return (CombineSizeMode)Module1.aae(Instance);
        }

        static public void SetSizeMode( int Instance, CombineSizeMode AMode )
        {
            Module1.aaf(Instance, (int)AMode);
        }

		public TVLCombineFrameSize()
		{
		}
    }

    public class TVLCommonCombine
    {
		public TVLCommonCombine()
		{
		}
    }

    public class TVLMultiInput
    {
		public TVLMultiInput()
		{
		}
    }
}

namespace Ixvotix.VideoLab
{
    /// <summary>
    /// Numbers are set explicitly and out of declaration order, e.g. Median is 3 and Min is 1;
    /// reordering the lines changes nothing, but changing a number changes the code a cast
    /// produces.
    /// </summary>
    public enum BoxFilterMode : int
    {
        Average = 0,
        Median = 3,
        Max = 2,
        Min = 1,
    }

    /// <summary>
    /// Covers each value from 0 to 9 once, from Add at 0 to Over at 9; casting 10 or more still
    /// yields a CombineOperation, just not a named one.
    /// </summary>
    public enum CombineOperation : int
    {
        Over = 9,
        Copy = 8,
        Add = 0,
        Divide = 3,
        Multiply = 2,
        Subtract = 1,
        AbsDiff = 7,
        Xor = 6,
        And = 5,
        Or = 4,
    }

    public enum CombineSizeMode : int
    {
        Custom = 4,
        HorizontalIntersect = 3,
        VerticalIntersect = 2,
        WrappingRect = 1,
        Intersect = 0,
    }

    public enum DSDVEncoding : int
    {
        DVSL = 2,
        DVHD = 1,
        DVSD = 0,
    }

    public enum DSDVFormat : int
    {
        PAL = 1,
        NTSC = 0,
    }

    public enum DSDVOutResolution : int
    {
        dvr88 = 3,
        dvr180 = 2,
        dvr360 = 1,
        dvr720 = 0,
    }

    /// <summary>
    /// Both is 3, the sum of InPlace 1 and Copy 2, and None is 0; the enum has no Flags attribute,
    /// so that combination is a named member of its own, which GetVC_OptimizedFor can return.
    /// </summary>
    public enum FFOptimizedFor : int
    {
        Copy = 2,
        None = 0,
        Both = 3,
        InPlace = 1,
    }

    public enum FixedFilterType : int
    {
        MedianColor = 12,
        MedianCross = 11,
        Sharpen = 10,
        Lowpass = 9,
        Hipass = 8,
        Gauss = 7,
        Laplace = 6,
        RobertsUp = 5,
        RobertsDown = 4,
        SobelVert = 3,
        SobelHoriz = 2,
        PrewittVert = 1,
        PrewittHoriz = 0,
    }

    /// <summary>
    /// The leading underscores are needed because an identifier cannot start with a digit; _3x3 is
    /// 0 and _5x5 is 1.
    /// </summary>
    public enum FixedMaskSize : int
    {
        _5x5 = 1,
        _3x3 = 0,
    }

    /// <summary>
    /// Numbers differ from CombineOperation for members of the same name: Multiply is 3 here but 2
    /// there, and AbsDiff is 9 here but 7 there, so a value cannot be cast from one enum to the
    /// other.
    /// </summary>
    public enum FrameChangeOperation : int
    {
        Add = 0,
        Multiply = 3,
        AbsDiff = 9,
        Xor = 8,
        And = 7,
        Or = 6,
        DivideNew = 5,
        DivideOld = 4,
        SubtractNew = 2,
        SubtractOld = 1,
    }

    public enum GammaType : int
    {
        Forward = 0,
        Inverse = 1,
    }

    public enum MirrorType : int
    {
        Both = 2,
        Vertical = 1,
        Horizontal = 0,
    }

    public enum MorphShapeType : int
    {
        Ellipse = 2,
        Custom = 3,
        Cross = 1,
        Rect = 0,
    }

    public enum MorphType : int
    {
        Dilate = 1,
        Erode = 0,
    }

    public enum ScanMode : int
    {
        Frame = 1,
        Line = 0,
    }

    public enum TransparentSource : int
    {
        Custom = 4,
        BottomRight = 3,
        BottomLeft = 2,
        TopRight = 1,
        TopLeft = 0,
    }

    public enum WarpType : int
    {
        Perspective = 1,
        Bilinear = 0,
    }
}
