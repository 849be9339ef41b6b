/*
 * Shows the progress of one Discovery run in three rows: domains, IP addresses, and login
 * probation. Run resets the bars, subscribes to the engine's progress and finish events, then
 * calls Discover on a thread-pool thread. Handlers that arrive on that thread re-post themselves
 * to the UI thread with BeginInvoke before touching controls. The control is shrunk so the login
 * row stays hidden until the engine raises LoginsProbationStarted, which restores the saved
 * height. Cancel marks the unfinished labels and asks the engine to stop; Finished is raised on
 * the UI thread once Discover returns.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Quest.ServerDiscovery.Engine;
namespace Quest.ServerDiscovery.UI
{
  public partial class DiscoveryProgressControl : DevExpress.XtraEditors.XtraUserControl
  {
    int m_inialHeight;
    Discovery m_disco;

    public event Action<bool> Finished;
    public event Action LoginsProbationStarted;

    public DiscoveryProgressControl()
    {
      InitializeComponent();
    }

    public void Run(Discovery disco)
    {
      m_disco = disco;

      progressDomain.Properties.Minimum = 0;
      // Maximum is set to the bar's pixel width so that setProgress can turn a 0..1 fraction into
      // a position by multiplying by Width.
      progressDomain.Properties.Maximum = progressDomain.Width;
      progressDomain.Position = 0;

      progressIPAddress.Properties.Minimum = 0;
      progressIPAddress.Properties.Maximum = progressIPAddress.Width;
      progressIPAddress.Position = 0;

      progressAutoConnect.Properties.Minimum = 0;
      progressAutoConnect.Properties.Maximum = progressAutoConnect.Width;
      progressAutoConnect.Position = 0;

      // The height is saved before it is cut to the top of lblAutoConnect, which hides the login
      // row; setProgressAutoTrySQLLoginsVisible restores this value.
      m_inialHeight = this.Height;
      // we have to increase window height during the AutoTry part
      this.Height = lblAutoConnect.Top;

      lblDomain.Enabled = lblDomainProgress.Enabled = progressDomain.Enabled = disco.EnableDomainDiscovery;
      lblIPAddress.Enabled = lblIPAddressProgress.Enabled = progressIPAddress.Enabled = disco.EnableIPAddressDiscovery;      

      // A disabled section gets an empty label, and setCancelText then leaves it empty instead of
      // showing the cancelling text.
      if (!disco.EnableDomainDiscovery)
      {
        lblDomainProgress.Text = string.Empty;        
      }
      if (!disco.EnableIPAddressDiscovery)
      {
        lblIPAddressProgress.Text = string.Empty;
      }

      // These handlers run on the discovery thread, so setProgress and discoveryFinished marshal
      // to the UI thread themselves.
      disco.DomainDiscoveryProgressUpdated += (float progress) => 
      {setProgress(progressDomain, lblDomainProgress, progress);};
      disco.IPAddressDiscoveryProgressUpdated += (float progress) => 
      {setProgress(progressIPAddress, lblIPAddressProgress, progress);};
      disco.LoginsProbationProgressUpdated += (float progress) => 
      {setProgress(progressAutoConnect, lblAutoConnectProgress, progress);};

      disco.DomainDiscoveryFinished += (bool canceled) => { discoveryFinished(lblDomainProgress, canceled); };
      disco.IPAddressDiscoveryFinished += (bool canceled) => { discoveryFinished(lblIPAddressProgress, canceled); };

      disco.LoginsProbationStarted += setProgressAutoTrySQLLoginsVisible;

      // All handlers are attached before the work item is queued, so no early event from Discover
      // is missed.
      ThreadPool.QueueUserWorkItem(discover, disco);
    }

    public void Cancel()
    {
      // Before Run there is no engine to cancel, so nothing happens.
      if (m_disco != null)
      {
        setCancelText(lblDomainProgress);
        setCancelText(lblIPAddressProgress);
        setCancelText(lblAutoConnectProgress);
        
        m_disco.CancelDiscover();
      }
    }

    #region Private routines
    void setCancelText(DevExpress.XtraEditors.LabelControl progressLabel)
    {
      // Labels that are empty (a disabled section) or already show the finished text keep their
      // text.
      if (!string.IsNullOrEmpty(progressLabel.Text) && 
          progressLabel.Text != Engine.Resources.finished)
      {
        progressLabel.Text = Engine.Resources.cancelling;
      }
    }

    void discover(object state)
    {
      // Discover returning false is treated as a cancel, so Finished receives true.
      bool canceled = !((Discovery)state).Discover();

      if (Finished != null)
        BeginInvoke(Finished, canceled);
    }

    void setProgress(DevExpress.XtraEditors.ProgressBarControl progressBar, DevExpress.XtraEditors.LabelControl progressLabel, float progress)
    {
      if (InvokeRequired)
      {
        BeginInvoke((Action<DevExpress.XtraEditors.ProgressBarControl, DevExpress.XtraEditors.LabelControl, float>)setProgress, progressBar, progressLabel, progress);
        return;
      }

      // This holds only while the label shows none of the finished, cancelling or canceled texts,
      // so a late 1.0 update cannot overwrite a final state.
      bool finishing = progressLabel.Text != Engine.Resources.finished &&
        progressLabel.Text != Engine.Resources.cancelling &&
        progressLabel.Text != Engine.Resources.canceled;

      if (progress == 1.0f)
      {
        if (finishing)
        {
          progressLabel.Text = Engine.Resources.finalizing;
        }
      }

      // The fraction is scaled to pixels and truncated; for example, 0.333 on a 388-wide bar gives
      // 129.2, which becomes 129.
      progressBar.Position = (int)(progress * progressBar.Width);
    }

    void discoveryFinished(DevExpress.XtraEditors.LabelControl progressLabel, bool canceled)
    {
      if (InvokeRequired)
      {
        BeginInvoke((Action<DevExpress.XtraEditors.LabelControl, bool>)discoveryFinished, progressLabel, canceled);
        return;
      }

      progressLabel.Text = canceled ? Engine.Resources.canceled : Engine.Resources.finished;
    }

    void setProgressAutoTrySQLLoginsVisible()
    {
      if (InvokeRequired)
      {
        BeginInvoke((Action)setProgressAutoTrySQLLoginsVisible);
        return;
      }

      // resize back to the initial height
      this.Height = m_inialHeight;

      // The event is raised on the UI thread after the height has been restored.
      if (LoginsProbationStarted != null)
      {
        LoginsProbationStarted();
      }
    }
    #endregion
  }
}
