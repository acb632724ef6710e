using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixvotix.VideoLab.Native;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The parameters of the loaded FreeFrame plug-in: the items of the native parameter list,
	/// each as a FreeFrameParameter. The list is the native object's (filled from the streamed
	/// InternalData); there is nothing to keep while that object does not exist.
	/// </summary>
	[Description("FreeFrame parameters class.")]
	[ToolboxItem(false)]
	public class FreeFrameParameters : Vcl.VclProperty
	{
		/// <summary>
		/// One wrapper for each native parameter, made on first use.
		/// </summary>
		private readonly Dictionary<int, FreeFrameParameter> m_Parameters = new Dictionary<int, FreeFrameParameter>();

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override Vcl.VclBinaryData InternalData
		{
			get { return fBinaryData; }
			// The binary data is given this object as owner whenever it is not null.
			set
			{
				fBinaryData = value;
				if( fBinaryData != null )
					fBinaryData.SetOwner( this );
			}
		}

		/// <summary>
		/// The parameter at the index of the native parameter list.
		/// </summary>
		public FreeFrameParameter this[ int index ]
		{
			get
			{
				int Item = TVLFreeFrameParameters.GetItem( Get_Own_Handle(), index );
				FreeFrameParameter Result;
				if( !m_Parameters.TryGetValue( Item, out Result ) )
				{
					Result = new FreeFrameParameter( this, Item );
					m_Parameters[ Item ] = Result;
				}

				return Result;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && !m_IsDisposed )
			{
				foreach( FreeFrameParameter Parameter in m_Parameters.Values )
					Parameter.Dispose();

				m_Parameters.Clear();
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// The binary data is shared with the other object, not copied.
		/// </summary>
		public FreeFrameParameters( Vcl.IVclContainer container, string property_name, FreeFrameParameters other ) : base( container, property_name, other )
		{
			if( other != null )
				InternalData = other.InternalData;
		}

		public FreeFrameParameters( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
		}

		public FreeFrameParameters()
		{
		}
	}
}
