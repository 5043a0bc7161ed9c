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
                    if (FileNameDrop[0].IndexOf("pbt") >= 0)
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
            int MAX = PowerUnitBeltType_PC_Software.Module.Common.Stroke_MAX;
            if (double.TryParse(Advance_Stroke.Text, out num))
            {
                if (Advance_Stroke.Text.IndexOf('.') >= 0)
                {
                    Advance_Stroke.Text = "100";
                }
                else if ((Advance_Stroke.Text.Length > 1) && (Advance_Stroke.Text.Substring(0, 1) == "0"))
                {
                    Advance_Stroke.Text = double.Parse(Advance_Stroke.Text).ToString("F" + 0);
                }
                if ((num < 1) || (num > MAX))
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
            int MAX = PowerUnitBeltType_PC_Software.Module.Common.Stroke_MAX;
            if (double.TryParse(Retreat_Stroke.Text, out num))
            {
                if (Retreat_Stroke.Text.IndexOf('.') >= 0)
                {
                    Retreat_Stroke.Text = "100";
                }
                else if ((Retreat_Stroke.Text.Length > 1) && (Retreat_Stroke.Text.Substring(0, 1) == "0"))
                {
                    Retreat_Stroke.Text = double.Parse(Retreat_Stroke.Text).ToString("F" + 0);
                }
                if ((num < 1) || (num > MAX))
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
                    RetTimer.Text = double.Parse(RetTimer.Text).ToString("F" + 1);
                }
                else if ((RetTimer.Text.Length > 1) && (RetTimer.Text.Substring(0, 1) == "0"))
                {
                    RetTimer.Text = double.Parse(RetTimer.Text).ToString("F" + 0);
                }
                if (num < PowerUnitBeltType_PC_Software.Module.Common.Para_TIM_Min || num > PowerUnitBeltType_PC_Software.Module.Common.Para_TIM_Max)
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
                    advTimer.Text = double.Parse(advTimer.Text).ToString("F" + 1);
                }
                else if ((advTimer.Text.Length > 1) && (advTimer.Text.Substring(0, 1) == "0"))
                {
                    advTimer.Text = double.Parse(advTimer.Text).ToString("F" + 0);
                }
                if (num < PowerUnitBeltType_PC_Software.Module.Common.Para_TIM_Min || num > PowerUnitBeltType_PC_Software.Module.Common.Para_TIM_Max)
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
                        advTimer.Text = double.Parse(advTimer.Text).ToString("F" + 1);
                        advTimer.SelectionStart = advTimer.Text.Length;
                    }
                    if (num < PowerUnitBeltType_PC_Software.Module.Common.Para_TIM_Min || num > PowerUnitBeltType_PC_Software.Module.Common.Para_TIM_Max)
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
                        RetTimer.Text = double.Parse(RetTimer.Text).ToString("F" + 1);
                        RetTimer.SelectionStart = RetTimer.Text.Length;
                    }
                    if (num < PowerUnitBeltType_PC_Software.Module.Common.Para_TIM_Min || num > PowerUnitBeltType_PC_Software.Module.Common.Para_TIM_Max)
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
            int MAX = PowerUnitBeltType_PC_Software.Module.Common.Stroke_MAX;

            if (double.TryParse(Stroke.Text, out num))
            {
                if (Stroke.Text.IndexOf('.') >= 0)
                {
                    Stroke.Text = mTemp;
                }
                else if ((Stroke.Text.Length > 1) && (Stroke.Text.Substring(0, 1) == "0"))
                {
                    Stroke.Text = double.Parse(Stroke.Text).ToString("F" + 0);
                }
                if ((num < 1) || (num > MAX))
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
                if (nMok == true)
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
                if (nMok == true)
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
    }

}
