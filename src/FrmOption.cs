/*
 * Lets the user pick the display language. The constructor localizes the captions and checks the
 * radio button that matches g_SystemInfo.nLanguage, and the dialog closes with OK or Cancel so the
 * caller can read the public radio buttons.
 */
using System;
using System.Windows.Forms;
using PowerUnitBeltType_PC_Software.Module;

namespace PowerUnitBeltType_PC_Software
{
    ////////////////////////////////////////////////////////////
    //Name		: FrmOption
    //Description:オプション画面(表示言語の選択)
    ////////////////////////////////////////////////////////////
    public partial class FrmOption : Form
    {
        public FrmOption()
        {
            InitializeComponent();

            this.Text = groupLanguage.Text = Common.GetResourceStr(325);
            buttonCancel.Text = Common.GetResourceStr(324);
            // A language value other than 0 or 1 leaves both buttons unchecked.
            radioButtonJP.Checked = (Common.g_SystemInfo.nLanguage == 0);
            radioButtonEN.Checked = (Common.g_SystemInfo.nLanguage == 1);
        }

        private void InitializeComponent()
        {
            this.groupLanguage = new System.Windows.Forms.GroupBox();
            this.radioButtonJP = new System.Windows.Forms.RadioButton();
            this.radioButtonEN = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupLanguage
            // 
            this.groupLanguage.Controls.Add(this.radioButtonJP);
            this.groupLanguage.Controls.Add(this.radioButtonEN);
            this.groupLanguage.Location = new System.Drawing.Point(12, 12);
            this.groupLanguage.Name = "groupLanguage";
            this.groupLanguage.Size = new System.Drawing.Size(230, 55);
            // 
            // radioButtonJP
            // 
            this.radioButtonJP.Location = new System.Drawing.Point(15, 22);
            this.radioButtonJP.Name = "radioButtonJP";
            this.radioButtonJP.Size = new System.Drawing.Size(100, 20);
            this.radioButtonJP.Text = "日本語";
            // 
            // radioButtonEN
            // 
            this.radioButtonEN.Location = new System.Drawing.Point(120, 22);
            this.radioButtonEN.Name = "radioButtonEN";
            this.radioButtonEN.Size = new System.Drawing.Size(100, 20);
            this.radioButtonEN.Text = "English";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(60, 78);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 25);
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(157, 78);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 25);
            // 
            // FrmOption
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(254, 115);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupLanguage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupLanguage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupLanguage;
        public System.Windows.Forms.RadioButton radioButtonJP;
        public System.Windows.Forms.RadioButton radioButtonEN;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
