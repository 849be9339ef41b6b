/*
 * Edits a single note in a modal dialog. The caller sets Comment, calls ShowDialog and reads
 * Comment back when the result is OK. The OK button carries DialogResult.OK and has no Click
 * handler, so it closes the form whatever the text is, including an empty note.
 */
using System;
using System.Windows.Forms;
using Quest.Toad.Gui;

namespace Quest.ServerDiscovery.UI
{
    /// <summary>Modal dialog for a history entry's note. OK sets DialogResult.OK; the caller reads Comment.</summary>
    public class CommentAddForm : BaseDialogForm
    {
        private DevExpress.XtraEditors.LabelControl label1;
        private System.Windows.Forms.TextBox m_comment;
        private DevExpress.XtraEditors.SimpleButton m_btnOk;
        private DevExpress.XtraEditors.SimpleButton m_btnCancel;
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.m_comment = new System.Windows.Forms.TextBox();
            this.m_btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Note:";
            // 
            // m_comment
            // 
            this.m_comment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comment.AcceptsReturn = true;
            this.m_comment.Location = new System.Drawing.Point(12, 28);
            this.m_comment.Multiline = true;
            this.m_comment.Name = "m_comment";
            this.m_comment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_comment.Size = new System.Drawing.Size(336, 120);
            this.m_comment.TabIndex = 0;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Location = new System.Drawing.Point(192, 158);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 1;
            this.m_btnOk.Text = "OK";
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(273, 158);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 2;
            this.m_btnCancel.Text = "Cancel";
            // 
            // CommentAddForm
            // 
            this.AcceptButton = this.m_btnOk;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 192);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_comment);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_btnCancel);
            this.Name = "CommentAddForm";
            this.ShowIcon = false;
            this.Text = "Add Note";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public CommentAddForm()
        {
            InitializeComponent();
            // Enter adds a line in the note, so OK is not the accept button while typing there.
            m_comment.Enter += (sender, e) => AcceptButton = null;
            // Leaving the note makes OK the accept button again, so Enter in any other control
            // confirms the dialog.
            m_comment.Leave += (sender, e) => AcceptButton = m_btnOk;
        }

        public string Comment
        {
            get { return m_comment.Text; }
            // A null note is stored as empty text.
            set { m_comment.Text = value ?? string.Empty; }
        }
    }
}
