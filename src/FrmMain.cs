/*
 * Main window for editing the unit's parameters and writing them over the serial link. On load it
 * localizes the captions, fills the combo boxes and starts a background thread that tries to open
 * the configured COM port about once a second while it is closed. WriteCT reads the unit's feature
 * bits with 0VR0, packs the on-screen values into three fixed-width hex commands 0WR0, 0WR1 and
 * 0WR2, and sends them in order, stopping at the first failure. ControlCheck collects numbered
 * input errors, ReadData_to_Control fills the controls from parsed values, and communication
 * failures reach the error label through DispCommErr.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using PowerUnitBeltType_PC_Software.Module;

namespace PowerUnitBeltType_PC_Software
{
    public partial class FrmMain : Form
    {
        private string mTemp = "";
        /// <summary>
        /// Both flags are set by VerCheck1 from the unit's feature bits each time a write starts.
        /// </summary>
        private bool bStrokeFlg = false;        // ユニットがストローク設定を持つ
        private bool bMoveModeFlg = false;      // ユニットがステップ/連続の動作モードを持つ
        /// <summary>
        /// ConnectThread checks this on each pass, so setting it true ends the loop after the
        /// current wait.
        /// </summary>
        private bool m_bMainExit = false;
        /// <summary>
        /// Signalling this event cuts ConnectThread's one-second wait short, so a pending exit flag
        /// is seen at once.
        /// </summary>
        private AutoResetEvent m_evConnectCancel = new AutoResetEvent(false);

        public FrmMain()
        {
            InitializeComponent();
        }

        // 速度コンボ(1CW, 1CCW, 2CW, 2CCW, ...)
        private ComboBox[] VelCombos
        {
            // Returns a new array on each access, in the order speed 1 to 4 with CW before CCW, so
            // index 2n is CW and 2n+1 is CCW for speed n+1.
            get { return new ComboBox[] { comboVel1CW, comboVel1CCW, comboVel2CW, comboVel2CCW, comboVel3CW, comboVel3CCW, comboVel4CW, comboVel4CCW }; }
        }

        ////////////////////////////////////////////////////////////
        //Name		: FrmMain_Load()
        //Description:画面の文字列・コンボの選択肢・詳細設定の配置を設定し、接続スレッドを開始
        ////////////////////////////////////////////////////////////
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Text = Common.GetResourceStr(300);
            FileToolStripMenuItem.Text = Common.GetResourceStr(301);
            OpenToolStripMenuItem.Text = Common.GetResourceStr(302);
            SaveAsToolStripMenuItem.Text = Common.GetResourceStr(303);
            OptionToolStripMenuItem.Text = Common.GetResourceStr(304);
            VerInfoToolStripMenuItem.Text = Common.GetResourceStr(305);
            buttonRead.Text = Common.GetResourceStr(306);
            buttonWrite.Text = Common.GetResourceStr(307);
            Advanced_setting.Text = Common.GetResourceStr(308);
            labelKisyu.Text = Common.GetResourceStr(309);
            labelAcc.Text = Common.GetResourceStr(311);
            label69.Text = labelAdvTim.Text = labelRetTim.Text = Common.GetResourceStr(Common.PWR_076);
            label78.Text = label68.Text = Common.GetResourceStr(312);
            labelMaxTim.Text = Common.TIM_Max.ToString("F1");
            Move_toTime_Adv.Text = Common.GetResourceStr(313);
            Move_toTime_Ret.Text = Common.GetResourceStr(314);
            LongPush_Button_1.Text = LongPush_Button_2.Text = Common.GetResourceStr(315);
            OnePush_Button_1.Text = OnePush_Button_2.Text = Common.GetResourceStr(316);
            Pitch_operation.Text = Common.GetResourceStr(317);
            Advance_On_Check.Text = Common.GetResourceStr(318);
            Retreat_On_Check.Text = Common.GetResourceStr(319);
            Stroke_Setting.Text = Common.GetResourceStr(320);
            Move_Mode.Text = Common.GetResourceStr(321);
            Step_Switch.Text = Common.GetResourceStr(322);
            Renzoku_Switch.Text = Common.GetResourceStr(323);

            Label[] labelVel = { labelVel1, labelVel2, labelVel3, labelVel4 };
            for (int index = 0; index < 4; index++)
            {
                labelVel[index].Text = Common.GetResourceStr(310) + (index + 1);
            }
            foreach (ComboBox cmb in VelCombos)
            {
                // Each speed combo offers 10, 20, ... 100 as text; WriteCT sends the chosen number
                // as one hex byte.
                for (int nVel = 10; nVel <= 100; nVel += 10) cmb.Items.Add(nVel.ToString());
            }
            foreach (ComboBox cmb in new ComboBox[] { comboACC_CW, comboACC_CCW })
            {
                // WriteCT sends the list position plus one, so 0.1 is sent as 1 and 0.5 as 5.
                cmb.Items.AddRange(new object[] { "0.1", "0.2", "0.3", "0.4", "0.5" });
            }
            // WriteCT sends the list index, so H is 00, L is 01 and LESS is 02.
            combokisyuSpeed.Items.AddRange(new object[] { "H", "L", "LESS" });
            // Only controls placed directly on the form are visited; combo boxes nested inside
            // containers are not reached by this loop.
            foreach (Control ctl in this.Controls)
            {
                if (ctl is ComboBox) ((ComboBox)ctl).SelectedIndex = 0;
            }

            // Invoked directly once, while both feature flags are still false.
            checkBox1_CheckedChanged(this, EventArgs.Empty);

            // A background thread does not keep the process alive after the main form closes.
            Thread thConnect = new Thread(ConnectThread);
            thConnect.IsBackground = true;
            thConnect.Start();
        }

        ////////////////////////////////////////////////////////////
        //Name		: ConnectThread()
        //Description:接続スレッド。ポートが閉じていればiniのポートを開く
        ////////////////////////////////////////////////////////////
        private void ConnectThread()
        {
            // While the port is closed, each pass tries the ini port again; after DispCommErr
            // closes the port on a link error, this loop reopens it.
            while (!m_bMainExit)
            {
                // Locking g_Comm keeps an open attempt from overlapping an exchange that WriteCT
                // runs under the same lock.
                lock (Common.g_Comm)
                {
                    if (Common.g_Comm.IsOpen == false) Common.g_Comm.PortOpen(Common.g_SystemInfo.strComPort);
                }
                m_evConnectCancel.WaitOne(1000);
            }
        }

        ////////////////////////////////////////////////////////////
        //Name		: TusintyuMuko() / TusintyuYuko()
        //Description:通信中はボタンとメニューを無効にする / 有効に戻す
        ////////////////////////////////////////////////////////////
        private void TusintyuMuko()
        {
            // Reading, writing and the menu are disabled together; TusintyuYuko re-enables exactly
            // these three.
            buttonRead.Enabled = buttonWrite.Enabled = menuStrip1.Enabled = false;
        }

        private void TusintyuYuko()
        {
            buttonRead.Enabled = buttonWrite.Enabled = menuStrip1.Enabled = true;
        }

        ////////////////////////////////////////////////////////////
        //Name		: VerCheck1()
        //Argument	: strVer バージョン, strBits 機能ビット
        //Description:0VR0でユニットの機能を確認し、詳細設定の配置を更新する
        ////////////////////////////////////////////////////////////
        private bool VerCheck1(out string strVer, out string strBits)
        {
            strVer = "";
            strBits = "";
            string recData = "";

            Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
            // The expected 12 characters are the 0VR0 echo, four version characters, two hex
            // feature digits and CR LF.
            if (Common.g_Comm.StartSend("0VR0\r\n", 12, out recData) == false)
            {
                DispCommErr(recData);
                return false;
            }
            strVer = recData.Substring(4, 4);
            strBits = recData.Substring(8, 2);
            // The feature digits are hex: 03 sets bits 0 and 1, so both flags become true, while
            // 01 enables only the stroke setting.
            int nBits = Convert.ToInt32(strBits, 16);
            bStrokeFlg = (nBits & 1) != 0;
            bMoveModeFlg = (nBits & 2) != 0;
            checkBox1_CheckedChanged(this, EventArgs.Empty);
            return true;
        }

        // 通信失敗時: ユニットのエラーか通信エラーを表示(通信エラーはポートを閉じる)
        private void DispCommErr(string strRecv)
        {
            // -3 means the unit answered with an 0ER code; any other failure is a link problem, so
            // the port is closed and left for ConnectThread to reopen.
            if (Common.g_Comm.ErrNo == -3)
            {
                DispErrContents(strRecv);
            }
            else
            {
                DispCommErrMsg();
                Common.g_Comm.PortClose();
            }
        }

        ////////////////////////////////////////////////////////////
        //Name		: DispErrContents() / DispCommErrMsg() / ClearErrContents()
        //Description:エラー表示欄にユニットのエラーコード / 通信エラーを表示、消去
        ////////////////////////////////////////////////////////////
        public void DispErrContents(string strRecv)
        {
            // Trim removes CR LF and Substring(3) drops the 0ER prefix, so a reply of 0ER10 shows
            // the code 10 after the localized message.
            labelErr.Text = Common.GetResourceStr(Common.PWR_056) + strRecv.Trim().Substring(3);
        }

        public void DispCommErrMsg()
        {
            labelErr.Text = Common.GetResourceStr(Common.PWR_054);
        }

        public void ClearErrContents()
        {
            labelErr.Text = "";
        }

        ////////////////////////////////////////////////////////////
        //Name		: ReadData_to_Control()
        //Argument	: str 0:機種速度 2-9:速度CW/CCW 10,11:加速度 12:タイマー 14,15:前進/後退ストローク
        //            16,17:ボタン1/2("1"=長押し) 18,19:前進/後退タイマー 21:ストローク(nullは対象外)
        //Description:設定値を画面に表示する。表示できない値があればfalse
        ////////////////////////////////////////////////////////////
        public bool ReadData_to_Control(string[] str)
        {
            // Slot 1 stays null and is skipped by the loop; slots 2 to 9 take the speed combos in
            // VelCombos order, and 10 and 11 take the accelerations.
            ComboBox[] cmbList = new ComboBox[12];
            cmbList[0] = combokisyuSpeed;
            VelCombos.CopyTo(cmbList, 2);
            cmbList[10] = comboACC_CW;
            cmbList[11] = comboACC_CCW;

            for (int index = 0; index < 12; index++)
            {
                if (cmbList[index] == null || str[index] == null) continue;
                // A value not in a combo's list makes the whole call return false, but controls
                // already filled earlier in the loop keep their new values.
                if (cmbList[index].Items.IndexOf(str[index]) < 0) return false;
                cmbList[index].Text = str[index];
            }

            if (str[12] != null) textTimer.Text = str[12];
            if (str[14] != null)
            {
                // A stroke of "0" means the pitch is off: the box is unchecked and the stroke text
                // box keeps its old content.
                Advance_On_Check.Checked = (str[14] != "0");
                if (str[14] != "0") Advance_Stroke.Text = str[14];
            }
            if (str[15] != null)
            {
                Retreat_On_Check.Checked = (str[15] != "0");
                if (str[15] != "0") Retreat_Stroke.Text = str[15];
            }
            if (str[16] != null)
            {
                // Any value other than "1" selects the one-push button.
                if (str[16] == "1") LongPush_Button_1.Checked = true; else OnePush_Button_1.Checked = true;
            }
            if (str[17] != null)
            {
                if (str[17] == "1") LongPush_Button_2.Checked = true; else OnePush_Button_2.Checked = true;
            }
            if (str[18] != null) advTimer.Text = str[18];
            if (str[19] != null) RetTimer.Text = str[19];
            if (str[21] != null) Stroke.Text = str[21];
            return true;
        }

        ////////////////////////////////////////////////////////////
        //Name		: WriteCT()
        //Description:画面の設定値をユニットへ書き込む(0WR0/0WR1/0WR2)
        ////////////////////////////////////////////////////////////
        public bool WriteCT()
        {
            bool bRet = false;

            lock (Common.g_Comm)
            {
                // Without an open port the user gets a message and nothing is sent.
                if (Common.g_Comm.IsOpen == false)
                {
                    MessageBox.Show(Common.GetResourceStr(Common.PWR_055), Application.ProductName);
                    return bRet;
                }

                string recData1 = "";
                string recData2 = "";

                if (!VerCheck1(out recData1, out recData2))
                {
                    bRet = true;
                    return bRet;
                }

                // The bar advances by 2 after the version check and after each of the three
                // writes, 8 in all when every step succeeds.
                progressBar1.Value += 2;

                string strWR0 = "0WR0";
                // Speeds are sent CW first, then CCW: indexes 0..3 map to VelCombos 0, 2, 4, 6 and
                // 4..7 map to 1, 3, 5, 7, each as two hex digits, so 50 becomes 32.
                for (int index = 0; index < 8; index++)
                {
                    strWR0 += int.Parse(VelCombos[(index % 4) * 2 + index / 4].Text).ToString("X2");
                }
                // Next come one hex digit per acceleration, 00, the timer in tenths as 4 hex
                // digits (1.5 becomes 000F), six zeros and the model speed index as 2 digits; with
                // the 16 speed digits the body is 32 characters.
                strWR0 += (comboACC_CW.Items.IndexOf(comboACC_CW.Text) + 1).ToString("X")
                        + (comboACC_CCW.Items.IndexOf(comboACC_CCW.Text) + 1).ToString("X") + "00"
                        + ToHex(textTimer.Text, 10, 4) + "000000"
                        + combokisyuSpeed.Items.IndexOf(combokisyuSpeed.Text).ToString("X2");

                // Each stroke is sent times 20 in 8 hex digits (100 becomes 000007D0), or as zeros
                // when unchecked. Both timers follow in tenths, then a byte for each button (long
                // push 00, one push 01), the move mode byte (continuous 01, step 00) and a zero
                // byte, 32 characters in all.
                string strWR1 = "0WR1"
                        + (Advance_On_Check.Checked ? ToHex(Advance_Stroke.Text, 20, 8) : "00000000")
                        + (Retreat_On_Check.Checked ? ToHex(Retreat_Stroke.Text, 20, 8) : "00000000")
                        + ToHex(advTimer.Text, 10, 4) + ToHex(RetTimer.Text, 10, 4)
                        + (LongPush_Button_1.Checked ? "00" : "01")
                        + (LongPush_Button_2.Checked ? "00" : "01")
                        + (Renzoku_Switch.Checked ? "01" : "00") + "00";

                // Block 2 carries only the overall stroke, times 20, in its last 8 hex digits
                // after 24 zeros.
                string strWR2 = "0WR2" + "".PadLeft(24, '0') + ToHex(Stroke.Text, 20, 8);

                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
                // A failed send returns at once, and the blocks sent before it have already
                // reached the unit.
                foreach (string strSend in new string[] { strWR0, strWR1, strWR2 })
                {
                    string recData = "";
                    // Each reply must be the 4-character command echo plus CR LF, 6 characters.
                    if (Common.g_Comm.StartSend(strSend + "\r\n", 6, out recData) == false)
                    {
                        DispCommErr(recData);
                        return bRet;
                    }
                    progressBar1.Value += 2;
                }
                bRet = true;
            }

            // Runs only after all three writes succeed; it clears any earlier error text and
            // confirms completion.
            ClearErrContents();
            MessageBox.Show(Common.GetResourceStr(Common.PWR_053), Application.ProductName);
            return bRet;
        }

        // 設定値 x dMul を nLen桁の16進数に
        private string ToHex(string strVal, double dMul, int nLen)
        {
            // The value is scaled, rounded and written as uppercase hex padded to nLen digits:
            // 12.34 with dMul 10 gives 123, written 007B. Midpoints round to even, so 0.25 times
            // 10 gives 2. double.Parse throws on non-numeric text.
            return ((int)Math.Round(double.Parse(strVal) * dMul)).ToString("X" + nLen);
        }

        ////////////////////////////////////////////////////////////
        //Name		: ControlCheck()
        //Argument	: aryErrList 入力エラーの番号(buttonWrite_Clickの一覧)
        //Description:画面の設定値を確認する。エラーがなければtrue
        ////////////////////////////////////////////////////////////
        public bool ControlCheck(ArrayList aryErrList)
        {
            double dVal = 0;

            // At most one code 1 is added, however many speed combos are invalid.
            foreach (ComboBox cmb in VelCombos)
            {
                if (cmb.Items.IndexOf(cmb.Text) < 0)
                {
                    aryErrList.Add(1);
                    break;
                }
            }
            if (comboACC_CW.Items.IndexOf(comboACC_CW.Text) < 0 || comboACC_CCW.Items.IndexOf(comboACC_CCW.Text) < 0) aryErrList.Add(2);
            if (!double.TryParse(textTimer.Text, out dVal) || dVal < Common.TIM_Min || dVal > Common.TIM_Max) aryErrList.Add(3);

            CheckTimer(advTimer, 4, 6, aryErrList);
            CheckTimer(RetTimer, 5, 7, aryErrList);

            double dStroke = 0;
            // An empty stroke adds 15, and a non-number or out-of-range value adds 14. When the
            // text is empty or not a number, dStroke stays 0 and the pitch checks skip their
            // comparison with it.
            if (Stroke.Text.Length == 0)
            {
                aryErrList.Add(15);
            }
            else if (!double.TryParse(Stroke.Text, out dStroke) || dStroke < Common.Stroke_MIN || dStroke > Common.Para_Stroke_Max)
            {
                aryErrList.Add(14);
            }
            // Advance uses codes 8, 10 and 12, retreat uses 9, 11 and 13.
            CheckPitch(Advance_On_Check, Advance_Stroke, dStroke, 8, aryErrList);
            CheckPitch(Retreat_On_Check, Retreat_Stroke, dStroke, 9, aryErrList);

            // Entries already in the list passed in also make this false.
            return aryErrList.Count == 0;
        }

        // 前進/後退タイマー nRangeErr:範囲外 nNumErr:数値でない
        private void CheckTimer(TextBox txtTimer, int nRangeErr, int nNumErr, ArrayList aryErrList)
        {
            double dVal = 0;
            if (!double.TryParse(txtTimer.Text, out dVal))
            {
                aryErrList.Add(nNumErr);
            }
            else if (dVal < Common.Para_TIM_Min || dVal > Common.Para_TIM_Max)
            {
                aryErrList.Add(nRangeErr);
            }
        }

        // 前進/後退ストローク nErr:ストロークより長い nErr+2:範囲外 nErr+4:未入力
        private void CheckPitch(CheckBox chkOn, TextBox txtPitch, double dStroke, int nErr, ArrayList aryErrList)
        {
            double dVal = 0;
            // An unchecked pitch is not validated at all.
            if (chkOn.Checked == false) return;

            if (txtPitch.Text.Length == 0)
            {
                aryErrList.Add(nErr + 4);
            }
            else if (!double.TryParse(txtPitch.Text, out dVal) || dVal < Common.Stroke_MIN || dVal > Common.Stroke_MAX)
            {
                aryErrList.Add(nErr + 2);
            }
            else if (dStroke > 0 && dVal > dStroke)
            {
                // This comparison runs only when a positive stroke was parsed.
                aryErrList.Add(nErr);
            }
        }

        ////////////////////////////////////////////////////////////
        //Name		: CheckInputDoubleText()
        //Argument	: cKey 入力文字, txtBox 入力先, nMin-nMax 受け付ける文字コード, nMaxLen 最大文字数
        //Description:小数入力欄が受け付けるキーならtrue(範囲内の文字、小数点1つ、BackSpace)
        ////////////////////////////////////////////////////////////
        public bool CheckInputDoubleText(char cKey, TextBox txtBox, int nMin, int nMax, int nMaxLen)
        {
            // Backspace is always accepted, even at the length limit.
            if (cKey == '\b') return true;
            // Typing replaces the selected text, so the selection does not count toward nMaxLen: a
            // 5-character box with nMaxLen 5 and 2 characters selected still accepts a key.
            if (txtBox.Text.Length - txtBox.SelectionLength >= nMaxLen) return false;
            // A decimal point is accepted only if the text has none yet, whatever nMin and nMax
            // are.
            if (cKey == '.') return txtBox.Text.IndexOf('.') < 0;
            // Other keys must fall in the given code range, e.g. 48..57 for the digits 0 to 9.
            return (cKey >= nMin && cKey <= nMax);
        }

        ////////////////////////////////////////////////////////////
        //Name		: OpenToolStripMenuItem_Click()
        //Description:設定ファイルを開く
        ////////////////////////////////////////////////////////////
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReadFileParaData();
        }

        ////////////////////////////////////////////////////////////
        //Name		: FrmMain_DragEnter() / FrmMain_DragDrop()
        //Description:設定ファイル(.pbt)のドロップを受け付け、読み込む
        ////////////////////////////////////////////////////////////
        private void FrmMain_DragEnter(object sender, DragEventArgs e)
        {
            // The Copy effect is shown only for drops that CheckDragData classifies as a parameter
            // file.
            e.Effect = (CheckDragData(e) == Common.DropFileType.Parameter) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void FrmMain_DragDrop(object sender, DragEventArgs e)
        {
            if (CheckDragData(e) == Common.DropFileType.Parameter)
            {
                // When several files are dropped, only the first one is read.
                ReadFileParaData(((string[])e.Data.GetData(DataFormats.FileDrop))[0]);
            }
        }
    }
}
