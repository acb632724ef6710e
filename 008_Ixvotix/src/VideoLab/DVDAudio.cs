/*
 * Gathers a DVD player's audio settings (karaoke mode, parental level, default language and the
 * audio stream list) as child objects owned by this item, and relays a native integer change
 * notification as the Change event. Constructors either build fresh children or copy them from
 * another DVDAudio. The stream list is bound to native streams read through this item's handle
 * when that handle is nonzero, and to handle 0 otherwise. VCL_PopulateFromStorage rebinds the
 * stream list to the current handle and re-checks the event registration, while
 * VCL_DestroyIntStorge and Dispose pass down to each child before reaching the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Vcl;

namespace Ixvotix.VideoLab
{
[ToolboxItem( false )]
[Description("DVD audio parameters class.")]
public class DVDAudio : DVDBasicItem
{
	/// <summary>
	/// Holds every Change subscriber; the whole combined delegate, not a single handler, is what
	/// gets handed to the dispatcher.
	/// </summary>
	private DVDIntegerChangeNotify __m_VCL_OnChange;

	/// <summary>
	/// Each constructor creates this first, because the event accessors and disposal call it and
	/// would fail on null.
	/// </summary>
	private Native.VLDVDPlayer._DVDIntegerChangeNotify_ __m_VCL_OnChangeDispatch;

	private DVDKaraokeModeSettings __m_VCL_KaraokeMode;
	private DVDParentalLevel __m_VCL_ParentalLevel;
	private DVDDefaultAudioLanguage __m_VCL_DefaultLanguage;
	private DVDAudioStreams __m_VCL_AudioStreams;

	public override void VCL_PopulateFromStorage()
	{
		if (Get_Own_Handle() != 0)
		{
			// The old list is passed into its replacement, so its settings carry over while the
			// new list reads the native streams of the current handle.
			Remove_VCL_Child(__m_VCL_AudioStreams);
			__m_VCL_AudioStreams = new DVDAudioStreams(this, Native.TVLDVDAudio.GetVC_AudioStreams(Get_Own_Handle()), __m_VCL_AudioStreams);

			// Hands the current subscriber delegate to the dispatcher again for the current
			// handle.
			__m_VCL_OnChangeDispatch.CheckReff(Get_Own_Handle(), "OnChange", __m_VCL_OnChange);
		}
		base.VCL_PopulateFromStorage();
	}

	[Description("On Audio change event.")]
	public event DVDIntegerChangeNotify Change
	{
		add
		{
			__m_VCL_OnChange += value;
			// Combining happens before the call, so the dispatcher always receives the full set of
			// subscribers including the new one.
			__m_VCL_OnChangeDispatch.AddReff(Get_Own_Handle(), "OnChange", __m_VCL_OnChange);
		}
		remove
		{
			__m_VCL_OnChange -= value;
			// Once the last handler is removed the delegate becomes null, and that null is what
			// RemoveReff receives.
			__m_VCL_OnChangeDispatch.RemoveReff(Get_Own_Handle(), "OnChange", __m_VCL_OnChange);
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[Description("Specifies the Karaoke Mode settings.")]
	[Browsable(true)]
	public DVDKaraokeModeSettings KaraokeMode
	{
		get
		{
			return __m_VCL_KaraokeMode;
		}
		set
		{
			// The field ends up holding a new object built from value under the fixed property
			// name, not value itself.
			Remove_VCL_Child(__m_VCL_KaraokeMode);

			__m_VCL_KaraokeMode = new DVDKaraokeModeSettings(this, "KaraokeMode", value);
		}
	}

	[Description("Specifies the Parental Level settings.")]
	[Browsable(true)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public DVDParentalLevel ParentalLevel
	{
		get
		{
			return __m_VCL_ParentalLevel;
		}
		set
		{
			Remove_VCL_Child(__m_VCL_ParentalLevel);

			__m_VCL_ParentalLevel = new DVDParentalLevel(this, "ParentalLevel", value);
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Browsable(true)]
	[Editor(typeof(Ixvotix.Design.VideoLab.LocalPropertyEditor), typeof(UITypeEditor))]
	[Description("Specifies the Default Audio Language settings.")]
	public DVDDefaultAudioLanguage DefaultLanguage
	{
		get
		{
			return __m_VCL_DefaultLanguage;
		}
		set
		{
			Remove_VCL_Child(__m_VCL_DefaultLanguage);

			__m_VCL_DefaultLanguage = new DVDDefaultAudioLanguage(this, "DefaultLanguage", value);
		}
	}

	[Description("Specifies the Audio Streams settings.")]
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public DVDAudioStreams AudioStreams
	{
		// There is no setter; the list is replaced only by the constructors and
		// VCL_PopulateFromStorage.
		get
		{
			return __m_VCL_AudioStreams;
		}
	}

	public override void VCL_DestroyIntStorge()
	{
		// No null checks here, so every constructor path must set all four children.
		__m_VCL_KaraokeMode.VCL_DestroyIntStorge();
		__m_VCL_ParentalLevel.VCL_DestroyIntStorge();
		__m_VCL_DefaultLanguage.VCL_DestroyIntStorge();
		__m_VCL_AudioStreams.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	public DVDAudio(int handle) : base(handle)
	{
		__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_(this);
		CreateSettings();
		CreateAudioStreamsFromHandle();
	}

	/// <summary>
	/// Copying constructor; CopySettings also handles a null source.
	/// </summary>
	public DVDAudio(IVclContainer container, int handle, DVDAudio other) : base(container, handle, other)
	{
		__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_(this);
		CopySettings(other);
	}

	public DVDAudio(IVclContainer container, int handle) : base(container, handle)
	{
		__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_(this);
		CreateSettings();
		CreateAudioStreamsFromHandle();
	}

	public DVDAudio(IVclContainer container, string property_name, DVDAudio other) : base(container, property_name, other)
	{
		__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_(this);
		CopySettings(other);
	}

	public DVDAudio(IVclContainer container, string property_name) : base(container, property_name)
	{
		__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_(this);
		CreateSettings();
		CreateAudioStreamsFromHandle();
	}

	/// <summary>
	/// With no handle to read from, the stream list is built from the container alone.
	/// </summary>
	public DVDAudio(IVclContainer container) : base(container)
	{
		__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_(this);
		CreateSettings();
		__m_VCL_AudioStreams = new DVDAudioStreams(this);
	}

	public DVDAudio()
	{
		__m_VCL_OnChangeDispatch = new Native.VLDVDPlayer._DVDIntegerChangeNotify_(this);
		CreateSettings();
		__m_VCL_AudioStreams = new DVDAudioStreams(this);
	}

	private void CreateSettings()
	{
		__m_VCL_KaraokeMode = new DVDKaraokeModeSettings(this, "KaraokeMode");
		__m_VCL_ParentalLevel = new DVDParentalLevel(this, "ParentalLevel");
		__m_VCL_DefaultLanguage = new DVDDefaultAudioLanguage(this, "DefaultLanguage");
	}

	private void CreateAudioStreamsFromHandle()
	{
		// A zero handle gives a stream list bound to handle 0 instead of reading native streams.
		if (Get_Own_Handle() != 0)
			__m_VCL_AudioStreams = new DVDAudioStreams(this, Native.TVLDVDAudio.GetVC_AudioStreams(Get_Own_Handle()));
		else
			__m_VCL_AudioStreams = new DVDAudioStreams(this, 0);
	}

	/// <summary>
	/// A null source builds default children, as the non-copying constructors do, so later calls
	/// such as VCL_DestroyIntStorge find all four children present.
	/// </summary>
	private void CopySettings(DVDAudio other)
	{
		if (other == null)
		{
			CreateSettings();
			CreateAudioStreamsFromHandle();
			return;
		}

		__m_VCL_KaraokeMode = new DVDKaraokeModeSettings(this, "KaraokeMode", other.KaraokeMode);
		__m_VCL_ParentalLevel = new DVDParentalLevel(this, "ParentalLevel", other.ParentalLevel);
		__m_VCL_DefaultLanguage = new DVDDefaultAudioLanguage(this, "DefaultLanguage", other.DefaultLanguage);
		// Follows the same handle rule as CreateAudioStreamsFromHandle, but seeds the new list
		// from the source's list.
		if (Get_Own_Handle() != 0)
			__m_VCL_AudioStreams = new DVDAudioStreams(this, Native.TVLDVDAudio.GetVC_AudioStreams(Get_Own_Handle()), other.AudioStreams);
		else
			__m_VCL_AudioStreams = new DVDAudioStreams(this, 0, other.AudioStreams);
	}

	private static void DisposeChild(IDisposable child)
	{
		if (child != null)
			child.Dispose();
	}

	private void DisposeChildren()
	{
		// Skips the work if the base class has already marked this object disposed.
		if (m_IsDisposed)
			return;

		// Clears the OnChange registration before the children go away.
		__m_VCL_OnChangeDispatch.ClearReff(Get_Own_Handle(), "OnChange");
		DisposeChild(__m_VCL_KaraokeMode);
		DisposeChild(__m_VCL_ParentalLevel);
		DisposeChild(__m_VCL_DefaultLanguage);
		DisposeChild(__m_VCL_AudioStreams);
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
	{
		if (disposing)
		{
			// The finally block makes sure base disposal still runs if a child throws; the
			// non-disposing path leaves the children alone.
			try
			{
				DisposeChildren();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
}
