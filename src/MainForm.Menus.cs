/*
 * Handles menu and form events for the main editing window. Paired menu items act as radio choices
 * that set SysSelect and PrintSelectMode. Each activation re-reads type lists from NcVer.INI to
 * enable or disable the two display items and the alarm button. Minimizing disables the editing
 * commands and restoring re-enables them. A nested single-line text box writes its text into the
 * address strings of the current row in myList and flags the document as changed.
 */
namespace plcprogram
{
    using System;
    using System.Drawing.Printing;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;

    public partial class MainForm : Form
    {
        private void lcheck_Click(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// The two system-select items form a radio pair: checking one unchecks the other, and
        /// SysSelect becomes 1 for the M item and 0 for the T item.
        /// </summary>
        private void menuSysSelectM_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.menuSysSelectM.Checked = true;
            this.menuSysSelectT.Checked = false;
            this.SysSelect = 1;
        }
        private void menuSysSelectT_ItemClick(object sender, ItemClickEventArgs e)
        {
            menuSysSelectT.Checked = true;
            menuSysSelectM.Checked = false;
            this.SysSelect = 0;
        }
        /// <summary>
        /// Same radio pattern for printing: PrintSelectMode is 0 for Printldd and 1 for Printdef.
        /// </summary>
        private void Printldd_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Printldd.Checked = true;
            this.Printdef.Checked = false;          
            this.PrintSelectMode = 0;
        }
        private void Printdef_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Printldd.Checked = false;
            this.Printdef.Checked = true;           
            this.PrintSelectMode = 1;
        }

        /// <summary>
        /// Runs on every activation, so edits to NcVer.INI take effect the next time the window
        /// gains focus.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            if (!retractaction)
            {
                this.text.Text = "5";
            }
            else
            {
                this.text.Text = "3";
            }
            int count = 0;
            // TypeCount must be numeric; a missing key returns the empty default, which int.Parse
            // rejects with an exception.
            count = int.Parse(IniReadValue("pcaType", "TypeCount", AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"));
            // The bound is inclusive, so with TypeCount 3 the keys "0" through "3" are compared.
            for (int i = 0; i <= count; i++)
            {
                if (ctype_M == IniReadValue("pcaType", Convert.ToString(i), AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"))
                {
                    this.popdisptemp1.Enabled = false;
                    this.popdisptemp2.Enabled = false;
                }
            }

            // The pcb pass runs after the pca pass, so a type listed in both ends up enabled. A
            // type listed in neither leaves both items as they were.
            int count1 = 0;
            count1 = int.Parse(IniReadValue("pcbType", "TypeCount", AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"));
            for (int i = 0; i <= count1; i++)
            {
                if (ctype_M == IniReadValue("pcbType", Convert.ToString(i), AppDomain.CurrentDomain.BaseDirectory + "NcVer.INI"))
                {
                    this.popdisptemp1.Enabled = true;
                    this.popdisptemp2.Enabled = true;
                }
            }

            if (this.CNC_TYPE)
            {
                this.alarmButton.Enabled = true;
            }
            else
            {
                this.alarmButton.Enabled = false;
            }
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // While minimized, the editing commands are disabled so they cannot act on a hidden
            // window.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.copy.Enabled = false;
                this.cut.Enabled = false;
                this.delete.Enabled = false;
                this.insert.Enabled = false;
                this.translate.Enabled = false;
                this.refresh.Enabled = false;
                this.check.Enabled = false;
                this.paste.Enabled = false;
                this.retract.Enabled = false;
                this.DeleteRow.Enabled = false;
                return;
            }
            else
            {
                this.copy.Enabled = true;
                this.cut.Enabled = true;
                this.delete.Enabled = true;
                this.insert.Enabled = true;
                this.translate.Enabled = true;
                this.refresh.Enabled = true;
                this.check.Enabled = true;
                // Paste is re-enabled only when cp is set, and retract only when retractaction is
                // set. Otherwise they keep their prior state, which is disabled after a minimize.
                if (this.cp)
                {
                    this.paste.Enabled = true;
                }
                if (this.retractaction)
                {
                    this.retract.Enabled = true;

                }
            }
        }       
        private void DeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            // element_Click runs only when both block flags are set and myList holds more entries
            // than endRow.
            if (this.block && this.block1 && this.myList.Count > this.endRow)
            {
                element_Click(null, null);
            }
        }    

        /// <summary>
        /// Reads through the Win32 GetPrivateProfileString call with an empty default and a
        /// 255-character buffer. A missing key therefore yields "", and longer values are cut off.
        /// </summary>
        public string IniReadValue(string Section, string Key, string filepath)
        {
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, filepath);
            return temp.ToString();
        }

        private void AlarmessItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Alarmessage alarmessage = new Alarmessage(this.MDispList, this.myList, ctype_M, alarmNote, Change);
            alarmessage.ShowDialog();
        }

        /// <summary>
        /// Inline editor bound to its owner through mf, which must be assigned before any text
        /// changes, because both handlers dereference it.
        /// </summary>
        private class NTextBox : TextBox
        {
            public MainForm mf;
            public NTextBox()
            {
                this.Multiline = false;
                this.ScrollBars = ScrollBars.Vertical;
                this.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                base.OnKeyPress(e);
                // Enter (0x0D) repeats the same address rewrite as TextChanged, then also sets
                // mf.enter and hides the box.
                if (e.KeyChar == 0xd)
                {
                    myData[] o = (myData[])mf.myList[mf.Row];
                    if (o[7].type > 0)
                    {
                        // Each rewrite keeps a fixed-length prefix of addr and appends the box
                        // text. For example, type 21 with addr "ABCDxyz" and text "12" gives
                        // "ABCD12". An addr shorter than the prefix makes Substring throw.
                        o[7].addr = (o[7].addr).Substring(0, 7) + (mf.tbox.Text);
                    }
                    if (o[4].type == 20)
                    {
                        o[4].addr = (o[4].addr).Substring(0, 18) + (mf.tbox.Text);
                    }
                    if (o[4].type == 21 || o[4].type == 22)
                    {
                        o[4].addr = (o[4].addr).Substring(0, 4) + (mf.tbox.Text);
                    }
                    if (o[4].type == 34)
                    {
                        o[4].addr = (o[4].addr).Substring(0, 9) + (mf.tbox.Text);
                    }
                    mf.ivalid = true;
                    mf.enter = true;
                    mf.Change[0] = true;
                    this.Hide();
                }
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
            }

            private void textBox1_TextChanged(object sender, EventArgs e)
            {
                // Fires on every keystroke, so addr tracks the text live. Repeating the rewrite is
                // stable because only the fixed prefix is kept each time.
                myData[] o = (myData[])mf.myList[mf.Row];
                if (o[7].type > 0)
                {
                    o[7].addr = (o[7].addr).Substring(0, 7) + (mf.tbox.Text);
                }
                if (o[4].type == 20)
                {
                    o[4].addr = (o[4].addr).Substring(0, 18) + (mf.tbox.Text);
                }
                if (o[4].type == 21 || o[4].type == 22)
                {
                    o[4].addr = (o[4].addr).Substring(0, 4) + (mf.tbox.Text);
                }
                if (o[4].type == 34)
                {
                    o[4].addr = (o[4].addr).Substring(0, 9) + (mf.tbox.Text);
                }
                mf.ivalid = true;
                mf.Change[0] = true;
            }
        }
    }
}
