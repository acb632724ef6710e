/*
 * Plays two videos in turn. The first player starts at construction, and each generic filter
 * counts the frames it processes since its own Started event, starting the other player once its
 * count reaches 400. A one-second timer calls Open on both players, and closing the form stops
 * both.
 */
namespace DSVideoTransition
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        int fFile1Counter;
        int fFile2Counter;
        public Form1()
        {
            InitializeComponent();
            dsVideoPlayer1.Start();
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            dsVideoPlayer1.Open();
            dsVideoPlayer2.Open();
        }

        private void genericFilter1_Started(object Sender, Ixvotix.VideoLab.VideoStartEventArgs Args)
        {
            fFile1Counter = 0;
        }

        private void genericFilter2_Started(object Sender, Ixvotix.VideoLab.VideoStartEventArgs Args)
        {
            fFile2Counter = 0;
        }

        private void genericFilter1_ProcessData(object Sender, Ixvotix.VideoLab.VideoProcessDataEventArgs Args)
        {
            fFile1Counter ++;
            // From the 400th frame on, Start is called again on every further frame until Started
            // resets the counter.
            if( fFile1Counter >= 400 )
                dsVideoPlayer2.Start();

        }

        private void genericFilter2_ProcessData(object Sender, Ixvotix.VideoLab.VideoProcessDataEventArgs Args)
        {
            fFile2Counter ++;
            if( fFile2Counter >= 400 )
                dsVideoPlayer1.Start();
        }

        private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            dsVideoPlayer1.Stop();
            dsVideoPlayer2.Stop();
        }
    }
}
