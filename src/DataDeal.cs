/*
 * Dialog that asks whether to apply a closing height adjustment and passes the choice back through
 * the shared AppMain.closePara array, not through its own members. The check box controls whether
 * the height box and option group can be used. OK checks the height and fills the array. Cancel
 * leaves the array untouched, and the caller tells the two outcomes apart by DialogResult.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;


namespace Veldadex.Main
{
    public partial class DataDeal : XtraForm
    {
        public DataDeal()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Keeps the label, height box and option group enabled exactly when the box is checked.
        /// </summary>
        private void chkeditIsClose_CheckedChanged(object sender, EventArgs e)
        {
            if (chkeditIsClose.Checked == true)
            {
                sjgcLabel.Enabled = true;
                sjgcTextEdit.Enabled = true;
                groupControl4.Enabled = true;
            }
            else
            {
                sjgcLabel.Enabled = false;
                sjgcTextEdit.Enabled = false;
                groupControl4.Enabled = false;
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (chkeditIsClose.Checked == true)
            {
                double tempvalue;
                if (Double.TryParse(sjgcTextEdit.Text.Trim(), out tempvalue))
                {
                    AppMain.closePara[0]="closed";
                    // Stores the text as typed, untrimmed, not the parsed number. Slots 1 and 2
                    // are written only on this path, so a "notclosed" result leaves their earlier
                    // values in place.
                    AppMain.closePara[1] = sjgcTextEdit.Text;
                    AppMain.closePara[2] = radioGroup2.SelectedIndex.ToString();
                }
                else
                {                    
                    MessageBox.Show("You didn't input actural height, we will not adjust height!", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    AppMain.closePara[0] = "notclosed";
                }
            }
            else
            {
                AppMain.closePara[0] = "notclosed";
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButtonCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

    }
}
