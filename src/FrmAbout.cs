/*
 * Shows a fixed-size about dialog whose title comes from the string table and whose product name
 * and version are read from the running assembly's metadata. Its OK button closes it with
 * DialogResult.OK.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using PowerUnitBeltType_PC_Software.Module;

namespace PowerUnitBeltType_PC_Software
{
    ////////////////////////////////////////////////////////////
    //Name		: FrmAbout
    //Description:バージョン情報画面(製品名とバージョン)
    ////////////////////////////////////////////////////////////
    public partial class FrmAbout : Form
    {
        public FrmAbout()
        {
            InitializeComponent();

            Assembly asm = Assembly.GetExecutingAssembly();
            this.Text = Common.GetResourceStr(326);
            labelProduct.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute))).Product;
            // The version comes from the assembly name and prints as four dot-separated parts,
            // e.g. Version 1.2.0.0.
            labelVersion.Text = "Version " + asm.GetName().Version.ToString();
        }

        private void InitializeComponent()
        {
            this.labelProduct = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProduct
            // 
            this.labelProduct.Location = new System.Drawing.Point(12, 15);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new System.Drawing.Size(260, 20);
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(12, 40);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(260, 20);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(187, 70);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 25);
            this.buttonOK.Text = "OK";
            // 
            // FrmAbout
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(284, 107);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label labelProduct;
        internal System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Button buttonOK;
    }
}
