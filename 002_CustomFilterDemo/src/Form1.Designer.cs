using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace CustomFilterDemo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components = null;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay3;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay1;
		private Ixvotix.VideoLab.AVIPlayer aviPlayer1;
		private Ixvotix.VideoLab.GenericFilter genericFilter1;
		
		void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			aviPlayer1.Stop();
		}
		
		#region Windows Form Designer generated code
		
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			OpenWire.Proxy.SinkPin sinkPin2 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin1 = new OpenWire.Proxy.SinkPin();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			OpenWire.Proxy.SourcePin sourcePin1 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin3 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.StatePin statePin1 = new OpenWire.Proxy.StatePin();
			OpenWire.Proxy.SinkPin sinkPin4 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin2 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.StatePin statePin2 = new OpenWire.Proxy.StatePin();
			Ixvotix.VideoLab.AVIPlayerSegment aviPlayerSegment1 = new Ixvotix.VideoLab.AVIPlayerSegment();
			OpenWire.Proxy.SourcePin sourcePin3 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin5 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin6 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin4 = new OpenWire.Proxy.SourcePin();
			this.label3 = new System.Windows.Forms.Label();
			this.imageDisplay3 = new Ixvotix.VideoLab.ImageDisplay( this );
			this.label1 = new System.Windows.Forms.Label();
			this.imageDisplay1 = new Ixvotix.VideoLab.ImageDisplay( this );
			this.aviPlayer1 = new Ixvotix.VideoLab.AVIPlayer( this );
			this.genericFilter1 = new Ixvotix.VideoLab.GenericFilter( this );
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.genericFilter1)).BeginInit();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(255, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(67, 13);
			this.label3.TabIndex = 21;
			this.label3.Text = "Custom Filter";
			// 
			// imageDisplay3
			// 
			this.imageDisplay3.BackColor = System.Drawing.SystemColors.Control;
			sinkPin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject( "sinkPin2.ConnectionData" )));
			this.imageDisplay3.InputPin = sinkPin2;
			this.imageDisplay3.Location = new System.Drawing.Point(258, 25);
			this.imageDisplay3.Name = "imageDisplay3";
			this.imageDisplay3.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay3.TabIndex = 20;
			this.imageDisplay3.Text = "imageDisplay3";
			this.imageDisplay3.Visible = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(62, 13);
			this.label1.TabIndex = 17;
			this.label1.Text = "Original AVI";
			// 
			// imageDisplay1
			// 
			this.imageDisplay1.BackColor = System.Drawing.SystemColors.Control;
			sinkPin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject( "sinkPin1.ConnectionData" )));
			this.imageDisplay1.InputPin = sinkPin1;
			this.imageDisplay1.Location = new System.Drawing.Point(12, 25);
			this.imageDisplay1.Name = "imageDisplay1";
			this.imageDisplay1.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay1.TabIndex = 16;
			this.imageDisplay1.Text = "imageDisplay1";
			this.imageDisplay1.Visible = true;
			// 
			// aviPlayer1
			// 
			this.aviPlayer1.AudioBuffersAhead = ((uint)(0u));
			sourcePin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject( "sourcePin1.ConnectionData" )));
			this.aviPlayer1.AudioOutputPin = sourcePin1;
			sinkPin3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject( "sinkPin3.ConnectionData" )));
			this.aviPlayer1.ClockPin = sinkPin3;
			statePin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject( "statePin1.ConnectionData" )));
			this.aviPlayer1.EnablePin = statePin1;
			this.aviPlayer1.FileName = "..\\..\\..\\..\\..\\AVIFiles\\V0201-indeo3.2.avi";
			sinkPin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject( "sinkPin4.ConnectionData" )));
			this.aviPlayer1.FileNamePin = sinkPin4;
			this.aviPlayer1.InitialFrame = ((uint)(0u));
			this.aviPlayer1.Loop = true;
			sourcePin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject( "sourcePin2.ConnectionData" )));
			this.aviPlayer1.OutputPin = sourcePin2;
			statePin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject( "statePin2.ConnectionData" )));
			this.aviPlayer1.PausePin = statePin2;
			aviPlayerSegment1.StartFrame = 0;
			this.aviPlayer1.PlaySegment = aviPlayerSegment1;
			sourcePin3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject( "sourcePin3.ConnectionData" )));
			this.aviPlayer1.ProgressPin = sourcePin3;
			this.aviPlayer1.PumpPriority = 0;
			// 
			// genericFilter1
			// 
			sinkPin5.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject( "sinkPin5.ConnectionData" )));
			this.genericFilter1.EnablePin = sinkPin5;
			sinkPin6.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject( "sinkPin6.ConnectionData" )));
			this.genericFilter1.InputPin = sinkPin6;
			sourcePin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject( "sourcePin4.ConnectionData" )));
			this.genericFilter1.OutputPin = sourcePin4;
			this.genericFilter1.ProcessData += new Ixvotix.VideoLab.VideoProcessDataEvent( this.genericFilter1_ProcessData );
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(512, 219);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.imageDisplay3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.imageDisplay1);
			this.Name = "Form1";
			this.Text = "Custom Filter Demo";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.genericFilter1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
}
