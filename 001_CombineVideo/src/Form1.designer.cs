using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CombineVideo {
	public partial class Form1 : System.Windows.Forms.Form {
		private Ixvotix.VideoLab.AVIPlayer aviPlayer1;
		private System.Windows.Forms.Label label1;
		private Ixvotix.VideoLab.ImageDisplay imageDisplay1;
		
		void InitializeComponent() {
			OpenWire.Proxy.SourcePin sourcePin1 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin10 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.StatePin statePin1 = new OpenWire.Proxy.StatePin();
			OpenWire.Proxy.SinkPin sinkPin11 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin2 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.StatePin statePin2 = new OpenWire.Proxy.StatePin();
			Ixvotix.VideoLab.AVIPlayerSegment aviPlayerSegment1 = new Ixvotix.VideoLab.AVIPlayerSegment();
			OpenWire.Proxy.SourcePin sourcePin3 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin9 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin8 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin4 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin12 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.StatePin statePin3 = new OpenWire.Proxy.StatePin();
			OpenWire.Proxy.SinkPin sinkPin13 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin5 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.StatePin statePin4 = new OpenWire.Proxy.StatePin();
			Ixvotix.VideoLab.AVIPlayerSegment aviPlayerSegment2 = new Ixvotix.VideoLab.AVIPlayerSegment();
			OpenWire.Proxy.SourcePin sourcePin6 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin14 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin15 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SourcePin sourcePin7 = new OpenWire.Proxy.SourcePin();
			Ixvotix.VideoLab.OptionalRectRegion optionalRectRegion1 = new Ixvotix.VideoLab.OptionalRectRegion();
			OpenWire.Proxy.SinkPin sinkPin7 = new OpenWire.Proxy.SinkPin();
			Ixvotix.VideoLab.CombineFrameSize combineFrameSize1 = new Ixvotix.VideoLab.CombineFrameSize();
			OpenWire.Proxy.PinList pinList1 = new OpenWire.Proxy.PinList();
			Ixvotix.VideoLab.CombineOffset combineOffset1 = new Ixvotix.VideoLab.CombineOffset();
			OpenWire.Proxy.SourcePin sourcePin8 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin6 = new OpenWire.Proxy.SinkPin();
			Ixvotix.VideoLab.CombineFrameSize combineFrameSize2 = new Ixvotix.VideoLab.CombineFrameSize();
			OpenWire.Proxy.PinList pinList2 = new OpenWire.Proxy.PinList();
			Ixvotix.VideoLab.CombineOffset combineOffset2 = new Ixvotix.VideoLab.CombineOffset();
			OpenWire.Proxy.SourcePin sourcePin9 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin5 = new OpenWire.Proxy.SinkPin();
			Ixvotix.VideoLab.CombineFrameSize combineFrameSize3 = new Ixvotix.VideoLab.CombineFrameSize();
			OpenWire.Proxy.PinList pinList3 = new OpenWire.Proxy.PinList();
			Ixvotix.VideoLab.CombineOffset combineOffset3 = new Ixvotix.VideoLab.CombineOffset();
			OpenWire.Proxy.SourcePin sourcePin10 = new OpenWire.Proxy.SourcePin();
			Ixvotix.VideoLab.CombineFrameSize combineFrameSize4 = new Ixvotix.VideoLab.CombineFrameSize();
			OpenWire.Proxy.PinList pinList4 = new OpenWire.Proxy.PinList();
			Ixvotix.VideoLab.CombineOffset combineOffset4 = new Ixvotix.VideoLab.CombineOffset();
			OpenWire.Proxy.SourcePin sourcePin11 = new OpenWire.Proxy.SourcePin();
			OpenWire.Proxy.SinkPin sinkPin4 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin1 = new OpenWire.Proxy.SinkPin();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			OpenWire.Proxy.SinkPin sinkPin2 = new OpenWire.Proxy.SinkPin();
			OpenWire.Proxy.SinkPin sinkPin3 = new OpenWire.Proxy.SinkPin();
			Ixvotix.VideoLab.CombineFrameSize combineFrameSize5 = new Ixvotix.VideoLab.CombineFrameSize();
			OpenWire.Proxy.PinList pinList5 = new OpenWire.Proxy.PinList();
			Ixvotix.VideoLab.CombineOffset combineOffset5 = new Ixvotix.VideoLab.CombineOffset();
			OpenWire.Proxy.SourcePin sourcePin12 = new OpenWire.Proxy.SourcePin();
			Ixvotix.VideoLab.CombineFrameSize combineFrameSize6 = new Ixvotix.VideoLab.CombineFrameSize();
			OpenWire.Proxy.PinList pinList6 = new OpenWire.Proxy.PinList();
			Ixvotix.VideoLab.CombineOffset combineOffset6 = new Ixvotix.VideoLab.CombineOffset();
			OpenWire.Proxy.SourcePin sourcePin13 = new OpenWire.Proxy.SourcePin();
			Ixvotix.VideoLab.CombineFrameSize combineFrameSize7 = new Ixvotix.VideoLab.CombineFrameSize();
			OpenWire.Proxy.PinList pinList7 = new OpenWire.Proxy.PinList();
			Ixvotix.VideoLab.CombineOffset combineOffset7 = new Ixvotix.VideoLab.CombineOffset();
			OpenWire.Proxy.SourcePin sourcePin14 = new OpenWire.Proxy.SourcePin();
			this.aviPlayer1 = new Ixvotix.VideoLab.AVIPlayer(this);
			this.label1 = new System.Windows.Forms.Label();
			this.imageDisplay1 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.label2 = new System.Windows.Forms.Label();
			this.imageDisplay2 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.aviPlayer2 = new Ixvotix.VideoLab.AVIPlayer(this);
			this.resize1 = new Ixvotix.VideoLab.Resize(this);
			this.label3 = new System.Windows.Forms.Label();
			this.imageDisplay3 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.combine1 = new Ixvotix.VideoLab.Combine(this);
			this.label4 = new System.Windows.Forms.Label();
			this.imageDisplay4 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.combine2 = new Ixvotix.VideoLab.Combine(this);
			this.label5 = new System.Windows.Forms.Label();
			this.imageDisplay5 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.combine3 = new Ixvotix.VideoLab.Combine(this);
			this.combine4 = new Ixvotix.VideoLab.Combine(this);
			this.label6 = new System.Windows.Forms.Label();
			this.imageDisplay6 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.label7 = new System.Windows.Forms.Label();
			this.imageDisplay7 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.label8 = new System.Windows.Forms.Label();
			this.imageDisplay8 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.label9 = new System.Windows.Forms.Label();
			this.imageDisplay9 = new Ixvotix.VideoLab.ImageDisplay(this);
			this.combine5 = new Ixvotix.VideoLab.Combine(this);
			this.combine6 = new Ixvotix.VideoLab.Combine(this);
			this.combine7 = new Ixvotix.VideoLab.Combine(this);
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resize1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.combine1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.combine2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.combine3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.combine4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.combine5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.combine6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.combine7)).BeginInit();
			this.SuspendLayout();
			// 
			// aviPlayer1
			// 
			this.aviPlayer1.AudioBuffersAhead = ((uint)(0u));
			sourcePin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin1.ConnectionData")));
			this.aviPlayer1.AudioOutputPin = sourcePin1;
			sinkPin10.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin10.ConnectionData")));
			this.aviPlayer1.ClockPin = sinkPin10;
			statePin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin1.ConnectionData")));
			this.aviPlayer1.EnablePin = statePin1;
			this.aviPlayer1.FileName = "..\\..\\..\\..\\..\\AVIFiles\\V0206-indeo3.2.avi";
			sinkPin11.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin11.ConnectionData")));
			this.aviPlayer1.FileNamePin = sinkPin11;
			this.aviPlayer1.InitialFrame = ((uint)(0u));
			this.aviPlayer1.Loop = true;
			sourcePin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin2.ConnectionData")));
			this.aviPlayer1.OutputPin = sourcePin2;
			statePin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin2.ConnectionData")));
			this.aviPlayer1.PausePin = statePin2;
			aviPlayerSegment1.StartFrame = 0;
			aviPlayerSegment1.StopFrame = 100;
			this.aviPlayer1.PlaySegment = aviPlayerSegment1;
			sourcePin3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin3.ConnectionData")));
			this.aviPlayer1.ProgressPin = sourcePin3;
			this.aviPlayer1.PumpPriority = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(62, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "Original AVI";
			// 
			// imageDisplay1
			// 
			this.imageDisplay1.BackColor = System.Drawing.SystemColors.Control;
			sinkPin9.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin9.ConnectionData")));
			this.imageDisplay1.InputPin = sinkPin9;
			this.imageDisplay1.Location = new System.Drawing.Point(12, 25);
			this.imageDisplay1.Name = "imageDisplay1";
			this.imageDisplay1.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay1.TabIndex = 6;
			this.imageDisplay1.Text = "imageDisplay1";
			this.imageDisplay1.Visible = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 208);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(106, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "AVI Player 2 Resized";
			// 
			// imageDisplay2
			// 
			this.imageDisplay2.BackColor = System.Drawing.SystemColors.Control;
			this.imageDisplay2.Center = false;
			sinkPin8.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin8.ConnectionData")));
			this.imageDisplay2.InputPin = sinkPin8;
			this.imageDisplay2.Location = new System.Drawing.Point(12, 224);
			this.imageDisplay2.Name = "imageDisplay2";
			this.imageDisplay2.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay2.TabIndex = 8;
			this.imageDisplay2.Text = "imageDisplay2";
			this.imageDisplay2.Visible = true;
			// 
			// aviPlayer2
			// 
			this.aviPlayer2.AudioBuffersAhead = ((uint)(0u));
			sourcePin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin4.ConnectionData")));
			this.aviPlayer2.AudioOutputPin = sourcePin4;
			sinkPin12.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin12.ConnectionData")));
			this.aviPlayer2.ClockPin = sinkPin12;
			statePin3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin3.ConnectionData")));
			this.aviPlayer2.EnablePin = statePin3;
			this.aviPlayer2.FileName = "..\\..\\..\\..\\..\\AVIFiles\\V0201-indeo3.2.avi";
			sinkPin13.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin13.ConnectionData")));
			this.aviPlayer2.FileNamePin = sinkPin13;
			this.aviPlayer2.InitialFrame = ((uint)(0u));
			this.aviPlayer2.Loop = true;
			sourcePin5.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin5.ConnectionData")));
			this.aviPlayer2.OutputPin = sourcePin5;
			statePin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin4.ConnectionData")));
			this.aviPlayer2.PausePin = statePin4;
			aviPlayerSegment2.StartFrame = 0;
			aviPlayerSegment2.StopFrame = 100;
			this.aviPlayer2.PlaySegment = aviPlayerSegment2;
			sourcePin6.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin6.ConnectionData")));
			this.aviPlayer2.ProgressPin = sourcePin6;
			this.aviPlayer2.PumpPriority = 0;
			// 
			// resize1
			// 
			sinkPin14.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin14.ConnectionData")));
			this.resize1.EnablePin = sinkPin14;
			this.resize1.Height = 90;
			sinkPin15.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin15.ConnectionData")));
			this.resize1.InputPin = sinkPin15;
			sourcePin7.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin7.ConnectionData")));
			this.resize1.OutputPin = sourcePin7;
			this.resize1.Width = 120;
			optionalRectRegion1.Height = ((ushort)(50));
			optionalRectRegion1.Left = ((ushort)(0));
			optionalRectRegion1.Top = ((ushort)(0));
			optionalRectRegion1.Width = ((ushort)(50));
			this.resize1.WorkArea = optionalRectRegion1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(255, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(26, 13);
			this.label3.TabIndex = 11;
			this.label3.Text = "Add";
			// 
			// imageDisplay3
			// 
			this.imageDisplay3.BackColor = System.Drawing.SystemColors.Control;
			sinkPin7.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin7.ConnectionData")));
			this.imageDisplay3.InputPin = sinkPin7;
			this.imageDisplay3.Location = new System.Drawing.Point(258, 25);
			this.imageDisplay3.Name = "imageDisplay3";
			this.imageDisplay3.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay3.TabIndex = 10;
			this.imageDisplay3.Text = "imageDisplay3";
			this.imageDisplay3.Visible = true;
			// 
			// combine1
			// 
			this.combine1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			combineFrameSize1.Height = ((uint)(180u));
			combineFrameSize1.Width = ((uint)(240u));
			this.combine1.FrameSize = combineFrameSize1;
			pinList1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("pinList1.ConnectionData")));
			this.combine1.InputPins = pinList1;
			combineOffset1.Horizontal = 0;
			combineOffset1.Vertical = 0;
			this.combine1.Offset = combineOffset1;
			sourcePin8.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin8.ConnectionData")));
			this.combine1.OutputPin = sourcePin8;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(501, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 13);
			this.label4.TabIndex = 13;
			this.label4.Text = "Multiply";
			// 
			// imageDisplay4
			// 
			this.imageDisplay4.BackColor = System.Drawing.SystemColors.Control;
			sinkPin6.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin6.ConnectionData")));
			this.imageDisplay4.InputPin = sinkPin6;
			this.imageDisplay4.Location = new System.Drawing.Point(504, 25);
			this.imageDisplay4.Name = "imageDisplay4";
			this.imageDisplay4.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay4.TabIndex = 12;
			this.imageDisplay4.Text = "imageDisplay4";
			this.imageDisplay4.Visible = true;
			// 
			// combine2
			// 
			this.combine2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.combine2.CombineOperation = Ixvotix.VideoLab.CombineOperation.Multiply;
			combineFrameSize2.Height = ((uint)(180u));
			combineFrameSize2.Width = ((uint)(240u));
			this.combine2.FrameSize = combineFrameSize2;
			pinList2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("pinList2.ConnectionData")));
			this.combine2.InputPins = pinList2;
			combineOffset2.Horizontal = 0;
			combineOffset2.Vertical = 0;
			this.combine2.Offset = combineOffset2;
			sourcePin9.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin9.ConnectionData")));
			this.combine2.OutputPin = sourcePin9;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(255, 208);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(47, 13);
			this.label5.TabIndex = 15;
			this.label5.Text = "Subtract";
			// 
			// imageDisplay5
			// 
			this.imageDisplay5.BackColor = System.Drawing.SystemColors.Control;
			sinkPin5.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin5.ConnectionData")));
			this.imageDisplay5.InputPin = sinkPin5;
			this.imageDisplay5.Location = new System.Drawing.Point(258, 224);
			this.imageDisplay5.Name = "imageDisplay5";
			this.imageDisplay5.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay5.TabIndex = 14;
			this.imageDisplay5.Text = "imageDisplay5";
			this.imageDisplay5.Visible = true;
			// 
			// combine3
			// 
			this.combine3.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.combine3.CombineOperation = Ixvotix.VideoLab.CombineOperation.Subtract;
			combineFrameSize3.Height = ((uint)(180u));
			combineFrameSize3.Width = ((uint)(240u));
			this.combine3.FrameSize = combineFrameSize3;
			pinList3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("pinList3.ConnectionData")));
			this.combine3.InputPins = pinList3;
			combineOffset3.Horizontal = 0;
			combineOffset3.Vertical = 0;
			this.combine3.Offset = combineOffset3;
			sourcePin10.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin10.ConnectionData")));
			this.combine3.OutputPin = sourcePin10;
			// 
			// combine4
			// 
			this.combine4.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.combine4.CombineOperation = Ixvotix.VideoLab.CombineOperation.Xor;
			combineFrameSize4.Height = ((uint)(180u));
			combineFrameSize4.Width = ((uint)(240u));
			this.combine4.FrameSize = combineFrameSize4;
			pinList4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("pinList4.ConnectionData")));
			this.combine4.InputPins = pinList4;
			combineOffset4.Horizontal = 0;
			combineOffset4.Vertical = 0;
			this.combine4.Offset = combineOffset4;
			sourcePin11.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin11.ConnectionData")));
			this.combine4.OutputPin = sourcePin11;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(501, 208);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(23, 13);
			this.label6.TabIndex = 17;
			this.label6.Text = "Xor";
			// 
			// imageDisplay6
			// 
			this.imageDisplay6.BackColor = System.Drawing.SystemColors.Control;
			sinkPin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin4.ConnectionData")));
			this.imageDisplay6.InputPin = sinkPin4;
			this.imageDisplay6.Location = new System.Drawing.Point(504, 224);
			this.imageDisplay6.Name = "imageDisplay6";
			this.imageDisplay6.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay6.TabIndex = 16;
			this.imageDisplay6.Text = "imageDisplay6";
			this.imageDisplay6.Visible = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(501, 407);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(31, 13);
			this.label7.TabIndex = 23;
			this.label7.Text = "Copy";
			// 
			// imageDisplay7
			// 
			this.imageDisplay7.BackColor = System.Drawing.SystemColors.Control;
			sinkPin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin1.ConnectionData")));
			this.imageDisplay7.InputPin = sinkPin1;
			this.imageDisplay7.Location = new System.Drawing.Point(504, 423);
			this.imageDisplay7.Name = "imageDisplay7";
			this.imageDisplay7.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay7.TabIndex = 22;
			this.imageDisplay7.Text = "imageDisplay7";
			this.imageDisplay7.Visible = true;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(255, 407);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(18, 13);
			this.label8.TabIndex = 21;
			this.label8.Text = "Or";
			// 
			// imageDisplay8
			// 
			this.imageDisplay8.BackColor = System.Drawing.SystemColors.Control;
			sinkPin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin2.ConnectionData")));
			this.imageDisplay8.InputPin = sinkPin2;
			this.imageDisplay8.Location = new System.Drawing.Point(258, 423);
			this.imageDisplay8.Name = "imageDisplay8";
			this.imageDisplay8.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay8.TabIndex = 20;
			this.imageDisplay8.Text = "imageDisplay8";
			this.imageDisplay8.Visible = true;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(9, 407);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(26, 13);
			this.label9.TabIndex = 19;
			this.label9.Text = "And";
			// 
			// imageDisplay9
			// 
			this.imageDisplay9.BackColor = System.Drawing.SystemColors.Control;
			this.imageDisplay9.Center = false;
			sinkPin3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin3.ConnectionData")));
			this.imageDisplay9.InputPin = sinkPin3;
			this.imageDisplay9.Location = new System.Drawing.Point(12, 423);
			this.imageDisplay9.Name = "imageDisplay9";
			this.imageDisplay9.Size = new System.Drawing.Size(240, 180);
			this.imageDisplay9.TabIndex = 18;
			this.imageDisplay9.Text = "imageDisplay9";
			this.imageDisplay9.Visible = true;
			// 
			// combine5
			// 
			this.combine5.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.combine5.CombineOperation = Ixvotix.VideoLab.CombineOperation.Or;
			combineFrameSize5.Height = ((uint)(180u));
			combineFrameSize5.Width = ((uint)(240u));
			this.combine5.FrameSize = combineFrameSize5;
			pinList5.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("pinList5.ConnectionData")));
			this.combine5.InputPins = pinList5;
			combineOffset5.Horizontal = 0;
			combineOffset5.Vertical = 0;
			this.combine5.Offset = combineOffset5;
			sourcePin12.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin12.ConnectionData")));
			this.combine5.OutputPin = sourcePin12;
			// 
			// combine6
			// 
			this.combine6.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.combine6.CombineOperation = Ixvotix.VideoLab.CombineOperation.And;
			combineFrameSize6.Height = ((uint)(180u));
			combineFrameSize6.Width = ((uint)(240u));
			this.combine6.FrameSize = combineFrameSize6;
			pinList6.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("pinList6.ConnectionData")));
			this.combine6.InputPins = pinList6;
			combineOffset6.Horizontal = 0;
			combineOffset6.Vertical = 0;
			this.combine6.Offset = combineOffset6;
			sourcePin13.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin13.ConnectionData")));
			this.combine6.OutputPin = sourcePin13;
			// 
			// combine7
			// 
			this.combine7.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.combine7.CombineOperation = Ixvotix.VideoLab.CombineOperation.Copy;
			combineFrameSize7.Height = ((uint)(180u));
			combineFrameSize7.Width = ((uint)(240u));
			this.combine7.FrameSize = combineFrameSize7;
			pinList7.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("pinList7.ConnectionData")));
			this.combine7.InputPins = pinList7;
			combineOffset7.Horizontal = 0;
			combineOffset7.Vertical = 0;
			this.combine7.Offset = combineOffset7;
			sourcePin14.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin14.ConnectionData")));
			this.combine7.OutputPin = sourcePin14;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(757, 615);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.imageDisplay7);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.imageDisplay8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.imageDisplay9);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.imageDisplay6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.imageDisplay5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.imageDisplay4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.imageDisplay3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.imageDisplay2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.imageDisplay1);
			this.Name = "Form1";
			this.Text = "Combine Video Demo";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aviPlayer2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resize1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.combine1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.combine2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.combine3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.combine4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageDisplay9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.combine5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.combine6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.combine7)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
