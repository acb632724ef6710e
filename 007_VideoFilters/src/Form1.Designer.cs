namespace VideoFilters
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
			OpenWire.Proxy.SourcePin sourcePin1 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin1 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.StatePin statePin1 = new OpenWire.Proxy.StatePin();
			OpenWire.Proxy.SinkPin sinkPin2 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin2 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.StatePin statePin2 = new OpenWire.Proxy.StatePin();
			Ixvotix.VideoLab.AVIPlayerSegment avIPlayerSegment1 = new Ixvotix.VideoLab.AVIPlayerSegment();
			OpenWire.Proxy.SourcePin sourcePin3 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin3 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin4 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin5 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin6 = new OpenWire.Proxy.SinkPin();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			OpenWire.Proxy.SinkPin sinkPin7 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin8 = new OpenWire.Proxy.SinkPin();
			Ixvotix.VideoLab.Point point1 = new Ixvotix.VideoLab.Point();
			OpenWire.Proxy.SinkPin sinkPin9 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin10 = new OpenWire.Proxy.SinkPin();
			Ixvotix.VideoLab.MaskSize maskSize1 = new Ixvotix.VideoLab.MaskSize();
			OpenWire.Proxy.SourcePin sourcePin4 = new OpenWire.Proxy.SourcePin();
			Ixvotix.VideoLab.OptionalRectRegion optionalRectRegion1 = new Ixvotix.VideoLab.OptionalRectRegion();
			OpenWire.Proxy.SinkPin sinkPin11 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin12 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin5 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin13 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin14 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin6 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin15 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin16 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin7 = new OpenWire.Proxy.SourcePin();
			Ixvotix.VideoLab.OptionalRectRegion optionalRectRegion2 = new Ixvotix.VideoLab.OptionalRectRegion();
			Ixvotix.VideoLab.ColorTwists colorTwists1 = new Ixvotix.VideoLab.ColorTwists();
			Ixvotix.VideoLab.ColorChannelTwist colorChannelTwist1 = new Ixvotix.VideoLab.ColorChannelTwist();
			Ixvotix.VideoLab.ColorChannelTwist colorChannelTwist2 = new Ixvotix.VideoLab.ColorChannelTwist();
			Ixvotix.VideoLab.ColorChannelTwist colorChannelTwist3 = new Ixvotix.VideoLab.ColorChannelTwist();
			OpenWire.Proxy.SinkPin sinkPin17 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin18 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin8 = new OpenWire.Proxy.SourcePin();
			this.aviPlayer1 = new Ixvotix.VideoLab.AVIPlayer(this);
			this.imageDisplay1 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.imageDisplay2 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.imageDisplay3 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.imageDisplay4 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.imageDisplay5 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.imageDisplay6 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.boxFilter1 = new Ixvotix.VideoLab.BoxFilter(this);
			this.gammaFilter1 = new Ixvotix.VideoLab.GammaFilter(this);
			this.grayScale1 = new Ixvotix.VideoLab.GrayScale(this);
			this.fixedFilter1 = new Ixvotix.VideoLab.FixedFilter(this);
			this.colorTwist1 = new Ixvotix.VideoLab.ColorTwist(this);
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.boxFilter1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gammaFilter1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grayScale1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fixedFilter1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTwist1)).BeginInit();
			this.SuspendLayout();
			// 
			// aviPlayer1
			// 
			this.aviPlayer1.AudioBuffersAhead = ((uint)(0u));
			sourcePin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin1.ConnectionData")));
			this.aviPlayer1.AudioOutputPin = sourcePin1;
			sinkPin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin7.ConnectionData")));
			this.aviPlayer1.ClockPin = sinkPin1;
			statePin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin1.ConnectionData")));
			this.aviPlayer1.EnablePin = statePin1;
			this.aviPlayer1.FileName = "..\\..\\..\\..\\..\\AVIFiles\\V0201-indeo3.2.avi";
			sinkPin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin8.ConnectionData")));
			this.aviPlayer1.FileNamePin = sinkPin2;
			this.aviPlayer1.InitialFrame = ((uint)(0u));
			this.aviPlayer1.Loop = true;
			sourcePin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin2.ConnectionData")));
			this.aviPlayer1.OutputPin = sourcePin2;
			statePin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin2.ConnectionData")));
			this.aviPlayer1.PausePin = statePin2;
			avIPlayerSegment1.StartFrame = 0;
			avIPlayerSegment1.StopFrame = 100;
			this.aviPlayer1.PlaySegment = avIPlayerSegment1;
			sourcePin3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin3.ConnectionData")));
			this.aviPlayer1.ProgressPin = sourcePin3;
			this.aviPlayer1.PumpPriority = 0;
			// 
			// imageDisplay1
			// 
			this.imageDisplay1.BackColor = System.Drawing.SystemColors.Control;
			sinkPin3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin6.ConnectionData")));
			this.imageDisplay1.InputPin = sinkPin3;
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
			sinkPin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin5.ConnectionData")));
			this.imageDisplay2.InputPin = sinkPin4;
			this.imageDisplay2.Location = new System.Drawing.Point(257, 25);
			this.imageDisplay2.Name = "imageDisplay2";
			this.imageDisplay2.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay2.TabIndex = 1;
			this.imageDisplay2.Text = "imageDisplay2";
			this.imageDisplay2.Visible = true;
			// 
			// imageDisplay3
			// 
			this.imageDisplay3.BackColor = System.Drawing.SystemColors.Control;
			sinkPin5.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin4.ConnectionData")));
			this.imageDisplay3.InputPin = sinkPin5;
			this.imageDisplay3.Location = new System.Drawing.Point(503, 25);
			this.imageDisplay3.Name = "imageDisplay3";
			this.imageDisplay3.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay3.TabIndex = 2;
			this.imageDisplay3.Text = "imageDisplay3";
			this.imageDisplay3.Visible = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(62, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Original AVI";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(254, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Box Filter";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(500, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(94, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Gamma-Correction";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(500, 218);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 13);
			this.label4.TabIndex = 11;
			this.label4.Text = "Color Twist";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(254, 218);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(92, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Hipass Fixed Filter";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 218);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 13);
			this.label6.TabIndex = 9;
			this.label6.Text = "Gray Scale";
			// 
			// imageDisplay4
			// 
			this.imageDisplay4.BackColor = System.Drawing.SystemColors.Control;
			sinkPin6.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin1.ConnectionData")));
			this.imageDisplay4.InputPin = sinkPin6;
			this.imageDisplay4.Location = new System.Drawing.Point(503, 234);
			this.imageDisplay4.Name = "imageDisplay4";
			this.imageDisplay4.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay4.TabIndex = 8;
			this.imageDisplay4.Text = "imageDisplay4";
			this.imageDisplay4.Visible = true;
			// 
			// imageDisplay5
			// 
			this.imageDisplay5.BackColor = System.Drawing.SystemColors.Control;
			sinkPin7.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin2.ConnectionData")));
			this.imageDisplay5.InputPin = sinkPin7;
			this.imageDisplay5.Location = new System.Drawing.Point(257, 234);
			this.imageDisplay5.Name = "imageDisplay5";
			this.imageDisplay5.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay5.TabIndex = 7;
			this.imageDisplay5.Text = "imageDisplay5";
			this.imageDisplay5.Visible = true;
			// 
			// imageDisplay6
			// 
			this.imageDisplay6.BackColor = System.Drawing.SystemColors.Control;
			sinkPin8.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin3.ConnectionData")));
			this.imageDisplay6.InputPin = sinkPin8;
			this.imageDisplay6.Location = new System.Drawing.Point(12, 234);
			this.imageDisplay6.Name = "imageDisplay6";
			this.imageDisplay6.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay6.TabIndex = 6;
			this.imageDisplay6.Text = "imageDisplay6";
			this.imageDisplay6.Visible = true;
			// 
			// boxFilter1
			// 
			point1.X = ((ushort)(2));
			point1.Y = ((ushort)(2));
			this.boxFilter1.Anchor = point1;
			sinkPin9.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin9.ConnectionData")));
			this.boxFilter1.EnablePin = sinkPin9;
			sinkPin10.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin10.ConnectionData")));
			this.boxFilter1.InputPin = sinkPin10;
			maskSize1.Height = ((ushort)(6));
			maskSize1.Width = ((ushort)(6));
			this.boxFilter1.MaskSize = maskSize1;
			sourcePin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin4.ConnectionData")));
			this.boxFilter1.OutputPin = sourcePin4;
			optionalRectRegion1.Height = ((ushort)(50));
			optionalRectRegion1.Left = ((ushort)(0));
			optionalRectRegion1.Top = ((ushort)(0));
			optionalRectRegion1.Width = ((ushort)(50));
			this.boxFilter1.WorkArea = optionalRectRegion1;
			// 
			// gammaFilter1
			// 
			sinkPin11.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin11.ConnectionData")));
			this.gammaFilter1.EnablePin = sinkPin11;
			sinkPin12.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin12.ConnectionData")));
			this.gammaFilter1.InputPin = sinkPin12;
			sourcePin5.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin5.ConnectionData")));
			this.gammaFilter1.OutputPin = sourcePin5;
			// 
			// grayScale1
			// 
			sinkPin13.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin13.ConnectionData")));
			this.grayScale1.EnablePin = sinkPin13;
			sinkPin14.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin14.ConnectionData")));
			this.grayScale1.InputPin = sinkPin14;
			sourcePin6.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin6.ConnectionData")));
			this.grayScale1.OutputPin = sourcePin6;
			// 
			// fixedFilter1
			// 
			sinkPin15.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin15.ConnectionData")));
			this.fixedFilter1.EnablePin = sinkPin15;
			this.fixedFilter1.FilterType = Ixvotix.VideoLab.FixedFilterType.Hipass;
			sinkPin16.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin16.ConnectionData")));
			this.fixedFilter1.InputPin = sinkPin16;
			this.fixedFilter1.MaskSize = Ixvotix.VideoLab.FixedMaskSize._3x3;
			sourcePin7.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin7.ConnectionData")));
			this.fixedFilter1.OutputPin = sourcePin7;
			optionalRectRegion2.Height = ((ushort)(50));
			optionalRectRegion2.Left = ((ushort)(0));
			optionalRectRegion2.Top = ((ushort)(0));
			optionalRectRegion2.Width = ((ushort)(50));
			this.fixedFilter1.WorkArea = optionalRectRegion2;
			// 
			// colorTwist1
			// 
			colorChannelTwist1.Blue = 0.5F;
			colorChannelTwist1.Green = 0.5F;
			colorChannelTwist1.Offset = 0F;
			colorChannelTwist1.Red = 0F;
			colorTwists1.BlueTwist = colorChannelTwist1;
			colorChannelTwist2.Blue = 0.5F;
			colorChannelTwist2.Green = 0F;
			colorChannelTwist2.Offset = 0F;
			colorChannelTwist2.Red = 0.5F;
			colorTwists1.GreenTwist = colorChannelTwist2;
			colorChannelTwist3.Blue = 0F;
			colorChannelTwist3.Green = 0.5F;
			colorChannelTwist3.Offset = 0F;
			colorChannelTwist3.Red = 0.5F;
			colorTwists1.RedTwist = colorChannelTwist3;
			this.colorTwist1.ColorTwists = colorTwists1;
			sinkPin17.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin17.ConnectionData")));
			this.colorTwist1.EnablePin = sinkPin17;
			sinkPin18.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin18.ConnectionData")));
			this.colorTwist1.InputPin = sinkPin18;
			sourcePin8.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin8.ConnectionData")));
			this.colorTwist1.OutputPin = sourcePin8;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(755, 426);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.imageDisplay4);
			this.Controls.Add(this.imageDisplay5);
			this.Controls.Add(this.imageDisplay6);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.imageDisplay3);
			this.Controls.Add(this.imageDisplay2);
			this.Controls.Add(this.imageDisplay1);
			this.Name = "Form1";
			this.Text = "Video Filters Demo";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.boxFilter1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gammaFilter1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grayScale1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fixedFilter1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTwist1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Ixvotix.VideoLab.AVIPlayer aviPlayer1;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay1;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay2;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay4;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay5;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay6;
		private Ixvotix.VideoLab.BoxFilter boxFilter1;
		private Ixvotix.VideoLab.GammaFilter gammaFilter1;
		private Ixvotix.VideoLab.GrayScale grayScale1;
		private Ixvotix.VideoLab.FixedFilter fixedFilter1;
		private Ixvotix.VideoLab.ColorTwist colorTwist1;
	}
}
