namespace DSVideoTransition
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            OpenWire.Proxy.SinkPin sinkPin14 = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.SinkPin sinkPin13 = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.SinkPin sinkPin12 = new OpenWire.Proxy.SinkPin();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            OpenWire.Proxy.SourcePin sourcePin10 = new OpenWire.Proxy.SourcePin();
            Ixvotix.VideoLab.DSAudioPreview dsAudioPreview3 = new Ixvotix.VideoLab.DSAudioPreview();
            OpenWire.Proxy.SinkPin sinkPin15 = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.StatePin statePin5 = new OpenWire.Proxy.StatePin();
            OpenWire.Proxy.SinkPin sinkPin16 = new OpenWire.Proxy.SinkPin();
            Ixvotix.AudioLab.DSGraph dsGraph3 = new Ixvotix.AudioLab.DSGraph();
            OpenWire.Proxy.SourcePin sourcePin11 = new OpenWire.Proxy.SourcePin();
            OpenWire.Proxy.StatePin statePin6 = new OpenWire.Proxy.StatePin();
            OpenWire.Proxy.SourcePin sourcePin12 = new OpenWire.Proxy.SourcePin();
            Ixvotix.VideoLab.DSVideoPreview dsVideoPreview3 = new Ixvotix.VideoLab.DSVideoPreview();
            OpenWire.Proxy.SourcePin sourcePin13 = new OpenWire.Proxy.SourcePin();
            Ixvotix.VideoLab.DSAudioPreview dsAudioPreview4 = new Ixvotix.VideoLab.DSAudioPreview();
            OpenWire.Proxy.SinkPin sinkPin17 = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.StatePin statePin7 = new OpenWire.Proxy.StatePin();
            OpenWire.Proxy.SinkPin sinkPin18 = new OpenWire.Proxy.SinkPin();
            Ixvotix.AudioLab.DSGraph dsGraph4 = new Ixvotix.AudioLab.DSGraph();
            OpenWire.Proxy.SourcePin sourcePin14 = new OpenWire.Proxy.SourcePin();
            OpenWire.Proxy.StatePin statePin8 = new OpenWire.Proxy.StatePin();
            OpenWire.Proxy.SourcePin sourcePin15 = new OpenWire.Proxy.SourcePin();
            Ixvotix.VideoLab.DSVideoPreview dsVideoPreview4 = new Ixvotix.VideoLab.DSVideoPreview();
            OpenWire.Proxy.SinkPin sinkPin19 = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.SinkPin sinkPin20 = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.SourcePin sourcePin16 = new OpenWire.Proxy.SourcePin();
            OpenWire.Proxy.SinkPin sinkPin21 = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.SinkPin sinkPin22 = new OpenWire.Proxy.SinkPin();
            OpenWire.Proxy.SourcePin sourcePin17 = new OpenWire.Proxy.SourcePin();
            Ixvotix.VideoLab.CombineFrameSize combineFrameSize3 = new Ixvotix.VideoLab.CombineFrameSize();
            OpenWire.Proxy.PinList pinList2 = new OpenWire.Proxy.PinList();
            Ixvotix.VideoLab.CombineOffset combineOffset3 = new Ixvotix.VideoLab.CombineOffset();
            OpenWire.Proxy.SourcePin sourcePin18 = new OpenWire.Proxy.SourcePin();
            this.label1 = new System.Windows.Forms.Label();
            this.imageDisplay1 = new Ixvotix.VideoLab.ImageDisplay(this);
            this.imageDisplay2 = new Ixvotix.VideoLab.ImageDisplay(this);
            this.label2 = new System.Windows.Forms.Label();
            this.imageDisplay3 = new Ixvotix.VideoLab.ImageDisplay(this);
            this.label3 = new System.Windows.Forms.Label();
            this.dsVideoPlayer1 = new Ixvotix.VideoLab.DSVideoPlayer(this);
            this.dsVideoPlayer2 = new Ixvotix.VideoLab.DSVideoPlayer(this);
            this.genericFilter1 = new Ixvotix.VideoLab.GenericFilter(this);
            this.genericFilter2 = new Ixvotix.VideoLab.GenericFilter(this);
            this.combine1 = new Ixvotix.VideoLab.Combine(this);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageDisplay2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsVideoPlayer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsVideoPlayer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.genericFilter1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.genericFilter2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combine1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Video1 :";
            // 
            // imageDisplay1
            // 
            this.imageDisplay1.BackColor = System.Drawing.Color.Blue;
            sinkPin14.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin14.ConnectionData")));
            this.imageDisplay1.InputPin = sinkPin14;
            this.imageDisplay1.Location = new System.Drawing.Point(12, 25);
            this.imageDisplay1.Name = "imageDisplay1";
            this.imageDisplay1.Size = new System.Drawing.Size(240, 180);
            this.imageDisplay1.TabIndex = 1;
            this.imageDisplay1.Text = "imageDisplay1";
            this.imageDisplay1.Visible = true;
            // 
            // imageDisplay2
            // 
            this.imageDisplay2.BackColor = System.Drawing.Color.Blue;
            sinkPin13.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin13.ConnectionData")));
            this.imageDisplay2.InputPin = sinkPin13;
            this.imageDisplay2.Location = new System.Drawing.Point(258, 25);
            this.imageDisplay2.Name = "imageDisplay2";
            this.imageDisplay2.Size = new System.Drawing.Size(240, 180);
            this.imageDisplay2.TabIndex = 3;
            this.imageDisplay2.Text = "imageDisplay2";
            this.imageDisplay2.Visible = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(255, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Video2 :";
            // 
            // imageDisplay3
            // 
            this.imageDisplay3.BackColor = System.Drawing.Color.Blue;
            sinkPin12.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin12.ConnectionData")));
            this.imageDisplay3.InputPin = sinkPin12;
            this.imageDisplay3.Location = new System.Drawing.Point(504, 25);
            this.imageDisplay3.Name = "imageDisplay3";
            this.imageDisplay3.Size = new System.Drawing.Size(240, 180);
            this.imageDisplay3.TabIndex = 5;
            this.imageDisplay3.Text = "imageDisplay3";
            this.imageDisplay3.Visible = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(501, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Video Transition :";
            // 
            // dsVideoPlayer1
            // 
            sourcePin10.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin10.ConnectionData")));
            this.dsVideoPlayer1.AudioOutputPin = sourcePin10;
            this.dsVideoPlayer1.AudioPreview = dsAudioPreview3;
            sinkPin15.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin15.ConnectionData")));
            this.dsVideoPlayer1.ClockPin = sinkPin15;
            this.dsVideoPlayer1.Enabled = false;
            statePin5.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin5.ConnectionData")));
            this.dsVideoPlayer1.EnablePin = statePin5;
            this.dsVideoPlayer1.FileName = "..\\..\\..\\..\\..\\AVIFiles\\V0206-indeo3.2.avi";
            sinkPin16.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin16.ConnectionData")));
            this.dsVideoPlayer1.FileNamePin = sinkPin16;
            this.dsVideoPlayer1.Graph = dsGraph3;
            sourcePin11.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin11.ConnectionData")));
            this.dsVideoPlayer1.OutputPin = sourcePin11;
            statePin6.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin6.ConnectionData")));
            this.dsVideoPlayer1.PausePin = statePin6;
            sourcePin12.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin12.ConnectionData")));
            this.dsVideoPlayer1.ProgressPin = sourcePin12;
            this.dsVideoPlayer1.PumpPriority = 0;
            dsVideoPreview3.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("dsVideoPreview3.InternalData")));
            this.dsVideoPlayer1.VideoPreview = dsVideoPreview3;
            // 
            // dsVideoPlayer2
            // 
            sourcePin13.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin13.ConnectionData")));
            this.dsVideoPlayer2.AudioOutputPin = sourcePin13;
            this.dsVideoPlayer2.AudioPreview = dsAudioPreview4;
            sinkPin17.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin17.ConnectionData")));
            this.dsVideoPlayer2.ClockPin = sinkPin17;
            this.dsVideoPlayer2.Enabled = false;
            statePin7.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin7.ConnectionData")));
            this.dsVideoPlayer2.EnablePin = statePin7;
            this.dsVideoPlayer2.FileName = "..\\..\\..\\..\\..\\AVIFiles\\V0201-indeo3.2.avi";
            sinkPin18.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin18.ConnectionData")));
            this.dsVideoPlayer2.FileNamePin = sinkPin18;
            this.dsVideoPlayer2.Graph = dsGraph4;
            sourcePin14.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin14.ConnectionData")));
            this.dsVideoPlayer2.OutputPin = sourcePin14;
            statePin8.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("statePin8.ConnectionData")));
            this.dsVideoPlayer2.PausePin = statePin8;
            sourcePin15.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin15.ConnectionData")));
            this.dsVideoPlayer2.ProgressPin = sourcePin15;
            this.dsVideoPlayer2.PumpPriority = 0;
            dsVideoPreview4.InternalData = ((Vcl.VclBinaryData)(resources.GetObject("dsVideoPreview4.InternalData")));
            this.dsVideoPlayer2.VideoPreview = dsVideoPreview4;
            // 
            // genericFilter1
            // 
            sinkPin19.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin19.ConnectionData")));
            this.genericFilter1.EnablePin = sinkPin19;
            sinkPin20.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin20.ConnectionData")));
            this.genericFilter1.InputPin = sinkPin20;
            sourcePin16.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin16.ConnectionData")));
            this.genericFilter1.OutputPin = sourcePin16;
            this.genericFilter1.Started += new Ixvotix.VideoLab.VideoStartEvent(this.genericFilter1_Started);
            this.genericFilter1.ProcessData += new Ixvotix.VideoLab.VideoProcessDataEvent(this.genericFilter1_ProcessData);
            // 
            // genericFilter2
            // 
            sinkPin21.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin21.ConnectionData")));
            this.genericFilter2.EnablePin = sinkPin21;
            sinkPin22.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sinkPin22.ConnectionData")));
            this.genericFilter2.InputPin = sinkPin22;
            sourcePin17.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin17.ConnectionData")));
            this.genericFilter2.OutputPin = sourcePin17;
            this.genericFilter2.Started += new Ixvotix.VideoLab.VideoStartEvent(this.genericFilter2_Started);
            this.genericFilter2.ProcessData += new Ixvotix.VideoLab.VideoProcessDataEvent(this.genericFilter2_ProcessData);
            // 
            // combine1
            // 
            this.combine1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            combineFrameSize3.Height = ((uint)(180u));
            combineFrameSize3.Width = ((uint)(240u));
            this.combine1.FrameSize = combineFrameSize3;
            pinList2.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("pinList2.ConnectionData")));
            this.combine1.InputPins = pinList2;
            combineOffset3.Horizontal = 0;
            combineOffset3.Vertical = 0;
            this.combine1.Offset = combineOffset3;
            sourcePin18.ConnectionData = ((OpenWire.PinConnections)(resources.GetObject("sourcePin18.ConnectionData")));
            this.combine1.OutputPin = sourcePin18;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 218);
            this.Controls.Add(this.imageDisplay3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.imageDisplay2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.imageDisplay1);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "DirectShow - Video Transition Demo";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.imageDisplay1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageDisplay2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageDisplay3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsVideoPlayer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsVideoPlayer2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.genericFilter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.genericFilter2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combine1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Ixvotix.VideoLab.ImageDisplay imageDisplay1;
        private Ixvotix.VideoLab.ImageDisplay imageDisplay3;
        private System.Windows.Forms.Label label3;
        private Ixvotix.VideoLab.ImageDisplay imageDisplay2;
        private System.Windows.Forms.Label label2;
        private Ixvotix.VideoLab.DSVideoPlayer dsVideoPlayer1;
        private Ixvotix.VideoLab.DSVideoPlayer dsVideoPlayer2;
        private Ixvotix.VideoLab.GenericFilter genericFilter1;
        private Ixvotix.VideoLab.GenericFilter genericFilter2;
        private Ixvotix.VideoLab.Combine combine1;
        private System.Windows.Forms.Timer timer1;
    }
}
