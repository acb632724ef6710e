using OpenWire.Proxy;

namespace FreeFrameDemo
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.aviPlayer1 = new Ixvotix.VideoLab.AVIPlayer(this);
			this.imageDisplay1 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.imageDisplay2 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.imageDisplay3 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.imageDisplay4 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.aviPlayer2 = new Ixvotix.VideoLab.AVIPlayer(this);
			this.freeFrame1 = new Ixvotix.VideoLab.FreeFrame(this);
			this.freeFrame2 = new Ixvotix.VideoLab.FreeFrame(this);
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.freeFrame1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.freeFrame2)).BeginInit();
			this.SuspendLayout();
			// 
			// aviPlayer1
			// 
			this.aviPlayer1.AudioBuffersAhead = ((uint)(0u));
			this.aviPlayer1.AudioOutputPin = new SourcePin();
			this.aviPlayer1.AudioOutputPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin1.ConnectionData")));
			this.aviPlayer1.ClockPin = new SinkPin();
			this.aviPlayer1.ClockPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin5.ConnectionData")));
			this.aviPlayer1.Enabled = false;
			this.aviPlayer1.EnablePin = new StatePin();
			this.aviPlayer1.EnablePin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin1.ConnectionData")));
			this.aviPlayer1.FileName = "..\\..\\..\\..\\..\\AVIFiles\\V0206-indeo3.2.avi";
			this.aviPlayer1.FileNamePin = new SinkPin();
			this.aviPlayer1.FileNamePin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin6.ConnectionData")));
			this.aviPlayer1.InitialFrame = ((uint)(0u));
			this.aviPlayer1.Loop = true;
			this.aviPlayer1.OutputPin = new SourcePin();
			this.aviPlayer1.OutputPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin2.ConnectionData")));
			this.aviPlayer1.PausePin = new StatePin();
			this.aviPlayer1.PausePin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin2.ConnectionData")));
			this.aviPlayer1.PlaySegment = new Ixvotix.VideoLab.AVIPlayerSegment();
			this.aviPlayer1.PlaySegment.StartFrame = 0;
			this.aviPlayer1.ProgressPin = new SourcePin();
			this.aviPlayer1.ProgressPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin3.ConnectionData")));
			this.aviPlayer1.PumpPriority = System.Threading.ThreadPriority.Lowest;
			// 
			// imageDisplay1
			// 
			this.imageDisplay1.BackColor = System.Drawing.SystemColors.Control;
			this.imageDisplay1.InputPin = new SinkPin();
			this.imageDisplay1.InputPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin4.ConnectionData")));
			this.imageDisplay1.Location = new System.Drawing.Point(12, 25);
			this.imageDisplay1.Name = "imageDisplay1";
			this.imageDisplay1.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay1.TabIndex = 0;
			this.imageDisplay1.Text = "imageDisplay1";
			this.imageDisplay1.Visible = true;
			// 
			// imageDisplay2
			// 
			this.imageDisplay2.BackColor = System.Drawing.SystemColors.Control;
			this.imageDisplay2.InputPin = new SinkPin();
			this.imageDisplay2.InputPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin3.ConnectionData")));
			this.imageDisplay2.Location = new System.Drawing.Point(258, 25);
			this.imageDisplay2.Name = "imageDisplay2";
			this.imageDisplay2.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay2.TabIndex = 1;
			this.imageDisplay2.Text = "imageDisplay2";
			this.imageDisplay2.Visible = true;
			// 
			// imageDisplay3
			// 
			this.imageDisplay3.BackColor = System.Drawing.SystemColors.Control;
			this.imageDisplay3.InputPin = new SinkPin();
			this.imageDisplay3.InputPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin2.ConnectionData")));
			this.imageDisplay3.Location = new System.Drawing.Point(12, 224);
			this.imageDisplay3.Name = "imageDisplay3";
			this.imageDisplay3.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay3.TabIndex = 2;
			this.imageDisplay3.Text = "imageDisplay3";
			this.imageDisplay3.Visible = true;
			// 
			// imageDisplay4
			// 
			this.imageDisplay4.BackColor = System.Drawing.SystemColors.Control;
			this.imageDisplay4.InputPin = new SinkPin();
			this.imageDisplay4.InputPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin1.ConnectionData")));
			this.imageDisplay4.Location = new System.Drawing.Point(258, 224);
			this.imageDisplay4.Name = "imageDisplay4";
			this.imageDisplay4.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay4.TabIndex = 3;
			this.imageDisplay4.Text = "imageDisplay4";
			this.imageDisplay4.Visible = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Original AVI 1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(255, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Alpha Trail";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 208);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(71, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Original AVI 2";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(255, 208);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Mixer";
			// 
			// aviPlayer2
			// 
			this.aviPlayer2.AudioBuffersAhead = ((uint)(0u));
			this.aviPlayer2.AudioOutputPin = new SourcePin();
			this.aviPlayer2.AudioOutputPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin4.ConnectionData")));
			this.aviPlayer2.ClockPin = new SinkPin();
			this.aviPlayer2.ClockPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin7.ConnectionData")));
			this.aviPlayer2.Enabled = false;
			this.aviPlayer2.EnablePin = new StatePin();
			this.aviPlayer2.EnablePin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin3.ConnectionData")));
			this.aviPlayer2.FileName = "..\\..\\..\\..\\..\\AVIFiles\\V0201-indeo3.2.avi";
			this.aviPlayer2.FileNamePin = new SinkPin();
			this.aviPlayer2.FileNamePin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin8.ConnectionData")));
			this.aviPlayer2.InitialFrame = ((uint)(0u));
			this.aviPlayer2.Loop = true;
			this.aviPlayer2.OutputPin = new SourcePin();
			this.aviPlayer2.OutputPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin5.ConnectionData")));
			this.aviPlayer2.PausePin = new StatePin();
			this.aviPlayer2.PausePin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin4.ConnectionData")));
			this.aviPlayer2.PlaySegment = new Ixvotix.VideoLab.AVIPlayerSegment();
			this.aviPlayer2.PlaySegment.StartFrame = 0;
			this.aviPlayer2.ProgressPin = new SourcePin();
			this.aviPlayer2.ProgressPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin6.ConnectionData")));
			this.aviPlayer2.PumpPriority = System.Threading.ThreadPriority.Lowest;
			// 
			// freeFrame1
			// 
			this.freeFrame1.FilterFileName = "..\\..\\..\\..\\..\\FreeFrame\\PlugIns\\AlphaTrail.dll";
			this.freeFrame1.InputPins.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("resource.ConnectionData")));
			this.freeFrame1.InputPins.Count = ((byte)(1));
			this.freeFrame1.OutputPin = new SourcePin();
			this.freeFrame1.OutputPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin7.ConnectionData")));
			this.freeFrame1.Parameters = new Ixvotix.VideoLab.FreeFrameParameters();
			this.freeFrame1.Parameters.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("freeFrameParameters1.InternalData")));
			// 
			// freeFrame2
			// 
			this.freeFrame2.FilterFileName = "..\\..\\..\\..\\..\\FreeFrame\\PlugIns\\PeteMixer.dll";
			this.freeFrame2.InputPins.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("resource.ConnectionData1")));
			this.freeFrame2.InputPins.Count = ((byte)(2));
			this.freeFrame2.OutputPin = new SourcePin();
			this.freeFrame2.OutputPin.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin8.ConnectionData")));
			this.freeFrame2.Parameters = new Ixvotix.VideoLab.FreeFrameParameters();
			this.freeFrame2.Parameters.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("freeFrameParameters2.InternalData")));
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(511, 416);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.imageDisplay4);
			this.Controls.Add(this.imageDisplay3);
			this.Controls.Add(this.imageDisplay2);
			this.Controls.Add(this.imageDisplay1);
			this.Name = "Form1";
			this.Text = "FreeFrame demo";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.freeFrame1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.freeFrame2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Ixvotix.VideoLab.AVIPlayer aviPlayer1;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay1;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay2;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay3;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private Ixvotix.VideoLab.AVIPlayer aviPlayer2;
		private Ixvotix.VideoLab.FreeFrame freeFrame1;
		private Ixvotix.VideoLab.FreeFrame freeFrame2;
	}
}
