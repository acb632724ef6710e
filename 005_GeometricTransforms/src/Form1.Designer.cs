namespace GeometricTransforms
{

  partial class Form1
  {

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Label label1;
    private Ixvotix.VideoLab.ImageDisplay imageDisplay1;

    private Ixvotix.VideoLab.AVIPlayer aviPlayer1;
    private System.Windows.Forms.Label label2;
    private Ixvotix.VideoLab.ImageDisplay imageDisplay2;

    private Ixvotix.VideoLab.Mirror mirror1;
    private System.Windows.Forms.Label label3;
    private Ixvotix.VideoLab.ImageDisplay imageDisplay3;

    private Ixvotix.VideoLab.Warp warp1;
    private System.Windows.Forms.Label label4;
    private Ixvotix.VideoLab.ImageDisplay imageDisplay4;

    private Ixvotix.VideoLab.Rotate rotate1;
    private Ixvotix.VideoLab.GenericFilter genericFilter1;

    private System.Windows.Forms.Label label5;
    private Ixvotix.VideoLab.ImageDisplay imageDisplay5;

    private Ixvotix.VideoLab.Shear shear1;
    private System.Windows.Forms.Label label6;
    private Ixvotix.VideoLab.ImageDisplay imageDisplay6;

    private Ixvotix.VideoLab.Warp warp2;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
          OpenWire.Proxy.SinkPin sinkPin6 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SourcePin sourcePin1 = new OpenWire.Proxy.SourcePin();
          OpenWire.Proxy.SinkPin sinkPin7 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.StatePin statePin1 = new OpenWire.Proxy.StatePin();
          OpenWire.Proxy.SinkPin sinkPin8 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SourcePin sourcePin2 = new OpenWire.Proxy.SourcePin();
          OpenWire.Proxy.StatePin statePin2 = new OpenWire.Proxy.StatePin();
          Ixvotix.VideoLab.AVIPlayerSegment aviPlayerSegment1 = new Ixvotix.VideoLab.AVIPlayerSegment();
          OpenWire.Proxy.SourcePin sourcePin3 = new OpenWire.Proxy.SourcePin();
          OpenWire.Proxy.SinkPin sinkPin5 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SinkPin sinkPin9 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SinkPin sinkPin10 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SourcePin sourcePin4 = new OpenWire.Proxy.SourcePin();
          OpenWire.Proxy.SinkPin sinkPin4 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SinkPin sinkPin11 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SinkPin sinkPin12 = new OpenWire.Proxy.SinkPin();
          Ixvotix.VideoLab.Offset offset1 = new Ixvotix.VideoLab.Offset();
          Ixvotix.VideoLab.Offset offset2 = new Ixvotix.VideoLab.Offset();
          OpenWire.Proxy.SourcePin sourcePin5 = new OpenWire.Proxy.SourcePin();
          Ixvotix.VideoLab.Offset offset3 = new Ixvotix.VideoLab.Offset();
          Ixvotix.VideoLab.Offset offset4 = new Ixvotix.VideoLab.Offset();
          Ixvotix.VideoLab.OptionalRectRegion optionalRectRegion1 = new Ixvotix.VideoLab.OptionalRectRegion();
          OpenWire.Proxy.SinkPin sinkPin3 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SinkPin sinkPin13 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SinkPin sinkPin14 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SourcePin sourcePin6 = new OpenWire.Proxy.SourcePin();
          Ixvotix.VideoLab.OptionalRectRegion optionalRectRegion2 = new Ixvotix.VideoLab.OptionalRectRegion();
          OpenWire.Proxy.SinkPin sinkPin15 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SinkPin sinkPin16 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SourcePin sourcePin7 = new OpenWire.Proxy.SourcePin();
          OpenWire.Proxy.SinkPin sinkPin2 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SinkPin sinkPin17 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SinkPin sinkPin18 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SourcePin sourcePin8 = new OpenWire.Proxy.SourcePin();
          Ixvotix.VideoLab.OptionalRectRegion optionalRectRegion3 = new Ixvotix.VideoLab.OptionalRectRegion();
          OpenWire.Proxy.SinkPin sinkPin1 = new OpenWire.Proxy.SinkPin();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
          OpenWire.Proxy.SinkPin sinkPin19 = new OpenWire.Proxy.SinkPin();
          OpenWire.Proxy.SinkPin sinkPin20 = new OpenWire.Proxy.SinkPin();
          Ixvotix.VideoLab.Offset offset5 = new Ixvotix.VideoLab.Offset();
          Ixvotix.VideoLab.Offset offset6 = new Ixvotix.VideoLab.Offset();
          OpenWire.Proxy.SourcePin sourcePin9 = new OpenWire.Proxy.SourcePin();
          Ixvotix.VideoLab.Offset offset7 = new Ixvotix.VideoLab.Offset();
          Ixvotix.VideoLab.Offset offset8 = new Ixvotix.VideoLab.Offset();
          Ixvotix.VideoLab.OptionalRectRegion optionalRectRegion4 = new Ixvotix.VideoLab.OptionalRectRegion();
          this.label1 = new System.Windows.Forms.Label();
          this.imageDisplay1 = new Ixvotix.VideoLab.ImageDisplay(this);
          this.aviPlayer1 = new Ixvotix.VideoLab.AVIPlayer(this);
          this.label2 = new System.Windows.Forms.Label();
          this.imageDisplay2 = new Ixvotix.VideoLab.ImageDisplay(this);
          this.mirror1 = new Ixvotix.VideoLab.Mirror(this);
          this.label3 = new System.Windows.Forms.Label();
          this.imageDisplay3 = new Ixvotix.VideoLab.ImageDisplay(this);
          this.warp1 = new Ixvotix.VideoLab.Warp(this);
          this.label4 = new System.Windows.Forms.Label();
          this.imageDisplay4 = new Ixvotix.VideoLab.ImageDisplay(this);
          this.rotate1 = new Ixvotix.VideoLab.Rotate(this);
          this.genericFilter1 = new Ixvotix.VideoLab.GenericFilter(this);
          this.label5 = new System.Windows.Forms.Label();
          this.imageDisplay5 = new Ixvotix.VideoLab.ImageDisplay(this);
          this.shear1 = new Ixvotix.VideoLab.Shear(this);
          this.label6 = new System.Windows.Forms.Label();
          this.imageDisplay6 = new Ixvotix.VideoLab.ImageDisplay(this);
          this.warp2 = new Ixvotix.VideoLab.Warp(this);
          ((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.aviPlayer1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.imageDisplay2)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.mirror1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.warp1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.imageDisplay4)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.rotate1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.genericFilter1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.imageDisplay5)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.shear1)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.imageDisplay6)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.warp2)).BeginInit();
          this.SuspendLayout();
          // 
          // label1
          // 
          this.label1.AutoSize = true;
          this.label1.Location = new System.Drawing.Point(12, 9);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(62, 13);
          this.label1.TabIndex = 5;
          this.label1.Text = "Original AVI";
          // 
          // imageDisplay1
          // 
          this.imageDisplay1.BackColor = System.Drawing.SystemColors.Control;
          sinkPin6.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin6.ConnectionData")));
          this.imageDisplay1.InputPin = sinkPin6;
          this.imageDisplay1.Location = new System.Drawing.Point(15, 25);
          this.imageDisplay1.Name = "imageDisplay1";
          this.imageDisplay1.Size = new System.Drawing.Size(240, 180);
          this.imageDisplay1.TabIndex = 4;
          this.imageDisplay1.Text = "imageDisplay1";
          this.imageDisplay1.Visible = true;
          // 
          // aviPlayer1
          // 
          this.aviPlayer1.AudioBuffersAhead = ((uint)(0u));
          sourcePin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin1.ConnectionData")));
          this.aviPlayer1.AudioOutputPin = sourcePin1;
          sinkPin7.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin7.ConnectionData")));
          this.aviPlayer1.ClockPin = sinkPin7;
          statePin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin1.ConnectionData")));
          this.aviPlayer1.EnablePin = statePin1;
          this.aviPlayer1.FileName = "..\\..\\..\\..\\..\\AVIFiles\\V0201-indeo3.2.avi";
          sinkPin8.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin8.ConnectionData")));
          this.aviPlayer1.FileNamePin = sinkPin8;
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
          // label2
          // 
          this.label2.AutoSize = true;
          this.label2.Location = new System.Drawing.Point(318, 9);
          this.label2.Name = "label2";
          this.label2.Size = new System.Drawing.Size(33, 13);
          this.label2.TabIndex = 7;
          this.label2.Text = "Mirror";
          // 
          // imageDisplay2
          // 
          this.imageDisplay2.BackColor = System.Drawing.SystemColors.Control;
          sinkPin5.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin5.ConnectionData")));
          this.imageDisplay2.InputPin = sinkPin5;
          this.imageDisplay2.Location = new System.Drawing.Point(321, 25);
          this.imageDisplay2.Name = "imageDisplay2";
          this.imageDisplay2.Size = new System.Drawing.Size(240, 180);
          this.imageDisplay2.TabIndex = 6;
          this.imageDisplay2.Text = "imageDisplay2";
          this.imageDisplay2.Visible = true;
          // 
          // mirror1
          // 
          sinkPin9.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin9.ConnectionData")));
          this.mirror1.EnablePin = sinkPin9;
          sinkPin10.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin10.ConnectionData")));
          this.mirror1.InputPin = sinkPin10;
          this.mirror1.MirrorType = Ixvotix.VideoLab.MirrorType.Vertical;
          sourcePin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin4.ConnectionData")));
          this.mirror1.OutputPin = sourcePin4;
          // 
          // label3
          // 
          this.label3.AutoSize = true;
          this.label3.Location = new System.Drawing.Point(624, 9);
          this.label3.Name = "label3";
          this.label3.Size = new System.Drawing.Size(33, 13);
          this.label3.TabIndex = 9;
          this.label3.Text = "Warp";
          // 
          // imageDisplay3
          // 
          this.imageDisplay3.BackColor = System.Drawing.SystemColors.Control;
          sinkPin4.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin4.ConnectionData")));
          this.imageDisplay3.InputPin = sinkPin4;
          this.imageDisplay3.Location = new System.Drawing.Point(627, 25);
          this.imageDisplay3.Name = "imageDisplay3";
          this.imageDisplay3.Size = new System.Drawing.Size(240, 180);
          this.imageDisplay3.TabIndex = 8;
          this.imageDisplay3.Text = "imageDisplay3";
          this.imageDisplay3.Visible = true;
          // 
          // warp1
          // 
          sinkPin11.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin11.ConnectionData")));
          this.warp1.EnablePin = sinkPin11;
          this.warp1.Height = 180;
          sinkPin12.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin12.ConnectionData")));
          this.warp1.InputPin = sinkPin12;
          this.warp1.InterpolationType = Ixvotix.VideoLab.InterpolationType.NearestNeighbor;
          offset1.CX = 0;
          offset1.CY = 0;
          this.warp1.LeftBottomOffset = offset1;
          offset2.CX = 60;
          offset2.CY = 60;
          this.warp1.LeftTopOffset = offset2;
          sourcePin5.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin5.ConnectionData")));
          this.warp1.OutputPin = sourcePin5;
          offset3.CX = 0;
          offset3.CY = -30;
          this.warp1.RightBottomOffset = offset3;
          offset4.CX = -60;
          offset4.CY = 30;
          this.warp1.RightTopOffset = offset4;
          this.warp1.Width = 240;
          optionalRectRegion1.Height = ((ushort)(50));
          optionalRectRegion1.Left = ((ushort)(0));
          optionalRectRegion1.Top = ((ushort)(0));
          optionalRectRegion1.Width = ((ushort)(50));
          this.warp1.WorkArea = optionalRectRegion1;
          // 
          // label4
          // 
          this.label4.AutoSize = true;
          this.label4.Location = new System.Drawing.Point(12, 208);
          this.label4.Name = "label4";
          this.label4.Size = new System.Drawing.Size(39, 13);
          this.label4.TabIndex = 11;
          this.label4.Text = "Rotate";
          // 
          // imageDisplay4
          // 
          this.imageDisplay4.BackColor = System.Drawing.SystemColors.Control;
          sinkPin3.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin3.ConnectionData")));
          this.imageDisplay4.InputPin = sinkPin3;
          this.imageDisplay4.Location = new System.Drawing.Point(15, 224);
          this.imageDisplay4.Name = "imageDisplay4";
          this.imageDisplay4.Size = new System.Drawing.Size(300, 250);
          this.imageDisplay4.TabIndex = 10;
          this.imageDisplay4.Text = "imageDisplay4";
          this.imageDisplay4.Visible = true;
          // 
          // rotate1
          // 
          this.rotate1.Angle = 0D;
          sinkPin13.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin13.ConnectionData")));
          this.rotate1.EnablePin = sinkPin13;
          this.rotate1.Height = 250;
          sinkPin14.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin14.ConnectionData")));
          this.rotate1.InputPin = sinkPin14;
          sourcePin6.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin6.ConnectionData")));
          this.rotate1.OutputPin = sourcePin6;
          this.rotate1.Width = 300;
          optionalRectRegion2.Height = ((ushort)(50));
          optionalRectRegion2.Left = ((ushort)(0));
          optionalRectRegion2.Top = ((ushort)(0));
          optionalRectRegion2.Width = ((ushort)(50));
          this.rotate1.WorkArea = optionalRectRegion2;
          // 
          // genericFilter1
          // 
          sinkPin15.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin15.ConnectionData")));
          this.genericFilter1.EnablePin = sinkPin15;
          sinkPin16.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin16.ConnectionData")));
          this.genericFilter1.InputPin = sinkPin16;
          sourcePin7.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin7.ConnectionData")));
          this.genericFilter1.OutputPin = sourcePin7;
          this.genericFilter1.ProcessData += new Ixvotix.VideoLab.VideoProcessDataEvent(this.genericFilter1_ProcessData);
          // 
          // label5
          // 
          this.label5.AutoSize = true;
          this.label5.Location = new System.Drawing.Point(318, 208);
          this.label5.Name = "label5";
          this.label5.Size = new System.Drawing.Size(35, 13);
          this.label5.TabIndex = 13;
          this.label5.Text = "Shear";
          // 
          // imageDisplay5
          // 
          this.imageDisplay5.BackColor = System.Drawing.SystemColors.Control;
          sinkPin2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin2.ConnectionData")));
          this.imageDisplay5.InputPin = sinkPin2;
          this.imageDisplay5.Location = new System.Drawing.Point(321, 224);
          this.imageDisplay5.Name = "imageDisplay5";
          this.imageDisplay5.Size = new System.Drawing.Size(300, 250);
          this.imageDisplay5.TabIndex = 12;
          this.imageDisplay5.Text = "imageDisplay5";
          this.imageDisplay5.Visible = true;
          // 
          // shear1
          // 
          sinkPin17.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin17.ConnectionData")));
          this.shear1.EnablePin = sinkPin17;
          this.shear1.Height = 250;
          sinkPin18.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin18.ConnectionData")));
          this.shear1.InputPin = sinkPin18;
          sourcePin8.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin8.ConnectionData")));
          this.shear1.OutputPin = sourcePin8;
          this.shear1.Width = 300;
          optionalRectRegion3.Height = ((ushort)(50));
          optionalRectRegion3.Left = ((ushort)(0));
          optionalRectRegion3.Top = ((ushort)(0));
          optionalRectRegion3.Width = ((ushort)(50));
          this.shear1.WorkArea = optionalRectRegion3;
          this.shear1.XShear = 50;
          this.shear1.YShear = 50;
          // 
          // label6
          // 
          this.label6.AutoSize = true;
          this.label6.Location = new System.Drawing.Point(624, 208);
          this.label6.Name = "label6";
          this.label6.Size = new System.Drawing.Size(71, 13);
          this.label6.TabIndex = 15;
          this.label6.Text = "Inverse Warp";
          // 
          // imageDisplay6
          // 
          this.imageDisplay6.BackColor = System.Drawing.SystemColors.Control;
          sinkPin1.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin1.ConnectionData")));
          this.imageDisplay6.InputPin = sinkPin1;
          this.imageDisplay6.Location = new System.Drawing.Point(627, 224);
          this.imageDisplay6.Name = "imageDisplay6";
          this.imageDisplay6.Size = new System.Drawing.Size(240, 180);
          this.imageDisplay6.TabIndex = 14;
          this.imageDisplay6.Text = "imageDisplay6";
          this.imageDisplay6.Visible = true;
          // 
          // warp2
          // 
          sinkPin19.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin19.ConnectionData")));
          this.warp2.EnablePin = sinkPin19;
          this.warp2.Height = 180;
          sinkPin20.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin20.ConnectionData")));
          this.warp2.InputPin = sinkPin20;
          this.warp2.InterpolationType = Ixvotix.VideoLab.InterpolationType.NearestNeighbor;
          this.warp2.InverseTransform = true;
          offset5.CX = 0;
          offset5.CY = 0;
          this.warp2.LeftBottomOffset = offset5;
          offset6.CX = 60;
          offset6.CY = 60;
          this.warp2.LeftTopOffset = offset6;
          sourcePin9.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin9.ConnectionData")));
          this.warp2.OutputPin = sourcePin9;
          offset7.CX = 0;
          offset7.CY = -30;
          this.warp2.RightBottomOffset = offset7;
          offset8.CX = -60;
          offset8.CY = 30;
          this.warp2.RightTopOffset = offset8;
          this.warp2.Width = 240;
          optionalRectRegion4.Height = ((ushort)(50));
          optionalRectRegion4.Left = ((ushort)(0));
          optionalRectRegion4.Top = ((ushort)(0));
          optionalRectRegion4.Width = ((ushort)(50));
          this.warp2.WorkArea = optionalRectRegion4;
          // 
          // Form1
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(882, 491);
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
          this.Text = "Geometric Transforms";
          this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
          ((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.aviPlayer1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.imageDisplay2)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.mirror1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.warp1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.imageDisplay4)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.rotate1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.genericFilter1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.imageDisplay5)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.shear1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.imageDisplay6)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.warp2)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

    }

    #endregion
  }
}
