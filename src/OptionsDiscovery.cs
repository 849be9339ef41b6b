/*
 * Edits discovery options: Init enables or disables the ping and login-probation editors to match
 * a Discovery's settings, and the properties read and write the editors' values directly.
 */
using System.Windows.Forms;
using Quest.ServerDiscovery.Engine;
namespace Quest.ServerDiscovery.UI
{
  public partial class OptionsDiscovery : DevExpress.XtraEditors.XtraUserControl
  {
    public OptionsDiscovery()
    {
      InitializeComponent();
    }

    public void Init(Discovery discovery)
    {
      // The ping settings are only enabled when the IP-address discovery they apply to is on.
      if (!discovery.EnableIPAddressDiscovery)
      {
        cbEnablePing.Enabled = false;
        numPingTimeout.Enabled = false;
        lblMilliseconds.Enabled = false;
        lblPingTimeout.Enabled = false;
      }
      else
      {
        cbEnablePing.Enabled = true;
        numPingTimeout.Enabled = true;
        lblPingTimeout.Enabled = true;
        lblMilliseconds.Enabled = true;
      }
      // With no SQL logins and no use of the current login, auto-try is switched off and locked.
      if (discovery.SQLLogins.Count == 0 && !discovery.UseCurrentLoginForSQLAuth)
      {
        ceAutoTrySQLLogins.Enabled = false;
        ceAutoTrySQLLogins.Checked = false;
      }
      else
      {
        ceAutoTrySQLLogins.Enabled = true;
      }
    }

    public int DomainSearchTimeout
    {
      // The editor accepts only digits up to 10,000,000, so the decimal value fits in an int.
      get {return (int)numDomainTimeout.Value;}
      set {numDomainTimeout.Value = (decimal)value;}
    }

    public bool EnablePing
    {
      get { return cbEnablePing.Checked; }
      set { cbEnablePing.Checked = value; }
    }

    public int PingTimeout
    {
      get { return (int)numPingTimeout.Value; }
      set { numPingTimeout.Value = (decimal)value; }
    }

    public bool AutoTrySQLLogins
    {
      get { return ceAutoTrySQLLogins.Checked; }
      set { ceAutoTrySQLLogins.Checked = value; }
    }
  }
}
