/*
 * Provides an IPv4 address input made of four three-character octet editors laid over a base
 * editor, and exposes the dotted string plus validity checks. txt_KeyDown classifies each key and
 * moves focus between octets on Space, Left, Right and period, while txt_KeyPress drops characters
 * that KeyDown flagged, so the two share m_nonNumberEntered and KeyDown must run first for each
 * key. m_currentText tracks the focused octet: it is set on Enter and advanced by navigation and
 * by auto-advance when a box fills with three digits. Validating clamps out-of-range or unparsable
 * entries and may show a message.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System;

namespace Quest.ServerDiscovery.UI
{
    public partial class IPAddress : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the four octet editors in left-to-right order, so the list index matches both
        /// m_currentText and the token order used by IPString.
        /// </summary>
        readonly ArrayList m_texts;
        ContextMenu m_contextMenu;
        /// <summary>
        /// Index of the focused octet box. Navigation only increments it below 3 and decrements it
        /// above 0, which keeps it within 0–3.
        /// </summary>
        private int m_currentText;
        /// <summary>
        /// Written by txt_KeyDown and read by txt_KeyPress for the same keystroke.
        /// </summary>
        private bool m_nonNumberEntered;

        #region bindable properties
        private bool m_showMessageIfInvalid = true;
        public string IPString
        {
            get
            {
                // Trims each box and joins the results with dots even when some are empty, so
                // "10", "", "1", "2" gives "10..1.2". Use IsValid or Text to get only complete
                // addresses.
                return m_txt1.Text.Trim() + "." + m_txt2.Text.Trim() + "." + this.m_txt3.Text.Trim() + "." + this.m_txt4.Text.Trim();
            }
            set
            {
                char[] splitChars = ".".ToCharArray();
                // A count of 4 leaves any extra dots in the last token, so "1.2.3.4.5" yields
                // "4.5" as the fourth token. That token fails Convert.ToInt32, and the fourth box
                // stays empty.
                string[] tokens = value.Split(splitChars, 4);
                for (int i = 0; i < 4; i++)
                {
                    ((TextEdit)m_texts[i]).Text = string.Empty;
                    if (i < tokens.Length)
                    {
                        if (tokens[i].Trim().Length > 0)
                        {
                            try
                            {
                                // "300" parses but is rejected by the range check, while "abc"
                                // throws and the exception is swallowed. The text stored is the
                                // untrimmed token.
                                int number = Convert.ToInt32(tokens[i]);
                                if ((number < 256) && (number >= 0))
                                {
                                    ((TextEdit)m_texts[i]).Text = tokens[i];
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        public override string Text
        {
            get
            {
                // Returns an empty string unless all four octets are filled and within 0–255, so
                // readers of Text never see a partial address.
                if (IsValid)
                {
                    return IPString;
                }
                return string.Empty;
            }
            set
            {
                IPString = value;
            }
        }

        public DockStyle InnerDock
        {
            // Docks the base editor, which sits behind the octet boxes and shows the dot
            // separators.
            get { return m_txtBase.Dock; }
            set { m_txtBase.Dock = value; }
        }

        public bool IsValid
        {
            get
            {
                // Returns false at the first octet that is empty, non-numeric or outside 0–255,
                // checking in order.
                foreach (TextEdit textBox in this.m_texts)
                {
                    var tbText = textBox.Text.Trim();
                    if (tbText.Length == 0)
                    {
                        return false;
                    }
                    try
                    {
                        // A number too large for Int32 also throws here and is caught as invalid.
                        int value = Convert.ToInt32(tbText);
                        if ((value > 255) || (value < 0))
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool ShowMessageIfInvalid
        {
            get
            {
                return this.m_showMessageIfInvalid;
            }
            set
            {
                this.m_showMessageIfInvalid = value;
            }
        }

        public bool Filled
        {
            get
            {
                // Checks only that each box is non-empty after trimming, so "999" counts as filled
                // but is not valid.
                foreach (TextEdit textBox in this.m_texts)
                {
                    if (textBox.Text.Trim().Length == 0)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        #endregion

        public IPAddress()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent because the editors are created there.
            this.m_texts = new ArrayList(4) { this.m_txt1, this.m_txt2, this.m_txt3, this.m_txt4 };
           
            this.m_currentText = 0;
        }

        /// <summary>
        /// The base editor has TabStop false, so when it gains focus, focus is passed on to the
        /// first octet.
        /// </summary>
        private void txtBase_Enter(object sender, EventArgs e)
        {
            ((TextEdit)this.m_texts[0]).Focus();
        }
        /// <summary>
        /// Handles the Enter event of all the textboxes
        /// </summary>
        /// <param name="sender">The textbox that is firing this event</param>
        /// <param name="e"><see cref="EventArgs"/>Standard <see cref="System.EventArgs"/> parameter</param>
        private void txt_Enter(object sender, EventArgs e)
        {
            // IndexOf yields -1 for any sender that is not one of the four boxes.
            this.m_currentText = this.m_texts.IndexOf(sender);
        }

        /// <summary>
        /// Handles the KeyDown event for all the textboxes
        /// </summary>
        /// <param name="sender">The textbox that is raising this event</param>
        /// <param name="e"><see cref="KeyEventArgs"/> passed by default. </param>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Defaults to non-numeric, so any key not listed below has its character swallowed in
            // txt_KeyPress.
            this.m_nonNumberEntered = true;
            if (((e.KeyCode >= Keys.D0) &&
                (e.KeyCode <= Keys.D9)) ||
                ((e.KeyCode >= Keys.NumPad0) &&
                (e.KeyCode <= Keys.NumPad9)) ||
                (e.KeyCode == Keys.Back ||
                (e.KeyCode == Keys.Delete)))
            {
                this.m_nonNumberEntered = false;
            }
            else
            {
                var currentTextBox = ((TextEdit)sender);
                if (e.KeyCode == Keys.Space)
                {

                    // Space moves on only when the box has text and no selection. The space
                    // character itself is still dropped, because the flag stays true.
                    if (currentTextBox.SelectionLength < 1 && currentTextBox.Text.Length>0 && this.m_currentText < 3)
                    {
                        this.m_currentText++;
                        var focusTextBox = ((TextEdit)this.m_texts[this.m_currentText]);
                        focusTextBox.SelectionStart = 0;
                        focusTextBox.SelectionLength = 0;
                        focusTextBox.Focus();
                    }
                }
                else
                {
                    if (e.KeyCode == Keys.Left)
                    {
                        // Leaves the box only when the caret is at the start with no selection.
                        // The previous box gets its caret at position 3, which is the end of a
                        // full octet.
                        if ((currentTextBox.SelectionStart == 0) && (currentTextBox.SelectionLength < 1))
                        {
                            if (this.m_currentText > 0)
                            {
                                this.m_currentText--;
                                var focusTextBox = ((TextEdit)this.m_texts[this.m_currentText]);
                                focusTextBox.SelectionStart = 3;
                                focusTextBox.SelectionLength = 0;
                                focusTextBox.Focus();
                            }
                        }
                    }
                    else
                    {
                        if (e.KeyCode == Keys.Right)
                        {
                            // Advances only when the caret is at the end of the current text.
                            if (currentTextBox.SelectionStart == currentTextBox.Text.Length)
                            {
                                if (this.m_currentText < 3)
                                {
                                    this.m_currentText++;
                                    var focusTextBox = ((TextEdit)this.m_texts[this.m_currentText]);
                                    focusTextBox.SelectionStart = 0;
                                    focusTextBox.SelectionLength = 0;
                                    focusTextBox.Focus();
                                }
                            }
                        }
                        else
                        {
                            // A period from either the main keyboard or the keypad jumps to the
                            // next box and selects its contents, so typing replaces the octet. In
                            // the fourth box it does nothing further.
                            if ((e.KeyCode == Keys.Decimal) || (e.KeyCode == Keys.OemPeriod))
                            {
                                if (this.m_currentText < 3)
                                {
                                    this.m_currentText++;
                                    var focusTextBox = ((TextEdit)this.m_texts[this.m_currentText]);
                                    focusTextBox.SelectionStart = 0;
                                    focusTextBox.SelectionLength = 3;
                                    focusTextBox.Focus();
                                }
                            }
                            else
                            {
                                // Any other key is marked handled here, and its character is also
                                // blocked in txt_KeyPress through the flag.
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
        }

        void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.m_nonNumberEntered)
            {
                e.Handled = true;
            }
        }

        private void txt_Changed(object sender, EventArgs e)
        {
            var tb = ((TextEdit)sender);
            // Auto-advances once a third digit is typed at the end: "192" with the caret at 3
            // moves focus to the next box with its text selected. The fourth box has no successor.
            if ((tb.Text.Length == 3) && (tb.SelectionStart == 3) && (tb.SelectionLength == 0) && (this.m_currentText < 3))
            {
                this.m_currentText++;
                tb = ((TextEdit)this.m_texts[this.m_currentText]);
                tb.SelectionStart = 0;
                tb.SelectionLength = 3;
                tb.Focus();
            }
            // Re-raises the change as the control's own TextChanged, so subscribers see every
            // octet edit, including those made through IPString.
            this.OnTextChanged(EventArgs.Empty);
            
        }
        
        
        private void txt_Validating(object sender, CancelEventArgs e)
        {

            // Empty boxes pass, since completeness is judged by IsValid and Filled.
            if (((TextEdit)sender).Text.Length == 0)
                return;
            try
            {
                int value = Convert.ToInt32(((TextEdit)sender).Text);
                // A value above 255 is replaced by "255" and focus is held through e.Cancel. When
                // messages are off, the out-of-range text is left as it is.
                if ((value > 255) && (this.m_showMessageIfInvalid))
                {
                    var msg = value + " is not a valid entry. Please specify a value between 0 and 255.";
                    MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ((TextEdit)sender).Text = "255";
                    ((TextEdit)sender).SelectAll();
                    e.Cancel = true;
                }
            }
            catch
            {
                // Unparsable text is replaced by "0" only when messages are on. The message always
                // names 0 rather than the text that was entered.
                if(this.m_showMessageIfInvalid)
                {
                    var msg = "0 is not a valid entry. Please specify a value between 0 and 255.";
                    MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ((TextEdit)sender).Text = "0";
                    ((TextEdit)sender).SelectAll();
                    e.Cancel = true;
                }
            }
                
        }
        
    }
}
