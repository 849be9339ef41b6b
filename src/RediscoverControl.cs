/*
 * Runs a Discovery while showing its progress in a Slider over a parent control. When the progress
 * control reports Finished, it raises Closed with the canceled flag.
 */
using System;
using System.Windows.Forms;
using Quest.ServerDiscovery.Engine;
using Quest.Toad.Controls;

namespace Quest.ServerDiscovery.UI
{
    public partial class RediscoverControl : BaseUserControl
    {
        private Slider m_slider;
        private int m_inialHeight;
        public event Action<bool> Closed;

        public RediscoverControl()
        {
            InitializeComponent();
            // The control starts at 150 pixels high and grows back to its designer height once
            // login probing starts.
            m_inialHeight = Height;
            Height = 150;
        }

        public void Run(Control parent, Discovery disco)
        {
            m_slider = new Slider(parent, this);
            m_slider.Text = Resources.RediscoveryInProgress;
            m_slider.Closing += m_slider_Closing;
            m_slider.Open();

            discoveryProgressControl.Finished += close;
            discoveryProgressControl.LoginsProbationStarted += () =>
            {
                Height = m_inialHeight;
            };
            discoveryProgressControl.Run(disco);
        }

        private void m_slider_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing the slider directly is vetoed and turned into a cancel request; the real
            // close happens in close once Finished fires.
            e.Cancel = true;
            discoveryProgressControl.Cancel();
            btnCancel.Enabled = false;
        }

        private void close(bool canceled)
        {
            // Unhooking first stops m_slider_Closing from vetoing this close.
            m_slider.Closing -= m_slider_Closing;
            m_slider.Close();
            if (Closed != null)
            {
                Closed(canceled);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            discoveryProgressControl.Cancel();
            // The button stays disabled until the slider closes, so cancel is requested only once
            // from here.
            btnCancel.Enabled = false;
        }
    }
}
