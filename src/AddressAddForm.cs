/*
 * Dialog for editing an AddressRange: either one IP or a start/end IP range, plus either a single
 * port or a port range. Setting Range fills every control through setData. OK checks the address
 * boxes in use and writes the values back into that same object, putting reversed ports in order
 * and passing the two range addresses to SwapIPRange. While the user types in the start or end
 * box, Sync copies the first two dotted parts to the other box. m_lockSync keeps the two
 * TextChanged handlers from calling each other in a loop, and stops that copying while the boxes
 * are being loaded.
 */
namespace Quest.ServerDiscovery.UI
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using Quest.ServerDiscovery.Engine;
    using Quest.ServerDiscovery.Engine.Configuration;
    using Quest.Toad.Controls;
    using Quest.Toad.Gui;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class AddressAddForm : BaseDialogForm
    {
        private Container components;
        /// <summary>
        /// Set while setData writes the three boxes or while Sync writes its target box; Sync does
        /// nothing while it is true, so the TextChanged raised by its own write comes back to Sync
        /// and returns at once.
        /// </summary>
        private bool m_lockSync;
        protected LabelControl dnLine;
        private CheckEdit NoEndPort;
        protected SimpleButton btnOK;
        protected SimpleButton btnCancel;
        private LabelControl m_lblAddrEnd;
        private CheckEdit EndPort;
        private LabelControl m_lblAddr;
        private LabelControl label2;
        private IPAddress m_boxAddrEnd;
        private ToadSpinEdit txtEndPort;
        private ToadSpinEdit txtStartPort;
        private IPAddress m_boxAddr;
        private LabelControl m_lblAddrBeg;
        private IPAddress m_boxAddrBeg;
        private LabelControl label1;
        private CheckEdit m_chkRange;
        private CheckEdit m_chkSingle;
        private ToadSpinEdit txtSinglePort;
        /// <summary>
        /// Object given through Range; OKClick changes its fields in place, so Range must be set
        /// before the dialog is shown.
        /// </summary>
        private AddressRange m_addressRange;

        public AddressAddForm()
        {
            this.InitializeComponent();
            // Hooked after InitializeComponent, so the designer's "..." starting values never
            // reach Sync.
            this.m_boxAddrBeg.TextChanged += new EventHandler(this.m_boxAddrBeg_TextChanged);
            this.m_boxAddrEnd.TextChanged += new EventHandler(this.m_boxAddrEnd_TextChanged);
        }

        private void EndPort_CheckedChanged(object sender, EventArgs e)
        {
            // NoEndPort and EndPort share radio group 1, so picking either one changes EndPort and
            // runs this handler to swap which port boxes are enabled.
            this.txtSinglePort.Enabled = this.NoEndPort.Checked;
            this.txtStartPort.Enabled = this.txtEndPort.Enabled = this.EndPort.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dnLine = new LabelControl();
            this.NoEndPort = new CheckEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.m_lblAddrEnd = new LabelControl();
            this.EndPort = new CheckEdit();
            this.m_lblAddr = new LabelControl();
            this.label2 = new LabelControl();
            this.txtEndPort = new ToadSpinEdit();
            this.txtStartPort = new ToadSpinEdit();
            this.m_lblAddrBeg = new LabelControl();
            this.label1 = new LabelControl();
            this.m_chkRange = new CheckEdit();
            this.m_chkSingle = new CheckEdit();
            this.txtSinglePort = new ToadSpinEdit();
            this.m_boxAddrEnd = new IPAddress();
            this.m_boxAddr = new IPAddress();
            this.m_boxAddrBeg = new IPAddress();
            this.NoEndPort.Properties.BeginInit();
            this.EndPort.Properties.BeginInit();
            this.txtEndPort.Properties.BeginInit();
            this.txtStartPort.Properties.BeginInit();
            this.m_chkRange.Properties.BeginInit();
            this.m_chkSingle.Properties.BeginInit();
            this.txtSinglePort.Properties.BeginInit();
            base.SuspendLayout();
            this.globalImageListManager.SetGlobalImages(this.toolTip, null);
            this.dnLine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dnLine.AutoSizeMode = LabelAutoSizeMode.None;
            this.helpTopicProvider.SetHelpFile(this.dnLine, "");
            this.helpTopicProvider.SetHelpTopic(this.dnLine, "");
            this.dnLine.ImeMode = ImeMode.NoControl;
            this.dnLine.LineVisible = true;
            this.dnLine.Location = new System.Drawing.Point(9, 228);
            this.dnLine.Name = "dnLine";
            this.dnLine.Size = new System.Drawing.Size(262, 3);
            this.dnLine.TabIndex = 14;
            this.helpTopicProvider.SetHelpFile(this.NoEndPort, "");
            this.helpTopicProvider.SetHelpTopic(this.NoEndPort, "");
            this.NoEndPort.ImeMode = ImeMode.NoControl;
            this.NoEndPort.Location = new System.Drawing.Point(13, 168);
            this.NoEndPort.Name = "NoEndPort";
            this.NoEndPort.Properties.AutoWidth = true;
            this.NoEndPort.Properties.Caption = "Single port:";
            this.NoEndPort.Properties.CheckStyle = CheckStyles.Radio;
            this.NoEndPort.Properties.RadioGroupIndex = 1;
            this.NoEndPort.Size = new System.Drawing.Size(78, 19);
            this.NoEndPort.TabIndex = 13;
            this.NoEndPort.TabStop = false;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.globalImageListManager.SetGlobalImages(this.btnOK, null);
            this.helpTopicProvider.SetHelpFile(this.btnOK, "");
            this.helpTopicProvider.SetHelpTopic(this.btnOK, "");
            this.btnOK.ImeMode = ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(113, 241);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.OKClick);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.globalImageListManager.SetGlobalImages(this.btnCancel, null);
            this.helpTopicProvider.SetHelpFile(this.btnCancel, "");
            this.helpTopicProvider.SetHelpTopic(this.btnCancel, "");
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(196, 241);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.helpTopicProvider.SetHelpFile(this.m_lblAddrEnd, "");
            this.helpTopicProvider.SetHelpTopic(this.m_lblAddrEnd, "");
            this.m_lblAddrEnd.ImeMode = ImeMode.NoControl;
            this.m_lblAddrEnd.Location = new System.Drawing.Point(50, 120);
            this.m_lblAddrEnd.Name = "m_lblAddrEnd";
            this.m_lblAddrEnd.Size = new System.Drawing.Size(22, 13);
            this.m_lblAddrEnd.TabIndex = 6;
            this.m_lblAddrEnd.Text = "&End:";
            this.helpTopicProvider.SetHelpFile(this.EndPort, "");
            this.helpTopicProvider.SetHelpTopic(this.EndPort, "");
            this.EndPort.ImeMode = ImeMode.NoControl;
            this.EndPort.Location = new System.Drawing.Point(13, 197);
            this.EndPort.Name = "EndPort";
            this.EndPort.Properties.AutoWidth = true;
            this.EndPort.Properties.Caption = "Port range:";
            this.EndPort.Properties.CheckStyle = CheckStyles.Radio;
            this.EndPort.Properties.RadioGroupIndex = 1;
            this.EndPort.Size = new System.Drawing.Size(78, 19);
            this.EndPort.TabIndex = 11;
            this.EndPort.TabStop = false;
            this.EndPort.CheckedChanged += new EventHandler(this.EndPort_CheckedChanged);
            this.helpTopicProvider.SetHelpFile(this.m_lblAddr, "");
            this.helpTopicProvider.SetHelpTopic(this.m_lblAddr, "");
            this.m_lblAddr.ImeMode = ImeMode.NoControl;
            this.m_lblAddr.Location = new System.Drawing.Point(50, 35);
            this.m_lblAddr.Name = "m_lblAddr";
            this.m_lblAddr.Size = new System.Drawing.Size(55, 13);
            this.m_lblAddr.TabIndex = 1;
            this.m_lblAddr.Text = "&IP address:";
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.helpTopicProvider.SetHelpFile(this.label2, "");
            this.helpTopicProvider.SetHelpTopic(this.label2, "");
            this.label2.ImeMode = ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(191, 200);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(4, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "-";
            this.txtEndPort.EditValue = 0M;
            this.helpTopicProvider.SetHelpFile(this.txtEndPort, "");
            this.helpTopicProvider.SetHelpTopic(this.txtEndPort, "");
            this.txtEndPort.Location = new System.Drawing.Point(209, 196);
            this.txtEndPort.Name = "txtEndPort";
            this.txtEndPort.Properties.IsFloatValue = false;
            this.txtEndPort.Properties.Mask.EditMask = @"\d+";
            this.txtEndPort.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtEndPort.Properties.MaxValue = 10000000M;
            this.txtEndPort.RightToLeft = RightToLeft.No;
            this.txtEndPort.Size = new System.Drawing.Size(61, 20);
            this.txtEndPort.TabIndex = 12;
            this.txtStartPort.EditValue = 0M;
            this.helpTopicProvider.SetHelpFile(this.txtStartPort, "");
            this.helpTopicProvider.SetHelpTopic(this.txtStartPort, "");
            this.txtStartPort.Location = new System.Drawing.Point(115, 196);
            this.txtStartPort.Name = "txtStartPort";
            this.txtStartPort.Properties.IsFloatValue = false;
            this.txtStartPort.Properties.Mask.EditMask = @"\d+";
            this.txtStartPort.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtStartPort.Properties.MaxValue = 10000000M;
            this.txtStartPort.RightToLeft = RightToLeft.No;
            this.txtStartPort.Size = new System.Drawing.Size(61, 20);
            this.txtStartPort.TabIndex = 10;
            this.helpTopicProvider.SetHelpFile(this.m_lblAddrBeg, "");
            this.helpTopicProvider.SetHelpTopic(this.m_lblAddrBeg, "");
            this.m_lblAddrBeg.ImeMode = ImeMode.NoControl;
            this.m_lblAddrBeg.Location = new System.Drawing.Point(50, 94);
            this.m_lblAddrBeg.Name = "m_lblAddrBeg";
            this.m_lblAddrBeg.Size = new System.Drawing.Size(28, 13);
            this.m_lblAddrBeg.TabIndex = 4;
            this.m_lblAddrBeg.Text = "S&tart:";
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoSizeMode = LabelAutoSizeMode.None;
            this.helpTopicProvider.SetHelpFile(this.label1, "");
            this.helpTopicProvider.SetHelpTopic(this.label1, "");
            this.label1.LineVisible = true;
            this.label1.Location = new System.Drawing.Point(9, 155);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(262, 3);
            this.label1.TabIndex = 8;
            this.helpTopicProvider.SetHelpFile(this.m_chkRange, "");
            this.helpTopicProvider.SetHelpTopic(this.m_chkRange, "");
            this.m_chkRange.ImeMode = ImeMode.NoControl;
            this.m_chkRange.Location = new System.Drawing.Point(13, 69);
            this.m_chkRange.Name = "m_chkRange";
            this.m_chkRange.Properties.AutoWidth = true;
            this.m_chkRange.Properties.Caption = "IP &range";
            this.m_chkRange.Properties.CheckStyle = CheckStyles.Radio;
            this.m_chkRange.Properties.RadioGroupIndex = 0;
            this.m_chkRange.Size = new System.Drawing.Size(64, 19);
            this.m_chkRange.TabIndex = 3;
            this.m_chkRange.TabStop = false;
            this.helpTopicProvider.SetHelpFile(this.m_chkSingle, "");
            this.helpTopicProvider.SetHelpTopic(this.m_chkSingle, "");
            this.m_chkSingle.ImeMode = ImeMode.NoControl;
            this.m_chkSingle.Location = new System.Drawing.Point(13, 12);
            this.m_chkSingle.Name = "m_chkSingle";
            this.m_chkSingle.Properties.AutoWidth = true;
            this.m_chkSingle.Properties.Caption = "&Single IP";
            this.m_chkSingle.Properties.CheckStyle = CheckStyles.Radio;
            this.m_chkSingle.Properties.RadioGroupIndex = 0;
            this.m_chkSingle.Size = new System.Drawing.Size(64, 19);
            this.m_chkSingle.TabIndex = 0;
            this.m_chkSingle.TabStop = false;
            this.m_chkSingle.CheckedChanged += new EventHandler(this.m_chkSingle_CheckedChanged);
            this.txtSinglePort.EditValue = 0M;
            this.helpTopicProvider.SetHelpFile(this.txtSinglePort, "");
            this.helpTopicProvider.SetHelpTopic(this.txtSinglePort, "");
            this.txtSinglePort.Location = new System.Drawing.Point(115, 167);
            this.txtSinglePort.Name = "txtSinglePort";
            this.txtSinglePort.Properties.IsFloatValue = false;
            this.txtSinglePort.Properties.Mask.EditMask = @"\d+";
            this.txtSinglePort.Properties.Mask.MaskType = MaskType.RegEx;
            this.txtSinglePort.Properties.MaxValue = 10000000M;
            this.txtSinglePort.RightToLeft = RightToLeft.No;
            this.txtSinglePort.Size = new System.Drawing.Size(61, 20);
            this.txtSinglePort.TabIndex = 17;
            this.m_boxAddrEnd.AutoSize = true;
            this.helpTopicProvider.SetHelpFile(this.m_boxAddrEnd, "");
            this.helpTopicProvider.SetHelpTopic(this.m_boxAddrEnd, "");
            this.m_boxAddrEnd.InnerDock = DockStyle.None;
            this.m_boxAddrEnd.IPString = "...";
            this.m_boxAddrEnd.Location = new System.Drawing.Point(115, 117);
            this.m_boxAddrEnd.Name = "m_boxAddrEnd";
            this.m_boxAddrEnd.ShowMessageIfInvalid = true;
            this.m_boxAddrEnd.Size = new System.Drawing.Size(155, 20);
            this.m_boxAddrEnd.TabIndex = 7;
            this.m_boxAddr.AutoSize = true;
            this.helpTopicProvider.SetHelpFile(this.m_boxAddr, "");
            this.helpTopicProvider.SetHelpTopic(this.m_boxAddr, "");
            this.m_boxAddr.InnerDock = DockStyle.None;
            this.m_boxAddr.IPString = "...";
            this.m_boxAddr.Location = new System.Drawing.Point(115, 35);
            this.m_boxAddr.Name = "m_boxAddr";
            this.m_boxAddr.ShowMessageIfInvalid = true;
            this.m_boxAddr.Size = new System.Drawing.Size(155, 20);
            this.m_boxAddr.TabIndex = 2;
            this.m_boxAddrBeg.AutoSize = true;
            this.helpTopicProvider.SetHelpFile(this.m_boxAddrBeg, "");
            this.helpTopicProvider.SetHelpTopic(this.m_boxAddrBeg, "");
            this.m_boxAddrBeg.InnerDock = DockStyle.None;
            this.m_boxAddrBeg.IPString = "...";
            this.m_boxAddrBeg.Location = new System.Drawing.Point(115, 92);
            this.m_boxAddrBeg.Name = "m_boxAddrBeg";
            this.m_boxAddrBeg.ShowMessageIfInvalid = true;
            this.m_boxAddrBeg.Size = new System.Drawing.Size(155, 20);
            this.m_boxAddrBeg.TabIndex = 5;
            base.ClientSize = new System.Drawing.Size(278, 274);
            base.Controls.Add(this.txtSinglePort);
            base.Controls.Add(this.dnLine);
            base.Controls.Add(this.NoEndPort);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.m_lblAddrEnd);
            base.Controls.Add(this.EndPort);
            base.Controls.Add(this.m_lblAddr);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.m_boxAddrEnd);
            base.Controls.Add(this.txtEndPort);
            base.Controls.Add(this.txtStartPort);
            base.Controls.Add(this.m_boxAddr);
            base.Controls.Add(this.m_lblAddrBeg);
            base.Controls.Add(this.m_boxAddrBeg);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.m_chkRange);
            base.Controls.Add(this.m_chkSingle);
            this.helpTopicProvider.SetHelpFile(this, "");
            this.helpTopicProvider.SetHelpTopic(this, "");
            base.Name = "AddressAddForm";
            base.ShowIcon = false;
            this.Text = "IP Address";
            this.NoEndPort.Properties.EndInit();
            this.EndPort.Properties.EndInit();
            this.txtEndPort.Properties.EndInit();
            this.txtStartPort.Properties.EndInit();
            this.m_chkRange.Properties.EndInit();
            this.m_chkSingle.Properties.EndInit();
            this.txtSinglePort.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void m_boxAddrBeg_TextChanged(object sender, EventArgs e)
        {
            // Copies the start box's first two parts into the end box.
            this.Sync(this.m_boxAddrBeg, this.m_boxAddrEnd);
        }

        private void m_boxAddrEnd_TextChanged(object sender, EventArgs e)
        {
            // Copies the end box's first two parts into the start box.
            this.Sync(this.m_boxAddrEnd, this.m_boxAddrBeg);
        }

        private void m_chkSingle_CheckedChanged(object sender, EventArgs e)
        {
            // m_chkRange has no handler of its own; it shares group 0 with m_chkSingle, so picking
            // it unchecks Single and runs this handler.
            this.m_lblAddr.Enabled = this.m_boxAddr.Enabled = this.m_chkSingle.Checked;
            this.m_lblAddrBeg.Enabled = this.m_lblAddrEnd.Enabled = this.m_boxAddrBeg.Enabled = this.m_boxAddrEnd.Enabled = !this.m_chkSingle.Checked;
        }

        protected void OKClick(object sender, EventArgs e)
        {
            bool valid = true;
            // Only the boxes for the chosen mode are checked; a bad value in the unused boxes does
            // not block OK.
            if (this.m_chkSingle.Checked)
            {
                if (!this.m_boxAddr.IsValid)
                {
                    MessageBox.Show(this, Resources.InvalidIPAddress, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.m_boxAddr.Focus();
                    valid = false;
                }
            }
            else
            {
                // Both range boxes are always checked, so two bad values give two messages and
                // focus ends on the end box.
                if (!this.m_boxAddrBeg.IsValid)
                {
                    MessageBox.Show(this, Resources.InvalidIPAddress, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.m_boxAddrBeg.Focus();
                    valid = false;
                }
                if (!this.m_boxAddrEnd.IsValid)
                {
                    MessageBox.Show(this, Resources.InvalidIPAddress, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.m_boxAddrEnd.Focus();
                    valid = false;
                }
            }
            if (valid)
            {
                this.m_addressRange.UseSingleAddress = this.m_chkSingle.Checked;
                if (this.m_addressRange.UseSingleAddress)
                {
                    this.m_addressRange.SingleAddress = this.m_boxAddr.IPString;
                }
                else
                {
                    string startAddress = this.m_boxAddrBeg.IPString;
                    string endAddress = this.m_boxAddrEnd.IPString;
                    // The two addresses are passed by ref so the helper can change them before
                    // they are stored.
                    AddressRange.SwapIPRange(ref startAddress, ref endAddress);
                    this.m_addressRange.StartAddress = startAddress;
                    this.m_addressRange.EndAddress = endAddress;
                }
                // Ports are stored with the addresses, only once they are valid, so a cancel after
                // a failed OK leaves the range as it was.
                this.m_addressRange.UsePortRange = this.EndPort.Checked;
                // The start port comes from whichever box the port radio selects, but EndPort
                // always comes from txtEndPort. With single port 80 and range boxes 0/0, StartPort
                // is 80 and EndPort is 0, and no swap happens because UsePortRange is false.
                this.m_addressRange.StartPort = this.NoEndPort.Checked ? ((int) this.txtSinglePort.Value) : ((int) this.txtStartPort.Value);
                this.m_addressRange.EndPort = (int) this.txtEndPort.Value;
                // Reversed ranges are put in order: start 9000, end 8000 is stored as 8000 to
                // 8000... rather, as StartPort 8000 and EndPort 9000.
                if (this.m_addressRange.UsePortRange && (this.m_addressRange.StartPort > this.m_addressRange.EndPort))
                {
                    int startPort = this.m_addressRange.StartPort;
                    this.m_addressRange.StartPort = this.m_addressRange.EndPort;
                    this.m_addressRange.EndPort = startPort;
                }
            }
            // Replaces the OK set by btnOK's DialogResult, so the dialog stays open after a failed
            // check.
            base.DialogResult = valid ? DialogResult.OK : DialogResult.None;
        }

        /// <summary>
        /// Setting Range fills every control from the given object; an OK with valid addresses
        /// writes back into that same object.
        /// </summary>
        public AddressRange Range
        {
            get
            {
                return this.m_addressRange;
            }
            set
            {
                this.m_addressRange = value;
                this.setData();
            }
        }

        private void setData()
        {
            // Lock stops Sync from copying parts between the start and end boxes while they are
            // loaded.
            this.m_lockSync = true;
            this.m_boxAddr.IPString = this.m_addressRange.SingleAddress;
            this.m_boxAddrBeg.IPString = this.m_addressRange.StartAddress;
            this.m_boxAddrEnd.IPString = this.m_addressRange.EndAddress;
            this.m_lockSync = false;
            this.m_chkSingle.Checked = this.m_addressRange.UseSingleAddress;
            this.m_chkRange.Checked = this.m_addressRange.UseIPRange;
            // Called directly too, since the radio may already hold the loaded state and raise no change.
            this.m_chkSingle_CheckedChanged(this, EventArgs.Empty);
            this.EndPort.Checked = this.m_addressRange.UsePortRange;
            this.NoEndPort.Checked = this.m_addressRange.UseSinglePort;
            // StartPort goes into both the single and start boxes, matching OKClick, which reads
            // it from either one.
            this.txtSinglePort.Value = this.m_addressRange.StartPort;
            this.txtSinglePort.Enabled = !this.m_addressRange.UsePortRange;
            this.txtStartPort.Value = this.m_addressRange.StartPort;
            this.txtEndPort.Value = this.m_addressRange.EndPort;
            this.txtStartPort.Enabled = this.m_addressRange.UsePortRange;
            this.txtEndPort.Enabled = this.m_addressRange.UsePortRange;
        }

        private void Sync(IPAddress src, IPAddress dst)
        {
            if (!this.m_lockSync)
            {
                this.m_lockSync = true;
                try
                {
                    string[] srcParts = src.IPString.Split(new char[] { '.' });
                    string[] dstParts = dst.IPString.Split(new char[] { '.' });
                    bool changed = false;
                    for (int i = 0; i < 2; i++)
                    {
                        if (srcParts[i] != dstParts[i])
                        {
                            changed = true;
                            dstParts[i] = srcParts[i];
                        }
                    }
                    if (changed)
                    {
                        dst.IPString = dstParts[0] + '.' + dstParts[1] + '.' + dstParts[2] + '.' + dstParts[3];
                    }
                }
                finally
                {
                    // Clears the lock even if the split or the write throws, so later syncing
                    // still works.
                    this.m_lockSync = false;
                }
            }
        }
    }
}
