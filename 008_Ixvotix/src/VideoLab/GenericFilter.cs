using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// A filter whose processing is the program's own: each frame that reaches it is handed to
	/// ProcessData with an in and an out buffer, and what the handler leaves in the out buffer is
	/// sent on. Started tells that frames have begun to arrive.
	/// </summary>
	[ToolboxItem(true)]
	[Description("Custom filter: processes each frame in the ProcessData event.")]
	[Designer(typeof(Ixvotix.Design.VideoLab.LocalComponentDesigner))]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	public class GenericFilter : CommonFilter
	{
		VideoStartEvent __m_VCL_OnStart;
		Ixvotix.VideoLab.Native.VLGenericFilter._VideoStartEvent_ __m_VCL_OnStartDispatch;
		VideoProcessDataEvent __m_VCL_OnProcessData;
		Ixvotix.VideoLab.Native.VLGenericFilter._VideoProcessDataEvent_ __m_VCL_OnProcessDataDispatch;

		[Description("Frames have begun to arrive.")]
		public event VideoStartEvent Started
		{
			add
			{
				// Combine first, so AddReff receives a list that already includes this handler.
				__m_VCL_OnStart += value;
				__m_VCL_OnStartDispatch.AddReff( Get_Own_Handle(), "OnStart", __m_VCL_OnStart );
			}
			remove
			{
				__m_VCL_OnStart -= value;
				__m_VCL_OnStartDispatch.RemoveReff( Get_Own_Handle(), "OnStart", __m_VCL_OnStart );
			}
		}

		[Description("Processes one frame: InBuffer is the frame that arrived, OutBuffer the one sent on.")]
		public event VideoProcessDataEvent ProcessData
		{
			add
			{
				__m_VCL_OnProcessData += value;
				__m_VCL_OnProcessDataDispatch.AddReff( Get_Own_Handle(), "OnProcessData", __m_VCL_OnProcessData );
			}
			remove
			{
				__m_VCL_OnProcessData -= value;
				__m_VCL_OnProcessDataDispatch.RemoveReff( Get_Own_Handle(), "OnProcessData", __m_VCL_OnProcessData );
			}
		}

		/// <summary>
		/// Handlers attached before the native object existed are linked to it now.
		/// </summary>
		public override void VCL_PopulateFromStorage()
		{
			__m_VCL_OnStartDispatch.CheckReff( Get_Own_Handle(), "OnStart", __m_VCL_OnStart );
			__m_VCL_OnProcessDataDispatch.CheckReff( Get_Own_Handle(), "OnProcessData", __m_VCL_OnProcessData );
			base.VCL_PopulateFromStorage();
		}

		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			// The dispatchers come first: opening the native object links the handlers through them.
			__m_VCL_OnStartDispatch = new Ixvotix.VideoLab.Native.VLGenericFilter._VideoStartEvent_( this );
			__m_VCL_OnProcessDataDispatch = new Ixvotix.VideoLab.Native.VLGenericFilter._VideoProcessDataEvent_( this );
			Native.TVLGenericFilter._LoagVCLLibrary_();
			if( m_InUpdate == 0 )
				OpenVcl( "TVLGenericFilter", FormInitSection );
		}

		public GenericFilter( IComponent root ) : base( root )
		{
			try
			{
				_VCL_InitializeDefaults( root != null );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		public GenericFilter()
		{
			try
			{
				_VCL_InitializeDefaults( false );
			}
			catch
			{
				Dispose( true );
				throw;
			}
		}

		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool Disposing )
		{
			// The native event links are cleared while the handle is still there.
			if( Disposing && !m_IsDisposed )
			{
				__m_VCL_OnStartDispatch.ClearReff( Get_Own_Handle(), "OnStart" );
				__m_VCL_OnProcessDataDispatch.ClearReff( Get_Own_Handle(), "OnProcessData" );
			}

			base.Dispose( Disposing );
		}
	}
}
