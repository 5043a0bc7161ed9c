using System;
using System.Windows.Forms;

namespace PowerUnitBeltType_PC_Software
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// ドロップされているデータ形式の識別
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public Module.Common.DropFileType CheckDragData(System.Windows.Forms.DragEventArgs e)
        {
            Module.Common.DropFileType FileType = Module.Common.DropFileType.Non;

            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {

                //ドロップされたすべてのファイル名を取得する
                string[] FileNameDrop = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);

                //ドロップしたものを取り出し
                if ((FileNameDrop.Length > 0) && (System.IO.File.Exists(FileNameDrop[0])))
                {
                    //目的のファイル形式だったら
                    if (System.IO.Path.GetExtension(FileNameDrop[0]).ToLower() == ".pbt")
                    {
                        FileType = Module.Common.DropFileType.Parameter;
                    }
                }
            }
            return FileType;
        }

        private void groupBox6_Enter(object sender, EventArgs e)
        {

        }

        private void ex_Parameter_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void Advance_Stroke_Leave(object sender, EventArgs e)
        {
            double num = 0;
            if (double.TryParse(Advance_Stroke.Text, out num))
            {
                if (Advance_Stroke.Text.IndexOf('.') >= 0)
                {
                    Advance_Stroke.Text = "100";
                }
                else if ((Advance_Stroke.Text.Length > 1) && (Advance_Stroke.Text.Substring(0, 1) == "0"))
                {
                    Advance_Stroke.Text = double.Parse(Advance_Stroke.Text).ToString("F0");
                }
                if ((num < Module.Common.Stroke_MIN) || (num > Module.Common.Stroke_MAX))
                {
                    Advance_Stroke.Text = "100";
                }
            }
            else
            {
                Advance_Stroke.Text = "100";
            }
        }

        private void Retreat_Stroke_Leave(object sender, EventArgs e)
        {
            double num = 0;
            if (double.TryParse(Retreat_Stroke.Text, out num))
            {
                if (Retreat_Stroke.Text.IndexOf('.') >= 0)
                {
                    Retreat_Stroke.Text = "100";
                }
                else if ((Retreat_Stroke.Text.Length > 1) && (Retreat_Stroke.Text.Substring(0, 1) == "0"))
                {
                    Retreat_Stroke.Text = double.Parse(Retreat_Stroke.Text).ToString("F0");
                }
                if ((num < Module.Common.Stroke_MIN) || (num > Module.Common.Stroke_MAX))
                {
                    Retreat_Stroke.Text = "100";
                }
            }
            else
            {
                Retreat_Stroke.Text = "100";
            }
        }

        private void Advance_Stroke_Enter(object sender, EventArgs e)
        {
            if (Advance_On_Check.Checked == true)
            {
                Pre_Pitch.Text = Advance_Stroke.Text;
            }
            else
            {
                return;
            }
        }

        private void Retreat_Stroke_Enter(object sender, EventArgs e)
        {
            Pre_Pitch.Text = Retreat_Stroke.Text;
        }

        private void advTimer_Enter(object sender, EventArgs e)
        {
            tw_Timer.Text = advTimer.Text;
        }

        private void RetTimer_Enter(object sender, EventArgs e)
        {
            tw_Timer.Text = RetTimer.Text;
        }

        private void RetTimer_Leave(object sender, EventArgs e)
        {
            double num = 0;
            if (double.TryParse(RetTimer.Text, out num))
            {
                if (RetTimer.Text.IndexOf('.') >= 0)
                {
                    RetTimer.Text = double.Parse(RetTimer.Text).ToString("F1");
                }
                else if ((RetTimer.Text.Length > 1) && (RetTimer.Text.Substring(0, 1) == "0"))
                {
                    RetTimer.Text = double.Parse(RetTimer.Text).ToString("F0");
                }
                if (num < Module.Common.Para_TIM_Min || num > Module.Common.Para_TIM_Max)
                {
                    RetTimer.Text = "0";
                }
            }
            else
            {
                RetTimer.Text = "0";
            }
        }

        private void advTimer_Leave(object sender, EventArgs e)
        {
            double num = 0;
            if (double.TryParse(advTimer.Text, out num))
            {
                if (advTimer.Text.IndexOf('.') >= 0)
                {
                    advTimer.Text = double.Parse(advTimer.Text).ToString("F1");
                }
                else if ((advTimer.Text.Length > 1) && (advTimer.Text.Substring(0, 1) == "0"))
                {
                    advTimer.Text = double.Parse(advTimer.Text).ToString("F0");
                }
                if (num < Module.Common.Para_TIM_Min || num > Module.Common.Para_TIM_Max)
                {
                    advTimer.Text = "0";
                }
            }
            else
            {
                advTimer.Text = "0";
            }
        }

        private void Advance_On_Check_CheckedChanged(object sender, EventArgs e)
        {

            if (Advance_On_Check.Checked == false)
            {
                Advance_Stroke.Enabled = false;
            }
            else if (Advance_On_Check.Checked == true)
            {
                Advance_Stroke.Enabled = true;
            }
        }

        private void Retreat_On_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Retreat_On_Check.Checked == false)
            {
                Retreat_Stroke.Enabled = false;
            }
            else if (Retreat_On_Check.Checked == true)
            {
                Retreat_Stroke.Enabled = true;
            }
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void advTimer_TextChanged(object sender, EventArgs e)
        {
            double num = 0;
            if ((advTimer.Text.Length > 0) && (advTimer.Text.Substring(advTimer.Text.Length - 1, 1) != "."))
            {
                if (double.TryParse(advTimer.Text, out num))
                {
                    if (advTimer.Text.IndexOf('.') >= 0)
                    {
                        advTimer.Text = double.Parse(advTimer.Text).ToString("F1");
                        advTimer.SelectionStart = advTimer.Text.Length;
                    }
                    if (num < Module.Common.Para_TIM_Min || num > Module.Common.Para_TIM_Max)
                    {
                        advTimer.Text = "0";
                        advTimer.SelectionStart = advTimer.Text.Length;
                    }
                }
                else if (advTimer.Text.Length != 0)
                {
                    advTimer.Text = "0";
                    advTimer.SelectionStart = advTimer.Text.Length;
                }
            }
        }

        private void advTimer_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (CheckInputDoubleText(e.KeyChar, advTimer, 48, 57, 5) == true)
            {
                e.Handled = false;
            }
        }

        private void RetTimer_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (CheckInputDoubleText(e.KeyChar, RetTimer, 48, 57, 5) == true)
            {
                e.Handled = false;
            }
        }

        private void RetTimer_TextChanged(object sender, EventArgs e)
        {
            double num = 0;
            if ((RetTimer.Text.Length > 0) && (RetTimer.Text.Substring(RetTimer.Text.Length - 1, 1) != "."))
            {
                if (double.TryParse(RetTimer.Text, out num))
                {
                    if (RetTimer.Text.IndexOf('.') >= 0)
                    {
                        RetTimer.Text = double.Parse(RetTimer.Text).ToString("F1");
                        RetTimer.SelectionStart = RetTimer.Text.Length;
                    }
                    if (num < Module.Common.Para_TIM_Min || num > Module.Common.Para_TIM_Max)
                    {
                        RetTimer.Text = "0";
                        RetTimer.SelectionStart = RetTimer.Text.Length;
                    }
                }
                else if (RetTimer.Text.Length != 0)
                {
                    RetTimer.Text = "0";
                    RetTimer.SelectionStart = RetTimer.Text.Length;
                }
            }
        }

        private void advTimer_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == System.Windows.Forms.Keys.A) && (e.Control))
            {
                advTimer.SelectAll();
            }
        }

        private void RetTimer_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == System.Windows.Forms.Keys.A) && (e.Control))
            {
                RetTimer.SelectAll();
            }
        }

        private void labelVEL4LCW_Click(object sender, EventArgs e)
        {

        }

        private void para_H_select_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void para_L_select_Click(object sender, EventArgs e)
        {

        }

        private void para_LESS_select_Click(object sender, EventArgs e)
        {

        }

        private void Stroke_Leave(object sender, EventArgs e)
        {
            double num = 0;
            int MAX = Module.Common.Stroke_MAX;

            if (double.TryParse(Stroke.Text, out num))
            {
                if (Stroke.Text.IndexOf('.') >= 0)
                {
                    Stroke.Text = mTemp;
                }
                else if ((Stroke.Text.Length > 1) && (Stroke.Text.Substring(0, 1) == "0"))
                {
                    Stroke.Text = double.Parse(Stroke.Text).ToString("F0");
                }
                if ((num < Module.Common.Stroke_MIN) || (num > MAX))
                {
                    Stroke.Text = MAX.ToString();
                }
            }
            else
            {
                Stroke.Text = mTemp;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (Advanced_setting.Checked == true)
            {
                Move_toTime_Adv.Visible = true;
                Move_toTime_Ret.Visible = true;
                Pitch_operation.Visible = true;
                if (bStrokeFlg == true)
                {
                    Stroke_Setting.Visible = true;
                }
                if (bMoveModeFlg == true)
                {
                    Move_Mode.Visible = true;
                }
                else
                {
                    Move_Mode.Visible = false;
                }
                Stroke_Setting.Top = 263;
                Move_Mode.Top = 336;
                buttonRead.Top = 480;
                buttonWrite.Top = 480;
                progressBar1.Top = 549;
                label69.Visible = true;
                label78.Visible = true;
                textTimer.Visible = true;
                label14.Visible = true;
                label12.Visible = true;
                labelMaxTim.Visible = true;
                label68.Visible = true;

                this.SetBounds(10, 50, 200, 630, System.Windows.Forms.BoundsSpecified.Height); //値を変えたら．リサイズ部分も変える
            }
            else
            {
                Move_toTime_Adv.Visible = false;
                Move_toTime_Ret.Visible = false;
                Pitch_operation.Visible = false;
                Stroke_Setting.Visible = false;
                if (bMoveModeFlg == true)
                {
                    Move_Mode.Visible = true;
                }
                else
                {
                    Move_Mode.Visible = false;
                }

                Stroke_Setting.Top = 477;
                buttonRead.Top = 263;
                buttonWrite.Top = 263;
                progressBar1.Top = 332;
                Move_Mode.Top = 540;
                label69.Visible = false;
                label78.Visible = false;
                textTimer.Visible = false;
                label14.Visible = false;
                label12.Visible = false;
                labelMaxTim.Visible = false;
                label68.Visible = false;
                this.SetBounds(10, 50, 200, 430, System.Windows.Forms.BoundsSpecified.Height);
            }
        }

        private void Stroke_Enter(object sender, EventArgs e)
        {
            mTemp = Stroke.Text;
        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VerInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Advanced_setting = new System.Windows.Forms.CheckBox();
            this.labelErr = new System.Windows.Forms.Label();
            this.labelKisyu = new System.Windows.Forms.Label();
            this.combokisyuSpeed = new System.Windows.Forms.ComboBox();
            this.labelCW = new System.Windows.Forms.Label();
            this.labelCCW = new System.Windows.Forms.Label();
            this.labelVel1 = new System.Windows.Forms.Label();
            this.comboVel1CW = new System.Windows.Forms.ComboBox();
            this.comboVel1CCW = new System.Windows.Forms.ComboBox();
            this.labelVel2 = new System.Windows.Forms.Label();
            this.comboVel2CW = new System.Windows.Forms.ComboBox();
            this.comboVel2CCW = new System.Windows.Forms.ComboBox();
            this.labelVel3 = new System.Windows.Forms.Label();
            this.comboVel3CW = new System.Windows.Forms.ComboBox();
            this.comboVel3CCW = new System.Windows.Forms.ComboBox();
            this.labelVel4 = new System.Windows.Forms.Label();
            this.comboVel4CW = new System.Windows.Forms.ComboBox();
            this.comboVel4CCW = new System.Windows.Forms.ComboBox();
            this.labelAcc = new System.Windows.Forms.Label();
            this.comboACC_CW = new System.Windows.Forms.ComboBox();
            this.comboACC_CCW = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.textTimer = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelMaxTim = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.Stroke_Setting = new System.Windows.Forms.GroupBox();
            this.Stroke = new System.Windows.Forms.TextBox();
            this.Move_Mode = new System.Windows.Forms.GroupBox();
            this.Step_Switch = new System.Windows.Forms.RadioButton();
            this.Renzoku_Switch = new System.Windows.Forms.RadioButton();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Move_toTime_Adv = new System.Windows.Forms.GroupBox();
            this.labelAdvTim = new System.Windows.Forms.Label();
            this.advTimer = new System.Windows.Forms.TextBox();
            this.LongPush_Button_1 = new System.Windows.Forms.RadioButton();
            this.OnePush_Button_1 = new System.Windows.Forms.RadioButton();
            this.Move_toTime_Ret = new System.Windows.Forms.GroupBox();
            this.labelRetTim = new System.Windows.Forms.Label();
            this.RetTimer = new System.Windows.Forms.TextBox();
            this.LongPush_Button_2 = new System.Windows.Forms.RadioButton();
            this.OnePush_Button_2 = new System.Windows.Forms.RadioButton();
            this.Pitch_operation = new System.Windows.Forms.GroupBox();
            this.Advance_On_Check = new System.Windows.Forms.CheckBox();
            this.Advance_Stroke = new System.Windows.Forms.TextBox();
            this.Retreat_On_Check = new System.Windows.Forms.CheckBox();
            this.Retreat_Stroke = new System.Windows.Forms.TextBox();
            this.Pre_Pitch = new System.Windows.Forms.Label();
            this.tw_Timer = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.Stroke_Setting.SuspendLayout();
            this.Move_Mode.SuspendLayout();
            this.Move_toTime_Adv.SuspendLayout();
            this.Move_toTime_Ret.SuspendLayout();
            this.Pitch_operation.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.OptionToolStripMenuItem,
            this.VerInfoToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenToolStripMenuItem,
            this.SaveAsToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // SaveAsToolStripMenuItem
            // 
            this.SaveAsToolStripMenuItem.Name = "SaveAsToolStripMenuItem";
            this.SaveAsToolStripMenuItem.Click += new System.EventHandler(this.SaveAsToolStripMenuItem_Click);
            // 
            // OptionToolStripMenuItem
            // 
            this.OptionToolStripMenuItem.Name = "OptionToolStripMenuItem";
            this.OptionToolStripMenuItem.Click += new System.EventHandler(this.OptionToolStripMenuItem_Click);
            // 
            // VerInfoToolStripMenuItem
            // 
            this.VerInfoToolStripMenuItem.Name = "VerInfoToolStripMenuItem";
            this.VerInfoToolStripMenuItem.Click += new System.EventHandler(this.VerInfoToolStripMenuItem_Click);
            // 
            // Advanced_setting
            // 
            this.Advanced_setting.Location = new System.Drawing.Point(12, 32);
            this.Advanced_setting.Name = "Advanced_setting";
            this.Advanced_setting.Size = new System.Drawing.Size(200, 20);
            this.Advanced_setting.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // labelErr
            // 
            this.labelErr.ForeColor = System.Drawing.Color.Red;
            this.labelErr.Location = new System.Drawing.Point(300, 32);
            this.labelErr.Name = "labelErr";
            this.labelErr.Size = new System.Drawing.Size(300, 20);
            // 
            // labelKisyu
            // 
            this.labelKisyu.Location = new System.Drawing.Point(12, 60);
            this.labelKisyu.Name = "labelKisyu";
            this.labelKisyu.Size = new System.Drawing.Size(85, 16);
            // 
            // combokisyuSpeed
            // 
            this.combokisyuSpeed.Location = new System.Drawing.Point(100, 57);
            this.combokisyuSpeed.Name = "combokisyuSpeed";
            this.combokisyuSpeed.Size = new System.Drawing.Size(80, 20);
            // 
            // labelCW
            // 
            this.labelCW.Text = "CW";
            this.labelCW.Location = new System.Drawing.Point(100, 84);
            this.labelCW.Name = "labelCW";
            this.labelCW.Size = new System.Drawing.Size(80, 16);
            // 
            // labelCCW
            // 
            this.labelCCW.Text = "CCW";
            this.labelCCW.Location = new System.Drawing.Point(190, 84);
            this.labelCCW.Name = "labelCCW";
            this.labelCCW.Size = new System.Drawing.Size(80, 16);
            // 
            // labelVel1
            // 
            this.labelVel1.Location = new System.Drawing.Point(12, 104);
            this.labelVel1.Name = "labelVel1";
            this.labelVel1.Size = new System.Drawing.Size(85, 16);
            // 
            // comboVel1CW
            // 
            this.comboVel1CW.Location = new System.Drawing.Point(100, 101);
            this.comboVel1CW.Name = "comboVel1CW";
            this.comboVel1CW.Size = new System.Drawing.Size(80, 20);
            // 
            // comboVel1CCW
            // 
            this.comboVel1CCW.Location = new System.Drawing.Point(190, 101);
            this.comboVel1CCW.Name = "comboVel1CCW";
            this.comboVel1CCW.Size = new System.Drawing.Size(80, 20);
            // 
            // labelVel2
            // 
            this.labelVel2.Location = new System.Drawing.Point(12, 130);
            this.labelVel2.Name = "labelVel2";
            this.labelVel2.Size = new System.Drawing.Size(85, 16);
            // 
            // comboVel2CW
            // 
            this.comboVel2CW.Location = new System.Drawing.Point(100, 127);
            this.comboVel2CW.Name = "comboVel2CW";
            this.comboVel2CW.Size = new System.Drawing.Size(80, 20);
            // 
            // comboVel2CCW
            // 
            this.comboVel2CCW.Location = new System.Drawing.Point(190, 127);
            this.comboVel2CCW.Name = "comboVel2CCW";
            this.comboVel2CCW.Size = new System.Drawing.Size(80, 20);
            // 
            // labelVel3
            // 
            this.labelVel3.Location = new System.Drawing.Point(12, 156);
            this.labelVel3.Name = "labelVel3";
            this.labelVel3.Size = new System.Drawing.Size(85, 16);
            // 
            // comboVel3CW
            // 
            this.comboVel3CW.Location = new System.Drawing.Point(100, 153);
            this.comboVel3CW.Name = "comboVel3CW";
            this.comboVel3CW.Size = new System.Drawing.Size(80, 20);
            // 
            // comboVel3CCW
            // 
            this.comboVel3CCW.Location = new System.Drawing.Point(190, 153);
            this.comboVel3CCW.Name = "comboVel3CCW";
            this.comboVel3CCW.Size = new System.Drawing.Size(80, 20);
            // 
            // labelVel4
            // 
            this.labelVel4.Location = new System.Drawing.Point(12, 182);
            this.labelVel4.Name = "labelVel4";
            this.labelVel4.Size = new System.Drawing.Size(85, 16);
            // 
            // comboVel4CW
            // 
            this.comboVel4CW.Location = new System.Drawing.Point(100, 179);
            this.comboVel4CW.Name = "comboVel4CW";
            this.comboVel4CW.Size = new System.Drawing.Size(80, 20);
            // 
            // comboVel4CCW
            // 
            this.comboVel4CCW.Location = new System.Drawing.Point(190, 179);
            this.comboVel4CCW.Name = "comboVel4CCW";
            this.comboVel4CCW.Size = new System.Drawing.Size(80, 20);
            // 
            // labelAcc
            // 
            this.labelAcc.Location = new System.Drawing.Point(12, 208);
            this.labelAcc.Name = "labelAcc";
            this.labelAcc.Size = new System.Drawing.Size(85, 16);
            // 
            // comboACC_CW
            // 
            this.comboACC_CW.Location = new System.Drawing.Point(100, 205);
            this.comboACC_CW.Name = "comboACC_CW";
            this.comboACC_CW.Size = new System.Drawing.Size(80, 20);
            // 
            // comboACC_CCW
            // 
            this.comboACC_CCW.Location = new System.Drawing.Point(190, 205);
            this.comboACC_CCW.Name = "comboACC_CCW";
            this.comboACC_CCW.Size = new System.Drawing.Size(80, 20);
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(12, 236);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(85, 16);
            // 
            // textTimer
            // 
            this.textTimer.Text = "0";
            this.textTimer.Location = new System.Drawing.Point(100, 233);
            this.textTimer.Name = "textTimer";
            this.textTimer.Size = new System.Drawing.Size(50, 20);
            this.textTimer.Leave += new System.EventHandler(this.textTimer_Leave);
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(152, 236);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(24, 16);
            // 
            // label14
            // 
            this.label14.Text = "0.0";
            this.label14.Location = new System.Drawing.Point(180, 236);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 16);
            // 
            // label12
            // 
            this.label12.Text = "～";
            this.label12.Location = new System.Drawing.Point(208, 236);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 16);
            // 
            // labelMaxTim
            // 
            this.labelMaxTim.Location = new System.Drawing.Point(224, 236);
            this.labelMaxTim.Name = "labelMaxTim";
            this.labelMaxTim.Size = new System.Drawing.Size(32, 16);
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(256, 236);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(24, 16);
            // 
            // Stroke_Setting
            // 
            this.Stroke_Setting.Controls.Add(this.Stroke);
            this.Stroke_Setting.Location = new System.Drawing.Point(12, 477);
            this.Stroke_Setting.Name = "Stroke_Setting";
            this.Stroke_Setting.Size = new System.Drawing.Size(280, 65);
            // 
            // Stroke
            // 
            this.Stroke.Text = "100";
            this.Stroke.Location = new System.Drawing.Point(10, 25);
            this.Stroke.Name = "Stroke";
            this.Stroke.Size = new System.Drawing.Size(80, 20);
            this.Stroke.Enter += new System.EventHandler(this.Stroke_Enter);
            this.Stroke.Leave += new System.EventHandler(this.Stroke_Leave);
            // 
            // Move_Mode
            // 
            this.Move_Mode.Controls.Add(this.Step_Switch);
            this.Move_Mode.Controls.Add(this.Renzoku_Switch);
            this.Move_Mode.Location = new System.Drawing.Point(12, 540);
            this.Move_Mode.Name = "Move_Mode";
            this.Move_Mode.Size = new System.Drawing.Size(280, 65);
            // 
            // Step_Switch
            // 
            this.Step_Switch.Checked = true;
            this.Step_Switch.Location = new System.Drawing.Point(10, 25);
            this.Step_Switch.Name = "Step_Switch";
            this.Step_Switch.Size = new System.Drawing.Size(120, 20);
            // 
            // Renzoku_Switch
            // 
            this.Renzoku_Switch.Location = new System.Drawing.Point(140, 25);
            this.Renzoku_Switch.Name = "Renzoku_Switch";
            this.Renzoku_Switch.Size = new System.Drawing.Size(120, 20);
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(12, 263);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(130, 50);
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(162, 263);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(130, 50);
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Visible = false;
            this.progressBar1.Location = new System.Drawing.Point(12, 332);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(280, 20);
            // 
            // Move_toTime_Adv
            // 
            this.Move_toTime_Adv.Controls.Add(this.labelAdvTim);
            this.Move_toTime_Adv.Controls.Add(this.advTimer);
            this.Move_toTime_Adv.Controls.Add(this.LongPush_Button_1);
            this.Move_toTime_Adv.Controls.Add(this.OnePush_Button_1);
            this.Move_toTime_Adv.Location = new System.Drawing.Point(300, 57);
            this.Move_toTime_Adv.Name = "Move_toTime_Adv";
            this.Move_toTime_Adv.Size = new System.Drawing.Size(300, 75);
            // 
            // labelAdvTim
            // 
            this.labelAdvTim.Location = new System.Drawing.Point(10, 22);
            this.labelAdvTim.Name = "labelAdvTim";
            this.labelAdvTim.Size = new System.Drawing.Size(80, 16);
            // 
            // advTimer
            // 
            this.advTimer.Text = "0";
            this.advTimer.Location = new System.Drawing.Point(95, 19);
            this.advTimer.Name = "advTimer";
            this.advTimer.Size = new System.Drawing.Size(60, 20);
            this.advTimer.Enter += new System.EventHandler(this.advTimer_Enter);
            this.advTimer.Leave += new System.EventHandler(this.advTimer_Leave);
            this.advTimer.TextChanged += new System.EventHandler(this.advTimer_TextChanged);
            this.advTimer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.advTimer_KeyPress);
            this.advTimer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.advTimer_KeyDown);
            // 
            // LongPush_Button_1
            // 
            this.LongPush_Button_1.Checked = true;
            this.LongPush_Button_1.Location = new System.Drawing.Point(10, 46);
            this.LongPush_Button_1.Name = "LongPush_Button_1";
            this.LongPush_Button_1.Size = new System.Drawing.Size(130, 20);
            // 
            // OnePush_Button_1
            // 
            this.OnePush_Button_1.Location = new System.Drawing.Point(150, 46);
            this.OnePush_Button_1.Name = "OnePush_Button_1";
            this.OnePush_Button_1.Size = new System.Drawing.Size(130, 20);
            // 
            // Move_toTime_Ret
            // 
            this.Move_toTime_Ret.Controls.Add(this.labelRetTim);
            this.Move_toTime_Ret.Controls.Add(this.RetTimer);
            this.Move_toTime_Ret.Controls.Add(this.LongPush_Button_2);
            this.Move_toTime_Ret.Controls.Add(this.OnePush_Button_2);
            this.Move_toTime_Ret.Location = new System.Drawing.Point(300, 140);
            this.Move_toTime_Ret.Name = "Move_toTime_Ret";
            this.Move_toTime_Ret.Size = new System.Drawing.Size(300, 75);
            // 
            // labelRetTim
            // 
            this.labelRetTim.Location = new System.Drawing.Point(10, 22);
            this.labelRetTim.Name = "labelRetTim";
            this.labelRetTim.Size = new System.Drawing.Size(80, 16);
            // 
            // RetTimer
            // 
            this.RetTimer.Text = "0";
            this.RetTimer.Location = new System.Drawing.Point(95, 19);
            this.RetTimer.Name = "RetTimer";
            this.RetTimer.Size = new System.Drawing.Size(60, 20);
            this.RetTimer.Enter += new System.EventHandler(this.RetTimer_Enter);
            this.RetTimer.Leave += new System.EventHandler(this.RetTimer_Leave);
            this.RetTimer.TextChanged += new System.EventHandler(this.RetTimer_TextChanged);
            this.RetTimer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RetTimer_KeyPress);
            this.RetTimer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RetTimer_KeyDown);
            // 
            // LongPush_Button_2
            // 
            this.LongPush_Button_2.Checked = true;
            this.LongPush_Button_2.Location = new System.Drawing.Point(10, 46);
            this.LongPush_Button_2.Name = "LongPush_Button_2";
            this.LongPush_Button_2.Size = new System.Drawing.Size(130, 20);
            // 
            // OnePush_Button_2
            // 
            this.OnePush_Button_2.Location = new System.Drawing.Point(150, 46);
            this.OnePush_Button_2.Name = "OnePush_Button_2";
            this.OnePush_Button_2.Size = new System.Drawing.Size(130, 20);
            // 
            // Pitch_operation
            // 
            this.Pitch_operation.Controls.Add(this.Advance_On_Check);
            this.Pitch_operation.Controls.Add(this.Advance_Stroke);
            this.Pitch_operation.Controls.Add(this.Retreat_On_Check);
            this.Pitch_operation.Controls.Add(this.Retreat_Stroke);
            this.Pitch_operation.Controls.Add(this.Pre_Pitch);
            this.Pitch_operation.Controls.Add(this.tw_Timer);
            this.Pitch_operation.Location = new System.Drawing.Point(300, 223);
            this.Pitch_operation.Name = "Pitch_operation";
            this.Pitch_operation.Size = new System.Drawing.Size(300, 110);
            // 
            // Advance_On_Check
            // 
            this.Advance_On_Check.Checked = true;
            this.Advance_On_Check.Location = new System.Drawing.Point(10, 22);
            this.Advance_On_Check.Name = "Advance_On_Check";
            this.Advance_On_Check.Size = new System.Drawing.Size(150, 20);
            this.Advance_On_Check.CheckedChanged += new System.EventHandler(this.Advance_On_Check_CheckedChanged);
            // 
            // Advance_Stroke
            // 
            this.Advance_Stroke.Text = "100";
            this.Advance_Stroke.Location = new System.Drawing.Point(165, 20);
            this.Advance_Stroke.Name = "Advance_Stroke";
            this.Advance_Stroke.Size = new System.Drawing.Size(60, 20);
            this.Advance_Stroke.Enter += new System.EventHandler(this.Advance_Stroke_Enter);
            this.Advance_Stroke.Leave += new System.EventHandler(this.Advance_Stroke_Leave);
            // 
            // Retreat_On_Check
            // 
            this.Retreat_On_Check.Checked = true;
            this.Retreat_On_Check.Location = new System.Drawing.Point(10, 50);
            this.Retreat_On_Check.Name = "Retreat_On_Check";
            this.Retreat_On_Check.Size = new System.Drawing.Size(150, 20);
            this.Retreat_On_Check.CheckedChanged += new System.EventHandler(this.Retreat_On_Check_CheckedChanged);
            // 
            // Retreat_Stroke
            // 
            this.Retreat_Stroke.Text = "100";
            this.Retreat_Stroke.Location = new System.Drawing.Point(165, 48);
            this.Retreat_Stroke.Name = "Retreat_Stroke";
            this.Retreat_Stroke.Size = new System.Drawing.Size(60, 20);
            this.Retreat_Stroke.Enter += new System.EventHandler(this.Retreat_Stroke_Enter);
            this.Retreat_Stroke.Leave += new System.EventHandler(this.Retreat_Stroke_Leave);
            // 
            // Pre_Pitch
            // 
            this.Pre_Pitch.Location = new System.Drawing.Point(10, 80);
            this.Pre_Pitch.Name = "Pre_Pitch";
            this.Pre_Pitch.Size = new System.Drawing.Size(130, 16);
            // 
            // tw_Timer
            // 
            this.tw_Timer.Location = new System.Drawing.Point(150, 80);
            this.tw_Timer.Name = "tw_Timer";
            this.tw_Timer.Size = new System.Drawing.Size(130, 16);
            // 
            // FrmMain
            // 
            this.AllowDrop = true;
            this.ClientSize = new System.Drawing.Size(612, 400);
            this.Controls.Add(this.Pitch_operation);
            this.Controls.Add(this.Move_toTime_Ret);
            this.Controls.Add(this.Move_toTime_Adv);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.Move_Mode);
            this.Controls.Add(this.Stroke_Setting);
            this.Controls.Add(this.label68);
            this.Controls.Add(this.labelMaxTim);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label78);
            this.Controls.Add(this.textTimer);
            this.Controls.Add(this.label69);
            this.Controls.Add(this.comboACC_CCW);
            this.Controls.Add(this.comboACC_CW);
            this.Controls.Add(this.labelAcc);
            this.Controls.Add(this.comboVel4CCW);
            this.Controls.Add(this.comboVel4CW);
            this.Controls.Add(this.labelVel4);
            this.Controls.Add(this.comboVel3CCW);
            this.Controls.Add(this.comboVel3CW);
            this.Controls.Add(this.labelVel3);
            this.Controls.Add(this.comboVel2CCW);
            this.Controls.Add(this.comboVel2CW);
            this.Controls.Add(this.labelVel2);
            this.Controls.Add(this.comboVel1CCW);
            this.Controls.Add(this.comboVel1CW);
            this.Controls.Add(this.labelVel1);
            this.Controls.Add(this.labelCCW);
            this.Controls.Add(this.labelCW);
            this.Controls.Add(this.combokisyuSpeed);
            this.Controls.Add(this.labelKisyu);
            this.Controls.Add(this.labelErr);
            this.Controls.Add(this.Advanced_setting);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FrmMain_DragEnter);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FrmMain_DragDrop);
            this.menuStrip1.ResumeLayout(false);
            this.Stroke_Setting.ResumeLayout(false);
            this.Move_Mode.ResumeLayout(false);
            this.Move_toTime_Adv.ResumeLayout(false);
            this.Move_toTime_Ret.ResumeLayout(false);
            this.Pitch_operation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.MenuStrip menuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem SaveAsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem OptionToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem VerInfoToolStripMenuItem;
        internal System.Windows.Forms.CheckBox Advanced_setting;
        internal System.Windows.Forms.Label labelErr;
        internal System.Windows.Forms.Label labelKisyu;
        internal System.Windows.Forms.ComboBox combokisyuSpeed;
        internal System.Windows.Forms.Label labelCW;
        internal System.Windows.Forms.Label labelCCW;
        internal System.Windows.Forms.Label labelVel1;
        internal System.Windows.Forms.ComboBox comboVel1CW;
        internal System.Windows.Forms.ComboBox comboVel1CCW;
        internal System.Windows.Forms.Label labelVel2;
        internal System.Windows.Forms.ComboBox comboVel2CW;
        internal System.Windows.Forms.ComboBox comboVel2CCW;
        internal System.Windows.Forms.Label labelVel3;
        internal System.Windows.Forms.ComboBox comboVel3CW;
        internal System.Windows.Forms.ComboBox comboVel3CCW;
        internal System.Windows.Forms.Label labelVel4;
        internal System.Windows.Forms.ComboBox comboVel4CW;
        internal System.Windows.Forms.ComboBox comboVel4CCW;
        internal System.Windows.Forms.Label labelAcc;
        internal System.Windows.Forms.ComboBox comboACC_CW;
        internal System.Windows.Forms.ComboBox comboACC_CCW;
        internal System.Windows.Forms.Label label69;
        internal System.Windows.Forms.TextBox textTimer;
        internal System.Windows.Forms.Label label78;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label labelMaxTim;
        internal System.Windows.Forms.Label label68;
        internal System.Windows.Forms.GroupBox Stroke_Setting;
        internal System.Windows.Forms.TextBox Stroke;
        internal System.Windows.Forms.GroupBox Move_Mode;
        internal System.Windows.Forms.RadioButton Step_Switch;
        internal System.Windows.Forms.RadioButton Renzoku_Switch;
        internal System.Windows.Forms.Button buttonRead;
        internal System.Windows.Forms.Button buttonWrite;
        internal System.Windows.Forms.ProgressBar progressBar1;
        internal System.Windows.Forms.GroupBox Move_toTime_Adv;
        internal System.Windows.Forms.Label labelAdvTim;
        internal System.Windows.Forms.TextBox advTimer;
        internal System.Windows.Forms.RadioButton LongPush_Button_1;
        internal System.Windows.Forms.RadioButton OnePush_Button_1;
        internal System.Windows.Forms.GroupBox Move_toTime_Ret;
        internal System.Windows.Forms.Label labelRetTim;
        internal System.Windows.Forms.TextBox RetTimer;
        internal System.Windows.Forms.RadioButton LongPush_Button_2;
        internal System.Windows.Forms.RadioButton OnePush_Button_2;
        internal System.Windows.Forms.GroupBox Pitch_operation;
        internal System.Windows.Forms.CheckBox Advance_On_Check;
        internal System.Windows.Forms.TextBox Advance_Stroke;
        internal System.Windows.Forms.CheckBox Retreat_On_Check;
        internal System.Windows.Forms.TextBox Retreat_Stroke;
        internal System.Windows.Forms.Label Pre_Pitch;
        internal System.Windows.Forms.Label tw_Timer;
    }

}
