namespace TransparentColorsDemo
{
	public partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			OpenWire.Proxy.SourcePin sourcePin1 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin5 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.StatePin statePin1 = new OpenWire.Proxy.StatePin();
			OpenWire.Proxy.SinkPin sinkPin6 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin2 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.StatePin statePin2 = new OpenWire.Proxy.StatePin();
			Ixvotix.VideoLab.AVIPlayerSegment aviPlayerSegment1 = new Ixvotix.VideoLab.AVIPlayerSegment();
			OpenWire.Proxy.SourcePin sourcePin3 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SourcePin sourcePin4 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin7 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.StatePin statePin3 = new OpenWire.Proxy.StatePin();
			OpenWire.Proxy.SinkPin sinkPin8 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin5 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.StatePin statePin4 = new OpenWire.Proxy.StatePin();
			Ixvotix.VideoLab.AVIPlayerSegment aviPlayerSegment2 = new Ixvotix.VideoLab.AVIPlayerSegment();
			OpenWire.Proxy.SourcePin sourcePin6 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin9 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin10 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin7 = new OpenWire.Proxy.SourcePin();
			Ixvotix.VideoLab.OptionalRectRegion optionalRectRegion1 = new Ixvotix.VideoLab.OptionalRectRegion();
			OpenWire.Proxy.SinkPin sinkPin11 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.StatePin statePin5 = new OpenWire.Proxy.StatePin();
			Ixvotix.VideoLab.CombineFrameSize combineFrameSize1 = new Ixvotix.VideoLab.CombineFrameSize();
			OpenWire.Proxy.SinkPin sinkPin12 = new OpenWire.Proxy.SinkPin();
			Ixvotix.VideoLab.CombineOffset combineOffset1 = new Ixvotix.VideoLab.CombineOffset();
			OpenWire.Proxy.SourcePin sourcePin8 = new OpenWire.Proxy.SourcePin();
			Ixvotix.VideoLab.ColorRange colorRange1 = new Ixvotix.VideoLab.ColorRange();
			OpenWire.Proxy.SinkPin sinkPin4 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin3 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin2 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin1 = new OpenWire.Proxy.SinkPin();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.aviPlayer1 = new Ixvotix.VideoLab.AVIPlayer(this.components);
			this.aviPlayer2 = new Ixvotix.VideoLab.AVIPlayer(this.components);
			this.applyMask1 = new Ixvotix.VideoLab.ApplyMask(this.components);
			this.transparentColor1 = new Ixvotix.VideoLab.TransparentColor(this.components);
			this.imageDisplay1 = new Ixvotix.VideoLab.ImageDisplay(this.components);
			this.imageDisplay2 = new Ixvotix.VideoLab.ImageDisplay(this.components);
			this.imageDisplay3 = new Ixvotix.VideoLab.ImageDisplay(this.components);
			this.imageDisplay4 = new Ixvotix.VideoLab.ImageDisplay(this.components);
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.applyMask1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.transparentColor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay4)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "AVI Player 1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(255, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(33, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "Mask";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 208);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "AVI Player 2";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(255, 208);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(130, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Chroma Transparent Color";
			// 
			// aviPlayer1
			// 
			this.aviPlayer1.AudioBuffersAhead = ((uint)(0u));
			sourcePin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin1.ConnectionData")));
			this.aviPlayer1.AudioOutputPin = sourcePin1;
			sinkPin5.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin5.ConnectionData")));
			this.aviPlayer1.ClockPin = sinkPin5;
			statePin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin1.ConnectionData")));
			this.aviPlayer1.EnablePin = statePin1;
			this.aviPlayer1.FileName = "..\\..\\..\\..\\..\\AVIFiles\\V0206-indeo3.2.avi";
			sinkPin6.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin6.ConnectionData")));
			this.aviPlayer1.FileNamePin = sinkPin6;
			this.aviPlayer1.InitialFrame = ((uint)(0u));
			this.aviPlayer1.Loop = true;
			sourcePin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin2.ConnectionData")));
			this.aviPlayer1.OutputPin = sourcePin2;
			statePin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin2.ConnectionData")));
			this.aviPlayer1.PausePin = statePin2;
			aviPlayerSegment1.StartFrame = 0;
			this.aviPlayer1.PlaySegment = aviPlayerSegment1;
			sourcePin3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin3.ConnectionData")));
			this.aviPlayer1.ProgressPin = sourcePin3;
			this.aviPlayer1.PumpPriority = System.Threading.ThreadPriority.Lowest;
			// 
			// aviPlayer2
			// 
			this.aviPlayer2.AudioBuffersAhead = ((uint)(0u));
			sourcePin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin4.ConnectionData")));
			this.aviPlayer2.AudioOutputPin = sourcePin4;
			sinkPin7.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin7.ConnectionData")));
			this.aviPlayer2.ClockPin = sinkPin7;
			statePin3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin3.ConnectionData")));
			this.aviPlayer2.EnablePin = statePin3;
			this.aviPlayer2.FileName = "..\\..\\..\\..\\..\\AVIFiles\\V0201-indeo3.2.avi";
			sinkPin8.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin8.ConnectionData")));
			this.aviPlayer2.FileNamePin = sinkPin8;
			this.aviPlayer2.InitialFrame = ((uint)(0u));
			this.aviPlayer2.Loop = true;
			sourcePin5.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin5.ConnectionData")));
			this.aviPlayer2.OutputPin = sourcePin5;
			statePin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin4.ConnectionData")));
			this.aviPlayer2.PausePin = statePin4;
			aviPlayerSegment2.Enabled = true;
			aviPlayerSegment2.StartFrame = 320;
			aviPlayerSegment2.StopFrame = 360;
			this.aviPlayer2.PlaySegment = aviPlayerSegment2;
			sourcePin6.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin6.ConnectionData")));
			this.aviPlayer2.ProgressPin = sourcePin6;
			this.aviPlayer2.PumpPriority = System.Threading.ThreadPriority.Lowest;
			// 
			// applyMask1
			// 
			sinkPin9.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin9.ConnectionData")));
			this.applyMask1.EnablePin = sinkPin9;
			sinkPin10.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin10.ConnectionData")));
			this.applyMask1.InputPin = sinkPin10;
			sourcePin7.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin7.ConnectionData")));
			this.applyMask1.OutputPin = sourcePin7;
			this.applyMask1.Picture = ((System.Drawing.Image)(TransparentColorsDemo.Properties.Resources.ATHENA));
			this.applyMask1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			optionalRectRegion1.Height = ((ushort)(50));
			optionalRectRegion1.Left = ((ushort)(0));
			optionalRectRegion1.Top = ((ushort)(0));
			optionalRectRegion1.Width = ((ushort)(50));
			this.applyMask1.WorkArea = optionalRectRegion1;
			// 
			// transparentColor1
			// 
			this.transparentColor1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			sinkPin11.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin11.ConnectionData")));
			this.transparentColor1.BackgroundInputPin = sinkPin11;
			statePin5.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin5.ConnectionData")));
			this.transparentColor1.EnablePin = statePin5;
			combineFrameSize1.Height = ((uint)(180u));
			combineFrameSize1.Width = ((uint)(240u));
			this.transparentColor1.FrameSize = combineFrameSize1;
			sinkPin12.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin12.ConnectionData")));
			this.transparentColor1.InputPin = sinkPin12;
			combineOffset1.Horizontal = 0;
			combineOffset1.Vertical = 0;
			this.transparentColor1.Offset = combineOffset1;
			sourcePin8.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin8.ConnectionData")));
			this.transparentColor1.OutputPin = sourcePin8;
			colorRange1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(142)))), ((int)(((byte)(252)))));
			colorRange1.ToleranceBlue = 80;
			colorRange1.ToleranceGreen = 70;
			colorRange1.ToleranceRed = 30;
			this.transparentColor1.TransparentColors.AddRange(new Ixvotix.VideoLab.ColorRange[] {
            colorRange1});
			// 
			// imageDisplay1
			// 
			this.imageDisplay1.BackColor = System.Drawing.SystemColors.Control;
			sinkPin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin4.ConnectionData")));
			this.imageDisplay1.InputPin = sinkPin4;
			this.imageDisplay1.Location = new System.Drawing.Point(12, 25);
			this.imageDisplay1.Name = "imageDisplay1";
			this.imageDisplay1.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay1.TabIndex = 8;
			this.imageDisplay1.Text = "imageDisplay1";
			this.imageDisplay1.Visible = true;
			// 
			// imageDisplay2
			// 
			this.imageDisplay2.BackColor = System.Drawing.SystemColors.Control;
			sinkPin3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin3.ConnectionData")));
			this.imageDisplay2.InputPin = sinkPin3;
			this.imageDisplay2.Location = new System.Drawing.Point(258, 25);
			this.imageDisplay2.Name = "imageDisplay2";
			this.imageDisplay2.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay2.TabIndex = 9;
			this.imageDisplay2.Text = "imageDisplay2";
			this.imageDisplay2.Visible = true;
			// 
			// imageDisplay3
			// 
			this.imageDisplay3.BackColor = System.Drawing.SystemColors.Control;
			sinkPin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin2.ConnectionData")));
			this.imageDisplay3.InputPin = sinkPin2;
			this.imageDisplay3.Location = new System.Drawing.Point(12, 224);
			this.imageDisplay3.Name = "imageDisplay3";
			this.imageDisplay3.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay3.TabIndex = 10;
			this.imageDisplay3.Text = "imageDisplay3";
			this.imageDisplay3.Visible = true;
			// 
			// imageDisplay4
			// 
			this.imageDisplay4.BackColor = System.Drawing.SystemColors.Control;
			sinkPin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin1.ConnectionData")));
			this.imageDisplay4.InputPin = sinkPin1;
			this.imageDisplay4.Location = new System.Drawing.Point(258, 224);
			this.imageDisplay4.Name = "imageDisplay4";
			this.imageDisplay4.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay4.TabIndex = 11;
			this.imageDisplay4.Text = "imageDisplay4";
			this.imageDisplay4.Visible = true;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(510, 416);
			this.Controls.Add(this.imageDisplay4);
			this.Controls.Add(this.imageDisplay3);
			this.Controls.Add(this.imageDisplay2);
			this.Controls.Add(this.imageDisplay1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "Form1";
			this.Text = "Transparent Demo";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.applyMask1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.transparentColor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay4)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Ixvotix.VideoLab.AVIPlayer aviPlayer1;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay4;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay3;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay2;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay1;
		/// <summary>
		/// Plays and loops frames 320 to 360 only.
		/// </summary>
		private Ixvotix.VideoLab.AVIPlayer aviPlayer2;
		private Ixvotix.VideoLab.ApplyMask applyMask1;
		/// <summary>
		/// Makes pixels transparent when they fall within red 30, green 70 and blue 80 of colour
		/// (122, 142, 252). Its 240x180 frame matches each display.
		/// </summary>
		private Ixvotix.VideoLab.TransparentColor transparentColor1;
	}
}
