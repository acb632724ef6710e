/*
 * Builds the designer-configured video components, stops the AVI player when the form closes, and
 * turns the rotation a little further on each filter callback.
 */
using System.Windows.Forms;

namespace GeometricTransforms
{
  public partial class Form1 : Form
  {
    public Form1()
    {
      InitializeComponent();
    }

    private void Form1_FormClosed( object sender, FormClosedEventArgs e )
    {
      aviPlayer1.Stop();
    }

    private void genericFilter1_ProcessData( object Sender, Ixvotix.VideoLab.VideoProcessDataEventArgs Args )
    {
      // Angle starts at 0 and grows by 0.5 on every ProcessData call, so after 10 calls it is 5.
      rotate1.Angle += 0.5;
    }
  }
}
