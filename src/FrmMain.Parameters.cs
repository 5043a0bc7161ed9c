using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PowerUnitBeltType_PC_Software.Module;

namespace PowerUnitBeltType_PC_Software
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// ControlCheck runs first. WriteCT runs only when no error codes are collected; otherwise
        /// each code becomes one bullet in a single message.
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            // Paired with TusintyuYuko at the end. No path returns early, so only an exception
            // skips that call.
            TusintyuMuko();
            progressBar1.Visible = true;
            progressBar1.Value = 0;
            ArrayList aryErrList = new ArrayList();
            if (ControlCheck(aryErrList) == true)
            {

                progressBar1.Value += 2;

                if(WriteCT() == false) MessageBox.Show(Common.GetResourceStr(43) , Application.ProductName );

            }         
            else
            {
                string strMsg = "";
                
                strMsg += Common.GetResourceStr(44);
                strMsg += "\r\n";
                for (int iCount = 0; iCount < aryErrList.Count; iCount++)
                {
                    strMsg += "\r\n";

                    strMsg += "・";
                    // The bullet is appended before this check, so a null entry leaves a bare
                    // bullet, as does any code the switch does not list.
                    if (aryErrList[iCount] != null)
                    { 
                        // Entries must be boxed ints; any other boxed type throws
                        // InvalidCastException here.
                        switch ((int)aryErrList[iCount] )
                        {
                            case 1:
                                strMsg += Common.GetResourceStr(Common.PWR_019);
                                break;
                            case 2:
                                strMsg += Common.GetResourceStr(Common.PWR_020);
                                break;
                            case 3:
                                strMsg += Common.GetResourceStr(Common.PWR_076) + " " + Common.GetResourceStr(Common.PWR_021);
                                break;
                            case 4:
                                strMsg += Common.GetResourceStr(Common.PWR_081) + " " + Common.GetResourceStr(Common.PWR_202) + Common.GetResourceStr(Common.PWR_201);
                                break;
                            // Codes 8, 10 and 11 append the same four range lines, all starting at
                            // Stroke_MIN. The last two use Stroke_MAX_42L and Stroke_MAX_50L as
                            // their upper limits.
                            case 8:
                                strMsg += Common.GetResourceStr(Common.PWR_079);
                                strMsg += "\r\n " + Common.GetResourceStr(Common.PWR_209);
                                strMsg += "\r\n<" + Common.GetResourceStr(Common.PWR_205) + ">";
                                strMsg +=  "\r\n";
                                strMsg += "   " + Common.GetResourceStr(Common.PWR_208) + Common.Stroke_MIN.ToString()  + " ～ " + Common.Stroke_MAX.ToString();
                                strMsg += "\r\n";
                                strMsg += "   " + Common.GetResourceStr(Common.PWR_200) + Common.Stroke_MIN.ToString()  + " ～ " + Common.Stroke_MAX.ToString();
                                strMsg += "\r\n";
                                strMsg += "   " + Common.GetResourceStr(Common.PWR_199) + Common.Stroke_MIN.ToString()  + " ～ " + Common.Stroke_MAX_42L.ToString( );
                                strMsg += "\r\n";
                                strMsg += "   " + Common.GetResourceStr(Common.PWR_207) + Common.Stroke_MIN.ToString()  + " ～ " + Common.Stroke_MAX_50L.ToString( );

                                break;
                            case 6:
                                strMsg += Common.GetResourceStr(Common.PWR_081);
                                break;
                            case 5:
                                strMsg += Common.GetResourceStr(Common.PWR_082) + " " + Common.GetResourceStr(Common.PWR_202) + Common.GetResourceStr(Common.PWR_201);
                                break;
                            case 9:
                                strMsg += Common.GetResourceStr(Common.PWR_080);
                                break;
                            case 7:
                                strMsg += Common.GetResourceStr(Common.PWR_082);
                                break;
                            case 10:
                                strMsg += Common.GetResourceStr(Common.PWR_079);
                                strMsg += "\r\n " + Common.GetResourceStr(Common.PWR_209);
                                strMsg += "\r\n<" + Common.GetResourceStr(Common.PWR_205) + ">";
                                strMsg +=  "\r\n";
                                strMsg += "   " + Common.GetResourceStr(Common.PWR_208) + Common.Stroke_MIN.ToString()  + " ～ " + Common.Stroke_MAX.ToString();
                                strMsg += "\r\n";
                                strMsg += "   " + Common.GetResourceStr(Common.PWR_200) + Common.Stroke_MIN.ToString()  + " ～ " + Common.Stroke_MAX.ToString();
                                strMsg += "\r\n";
                                strMsg += "   " + Common.GetResourceStr(Common.PWR_199) + Common.Stroke_MIN.ToString()  + " ～ " + Common.Stroke_MAX_42L.ToString( );
                                strMsg += "\r\n";
                                strMsg += "   " + Common.GetResourceStr(Common.PWR_207) + Common.Stroke_MIN.ToString()  + " ～ " + Common.Stroke_MAX_50L.ToString( );
                                break;
                            case 11:
                                strMsg += Common.GetResourceStr(Common.PWR_080);
                                strMsg += "\r\n " + Common.GetResourceStr(Common.PWR_209);
                                strMsg += "\r\n<" + Common.GetResourceStr(Common.PWR_205) + ">";
                                strMsg +=  "\r\n";
                                strMsg += "   " + Common.GetResourceStr(Common.PWR_208) + Common.Stroke_MIN.ToString()  + " ～ " + Common.Stroke_MAX.ToString();
                                strMsg += "\r\n";
                                strMsg += "   " + Common.GetResourceStr(Common.PWR_200) + Common.Stroke_MIN.ToString()  + " ～ " + Common.Stroke_MAX.ToString();
                                strMsg += "\r\n";
                                strMsg += "   " + Common.GetResourceStr(Common.PWR_199) + Common.Stroke_MIN.ToString()  + " ～ " + Common.Stroke_MAX_42L.ToString( );
                                strMsg += "\r\n";
                                strMsg += "   " + Common.GetResourceStr(Common.PWR_207) + Common.Stroke_MIN.ToString()  + " ～ " + Common.Stroke_MAX_50L.ToString( );
                                break;
                            // Codes 12, 13 and 15 add only the PWR_206 caption, with no range.
                            case 12:
                                strMsg += Common.GetResourceStr(Common.PWR_079);
                                strMsg += ( "\r\n<" + Common.GetResourceStr(Common.PWR_206) + ">" );
                                break;
                            case 13:
                                strMsg += Common.GetResourceStr(Common.PWR_080);
                                strMsg += ( "\r\n<" + Common.GetResourceStr(Common.PWR_206) + ">" );
                                break;
                            case 14:
                                strMsg += Common.GetResourceStr(Common.PWR_093);
                                strMsg += ("\r\n " + Common.GetResourceStr(Common.PWR_209));
                                strMsg += ("\r\n<" + Common.GetResourceStr(Common.PWR_205) + ">" );
                                strMsg += "\r\n";
                                // Code 14 shows one range capped by Para_Stroke_Max instead of the
                                // four per-type limits.
                                strMsg += "   " + Common.Stroke_MIN.ToString() + " ～ " + Common.Para_Stroke_Max.ToString();
                                break;
                            case 15:
                                strMsg += Common.GetResourceStr(Common.PWR_093);
                                strMsg += ("\r\n<" + Common.GetResourceStr(Common.PWR_206) + ">");
                                break;
                        }
                        strMsg += "\r\n";
                    }
                }
                
                MessageBox.Show( strMsg,  Application.ProductName );
            }
 
            progressBar1.Visible = false;
            progressBar1.Value = 0;
            TusintyuYuko();
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            TusintyuMuko();
            progressBar1.Visible = true;
            progressBar1.Value = 0;

            progressBar1.Value += 2;

            // ReadParaData may already have shown its own error dialog; this message follows every
            // false return.
            if(ReadParaData() ==false) MessageBox.Show(Common.GetResourceStr(45),  Application.ProductName );

            progressBar1.Visible =false;
            progressBar1.Value = 0;
            TusintyuYuko();
        }

        /// <summary>
        /// Reads only the 0RD2 frame and returns its raw eight hex digits, not the scaled stroke.
        /// Passing the reply through ChangeRecTextData also refreshes Stroke.Text.
        /// </summary>
        public bool ReadStrokeOnly(out string strRecive )
        {
      		bool bRet = false;
            strRecive = "";
	    	
            // The lock only serialises access against other code that locks the same Common.g_Comm
            // object.
            lock (Common.g_Comm)
            {
                

                if (Common.g_Comm.IsOpen == false)
                {
                    MessageBox.Show(Common.GetResourceStr(Common.PWR_055), Application.ProductName);
                    return bRet;
                }

                string recData1 = "";
                string recData2 = "";

                // When VerCheck1 fails, this returns true with strRecive still empty, so callers
                // must check the string as well as the result.
                if (!VerCheck1(out recData1, out recData2))
                {
                    bRet = true;
                    return bRet;
                }

                string recData = "";
          
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;
          	    
                // Error -3 shows the device's error contents taken from the reply. Any other
                // failure shows a communication error and closes the port.
                if (Common.g_Comm.StartSend("0RD2\r\n", 38, out recData) == false)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        DispErrContents(recData);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                    
                }
                else if (ChangeRecTextData(recData) == true)
                {
                    // ChangeRecTextData has already parsed chars 28-35 of a 0RD2 reply, so the
                    // reply is at least 36 characters here.
                    if (recData.Substring( 0 , 4 ) == "0RD2")
                    {
                        // The value is returned unconverted, e.g. "00000FA0". Scale it as
                        // ChangeRecTextData does (x20/400) to get the displayed stroke.
                        strRecive = recData.Substring(28 , 8);
                        bRet = true;
                        
                    }
                }
                
	            return bRet;
            }
        }


        /// <summary>
        /// Reads the three parameter frames in order: 0RD0, 0RD1, 0RD2. The first failure stops the
        /// sequence, and controls filled from earlier frames keep their new values.
        /// </summary>
        public bool ReadParaData()
        {
          	bool bRet = false;
	    	
            lock (Common.g_Comm)
            {
                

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



                progressBar1.Value += 2;


                string recData = "";
          
                // Set once here; the same short timeout applies to all three requests.
                Common.g_Comm.Timeout = Common.D_COMM_TIME_OUT_SHORT;

                if (Common.g_Comm.StartSend("0RD0\r\n", 38, out recData) == false)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        DispErrContents(recData);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                    return false;
                    
                }
                else
                {
                    // Each completed frame adds 2 to the progress bar. With the 2 from
                    // buttonRead_Click and the 2 above, a full read ends at 10.
                    if (ChangeRecTextData(recData) == true) progressBar1.Value += 2; else return false;
                    bRet = true;
                }

                if (Common.g_Comm.StartSend("0RD1\r\n", 38, out recData) == false)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        DispErrContents(recData);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                    return false;
                    
                }
                else
                {
                    if (ChangeRecTextData(recData) == true) progressBar1.Value += 2; else return false;
                    bRet = true;
                }

                if (Common.g_Comm.StartSend("0RD2\r\n", 38, out recData) == false)
                {
                    if (Common.g_Comm.ErrNo == -3)
                    {
                        DispErrContents(recData);
                    }
                    else
                    {
                        DispCommErrMsg();
                        Common.g_Comm.PortClose();
                    }
                    return false;

                }
                else
                {
                    if (ChangeRecTextData(recData) == true)
                    {
                        progressBar1.Value += 2;
                        // This modal dialog is shown while Common.g_Comm is still locked, so other
                        // code locking the port waits until it is dismissed.
                        MessageBox.Show(Common.GetResourceStr(Common.PWR_046) , Application.ProductName);
                    }
                    else return false;
                    bRet = true;
                }

            }
	            
            // Reached only after all three frames have parsed. The VerCheck1 path returns true
            // earlier and so never clears the error contents.
            if(bRet== true) ClearErrContents();
	        
	        return bRet;
        }
        
        /// <summary>
        /// Parses one reply frame by its four-character prefix and writes the values into the
        /// controls. Returns true only for a known prefix whose fields all parsed. For 0RD0,
        /// ReadData_to_Control must also succeed.
        /// </summary>
        public bool ChangeRecTextData(string ReciveDataStrng)
        {
            string[] stReciveDataStrng = new string[23];

            bool bRet = false;

            try
            {

                Console.WriteLine(ReciveDataStrng.Substring(0, 4));

                if (ReciveDataStrng.Substring(0, 4) == "0RD0")
                {
                    Int32 iVal = 0 ;
                
                    // Chars 4-19 hold eight two-digit hex bytes. ReadFileParaData puts the CW
                    // speeds in even slots 2-8 and the CCW speeds in odd slots 3-9, so this frame
                    // sends the four CW values before the four CCW values.
                    stReciveDataStrng[2] =  Convert.ToInt16(ReciveDataStrng.Substring(4, 2), 16).ToString();

                    stReciveDataStrng[4] =  Convert.ToInt16(ReciveDataStrng.Substring(6, 2), 16).ToString();

                    stReciveDataStrng[6] =  Convert.ToInt16(ReciveDataStrng.Substring(8, 2), 16).ToString();

                    stReciveDataStrng[8] =  Convert.ToInt16(ReciveDataStrng.Substring(10, 2), 16).ToString();

                    stReciveDataStrng[3] = Convert.ToInt16(ReciveDataStrng.Substring(12, 2), 16).ToString();

                    stReciveDataStrng[5] = Convert.ToInt16(ReciveDataStrng.Substring(14, 2), 16).ToString();

                    stReciveDataStrng[7] =  Convert.ToInt16(ReciveDataStrng.Substring(16, 2), 16).ToString();

                    stReciveDataStrng[9] =  Convert.ToInt16(ReciveDataStrng.Substring(18, 2), 16).ToString();


                    iVal = Convert.ToInt16(ReciveDataStrng.Substring(20, 1), 16);

                    string[] keys = new string[comboACC_CW.Items.Count];

                    comboACC_CW.Items.CopyTo(keys, 0);

                    if (iVal <= comboACC_CW.Items.Count)
                    {
                        // The digit is a 1-based item number: "3" selects the third item. A digit
                        // above the item count gives "Error". A digit of 0 indexes -1 and throws,
                        // and the catch turns that into a false return.
                        stReciveDataStrng[10] = keys[iVal - 1];
                    }
                    else
                    {
                        stReciveDataStrng[10] = "Error";
                    }

                    int iValCCW = 0;
                    iValCCW = Convert.ToInt16(ReciveDataStrng.Substring(21, 1), 16);
                

                    keys = new string[comboACC_CW.Items.Count];

                    comboACC_CCW.Items.CopyTo(keys, 0);

                    if (iValCCW <= comboACC_CCW.Items.Count)
                    {
                        stReciveDataStrng[11] = keys[iValCCW-1];
                    }
                    else
                    {
                        stReciveDataStrng[11] = "Error";
                    }

                    int iKisyuSpeed = 0 ;

                    iKisyuSpeed = Convert.ToInt16( ReciveDataStrng.Substring(34 ,2) , 16 ) ;

                                    keys = new string[combokisyuSpeed.Items.Count];

                combokisyuSpeed.Items.CopyTo(keys, 0);

                // Unlike the ACC digits, this byte is a 0-based item index. Values at or above the
                // item count give "Error".
                if (iKisyuSpeed < combokisyuSpeed.Items.Count )
                {
                    stReciveDataStrng[0] = keys[iKisyuSpeed];
                }
                else
                {
                    stReciveDataStrng[0] = "Error";
                }


                // Four hex digits in tenths of a second: "0032" is 50, shown as "5.0".
                // Convert.ToInt16 reads 8000-FFFF as negative numbers.
                double dTim = Convert.ToInt16(ReciveDataStrng.Substring(24, 4), 16);
                stReciveDataStrng[12] = (dTim/10).ToString("F1");

                // A zero timer is shown as "0" rather than "0.0", the same text textTimer_Leave
                // writes for rejected input.
                if (stReciveDataStrng[12] == "0.0")
                {
                    stReciveDataStrng[12] = "0";
                
                }    
                    // Slot 1 and slots 13 onward stay null for this frame.
                    if(ReadData_to_Control(stReciveDataStrng) == true ) bRet = true;

                }
                else if (ReciveDataStrng.Substring(0, 4) == "0RD1")
                {
                    string[] stReciveDataStrng1 = new string[14];

                    // Two eight-digit hex counts, scaled by 20/400: 0x00000FA0 is 4000, shown as
                    // 200. A zero count clears the check box and leaves the stroke text as it was.
                    stReciveDataStrng1[1] = Convert.ToInt32(ReciveDataStrng.Substring(4, 8), 16).ToString();

                    stReciveDataStrng1[2] = Convert.ToInt32(ReciveDataStrng.Substring(12, 8), 16).ToString();

                    stReciveDataStrng1[3] = Convert.ToInt16(ReciveDataStrng.Substring(20, 4), 16).ToString();

                    stReciveDataStrng1[4] = Convert.ToInt16(ReciveDataStrng.Substring(24, 4), 16).ToString();

                    stReciveDataStrng1[5] = Convert.ToInt16(ReciveDataStrng.Substring(28,2), 16).ToString();

                    stReciveDataStrng1[6] = Convert.ToInt16(ReciveDataStrng.Substring(30, 2), 16).ToString();

                    stReciveDataStrng1[7] = Convert.ToInt16(ReciveDataStrng.Substring(32, 2), 16).ToString();

                    if((double.Parse(stReciveDataStrng1[1]) / 400 * 20).ToString() == "0")
                    {
                        Advance_On_Check.Checked = false ;
                    }
                    else
                    {
                        Advance_On_Check.Checked = true ;
                        Advance_Stroke.Text = (double.Parse(stReciveDataStrng1[1]) / 400 * 20).ToString() ;
                    }

                    if((double.Parse(stReciveDataStrng1[2]) / 400 * 20).ToString() == "0")
                    {
                        Retreat_On_Check.Checked = false ;
                    }
                    else
                    {
                        Retreat_On_Check.Checked = true ;
                        Retreat_Stroke.Text = (double.Parse(stReciveDataStrng1[2]) / 400 * 20).ToString() ;
                    }

                    // Timers are in tenths: 0x0019 is 25, shown as "2.5".
                    advTimer.Text = (double.Parse(stReciveDataStrng1[3])/10).ToString("F1") ;
                    
                    RetTimer.Text = (double.Parse(stReciveDataStrng1[4])/10).ToString("F1") ;

                    // The values have already been converted to decimal, so PadLeft turns "0" into
                    // "00". A value of 0 selects long push and 1 selects one push; any other value
                    // leaves both buttons as they were.
                    if (stReciveDataStrng1[5].PadLeft(2, '0') == "00")
                    {
                        LongPush_Button_1.Checked = true;
                    }
                    else if (stReciveDataStrng1[5].PadLeft(2, '0') == "01")
                    {
                        OnePush_Button_1.Checked = true;
                    }

                    if (stReciveDataStrng1[6].PadLeft(2, '0') == "00")
                    {
                        LongPush_Button_2.Checked = true;
                    }
                    else if (stReciveDataStrng1[6].PadLeft(2, '0') == "01")
                    {
                        OnePush_Button_2.Checked = true;
                    }
                    bRet = true;

                    // A value of 0 selects step mode and 1 continuous mode; other values change
                    // neither.
                    if (stReciveDataStrng1[7].PadLeft (2, '0') == "00")
                    {
	                    Step_Switch.Checked = true;
                    }
                    else if (stReciveDataStrng1[7].PadLeft (2, '0') == "01")
                    {
	                    Renzoku_Switch.Checked = true;
	                }

                }
                else if (ReciveDataStrng.Substring(0, 4) == "0RD2")
    	        {
                    string[] stReciveDataStrng2 = new string[14];

    	            // Eight hex digits at chars 28-35, using the same 20/400 scale as the 0RD1
    	            // strokes.
    	            stReciveDataStrng2[5] = Convert.ToInt32(ReciveDataStrng.Substring(28, 8), 16).ToString();

                    Stroke.Text = (double.Parse(stReciveDataStrng2[5]) / 400 * 20).ToString() ;

    		        bRet = true;
                }

                // Any other prefix returns false without touching the controls.
                return bRet;
            }
            catch (Exception eStr)
            {

                // A frame shorter than a field it reads, or a field that is not hex, ends here.
                // The "ToControl" suffix tells this message apart from the other exception
                // messages.
                MessageBox.Show(eStr.Message + "ToControl", Application.ProductName);
                return bRet;
            }
        }

        /// <summary>
        /// Normalises the timer text when focus leaves the box. Unparseable or out-of-range input
        /// becomes "0".
        /// </summary>
        private void textTimer_Leave(object sender, EventArgs e)
        {
            double d;
            if (!double.TryParse(textTimer.Text, out d))
            {
                textTimer.Text = "0";
                return;
            }
            else
            {
                // Decimal input is rounded to one place, so "3.14" becomes "3.1". The test looks
                // for a literal '.' character.
                if (textTimer.Text.IndexOf('.') >= 0)
                {

                    textTimer.Text = double.Parse(textTimer.Text).ToString("F1");
                    
                }
                else if (textTimer.Text.Length > 1)
                {
                    // Leading zeros are dropped from whole numbers: "05" becomes "5".
                    if (textTimer.Text.Substring(0, 1) == "0")
                    {
                        textTimer.Text = double.Parse(textTimer.Text).ToString("F0");
                    }
                }

                // d was parsed from the text before reformatting, so the range check sees the
                // unrounded value.
                if (d < Common.TIM_Min || d > Common.TIM_Max)
                {
                    textTimer.Text = "0";
                    return;
                }

            }
        }

        

        ////////////////////////////////////////////////////////////
        //Name		: OptionToolStripMenuItem_Click()
        //Start		: 2010.08.25
        //Update	: 2010.08.25
        //Error		: なし
        //Argument	: なし
        //Description:オプション画面を表示する
        ////////////////////////////////////////////////////////////
        private void OptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int nLanguageTmp;
            FrmOption frmOption = new FrmOption();
            // Language code 0 goes with the Japanese button and 1 with the English one. The notice
            // appears only when the choice differs from the current value.
            nLanguageTmp = Common.g_SystemInfo.nLanguage;
            if (frmOption.ShowDialog() != DialogResult.OK) return;

            if (frmOption.radioButtonJP.Checked == true)
            {
                if (nLanguageTmp != 0)
                {
                    // The change is made only in memory here; FrmMain_FormClosed writes it to the
                    // ini file.
                    Common.g_SystemInfo.nLanguage = 0;
                    MessageBox.Show(Common.GetResourceStr(Common.PWR_047) + "\r\n" + Common.GetResourceStr(Common.PWR_048), Application.ProductName);

                }
                else
                {
                    return;
                }

            }
            else if (frmOption.radioButtonEN.Checked == true)
            {
                if (nLanguageTmp != 1)
                {
                    Common.g_SystemInfo.nLanguage = 1;
                    MessageBox.Show(Common.GetResourceStr(Common.PWR_047) + "\r\n" + Common.GetResourceStr(Common.PWR_048), Application.ProductName);
                }
            }

        }

        ////////////////////////////////////////////////////////////
        //Name			: FrmMain_FormClosed()
        //Start			: 2010.08.26
        //Update		: 2010.09.14
        //Error			: なし
        //Argument		: なし
        //Description	: 親画面終了時
        ////////////////////////////////////////////////////////////
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_evConnectCancel.Set();
	        m_bMainExit = true;

            // Persists g_SystemInfo, including any language chosen in the option dialog.
            Common.g_SystemInfo.WriteIni();
        }

        ////////////////////////////////////////////////////////////
        //Name			: VerInfoToolStripMenuItem_Click()
        //Start			: 2010.08.26
        //Update		: 2010.08.26
        //Error			: なし
        //Argument		: なし
        //Description	: VERSION情報ボタンクリック時
        ////////////////////////////////////////////////////////////
        private void VerInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAbout frmAbout = new FrmAbout();
            frmAbout.ShowDialog();
        }

        ////////////////////////////////////////////////////////////
        //Name		: SaveParaData()
        //Start		: 2010.09.01
        //Update	: 2010.09.01
        //Error		: なし
        //Argument	: なし
        //Description:設定値をファイルへ保存
        ////////////////////////////////////////////////////////////
        public bool SaveParaData()
        {
            bool bRtn = false;

            string sFilePath = "";
            SaveFileDialog SFD = new SaveFileDialog();
            SFD.Title = Common.GetResourceStr(Common.PWR_036);
            SFD.Filter = Common.GetResourceStr(Common.PWR_034);
            SFD.FileName = "PBPrm1.pbt";

            SFD.InitialDirectory = "";
            SFD.DefaultExt = "pbt";

            if (SFD.ShowDialog() != DialogResult.OK)
            {
                return bRtn;
            }
            else
            {
                sFilePath = SFD.FileName;
            }


            StreamWriter sw = null;

            try
            {
                // The Shift_JIS encoding must match the one ReadFileParaData reads with. Any
                // existing file is overwritten.
                sw = new StreamWriter(sFilePath, false, Encoding.GetEncoding("shift_jis"));
                string sLine1 = "";
                string sLine2 = "";
                string sLine3 = "";
                string sLine4 = "";

                string sLine5 = "";
                string sLine6 = "";
                string sLine7 = "";
                string sLine8 = "";

                string sLine9 = "";
                string sLine10 = "";
                string sLine11 = "";
                string sLine12 = "";

                string sLine13 = "";
                string sLine14 = "";
                string sLine15 = "";
                string sLine16 = "";

                string sLine17 = "";
                string sLine18 = "";
                string sLine19 = "";
                string sLine20 = "";
                
                sLine1 = comboVel1CW.Text;
                sLine2 = comboVel1CCW.Text;
                sLine3 = comboVel2CW.Text;
                sLine4 = comboVel2CCW.Text;

                sLine5 = comboVel3CW.Text;
                sLine6 = comboVel3CCW.Text;
                sLine7 = comboVel4CW.Text;
                sLine8 = comboVel4CCW.Text;

                sLine9 = comboACC_CW.Text;
                sLine10 = comboACC_CCW.Text;
                sLine11 = textTimer.Text;
                sLine12 = "0";


                // A disabled stroke is written as "0" instead of the box text, the same value the
                // 0RD1 parse treats as off.
                if(Advance_On_Check.Checked == false)
                {
                    sLine13 =  "0";
                }
                else
                {
                    sLine13 = Advance_Stroke.Text ;
                }

                if(Retreat_On_Check.Checked == false)
                {
                    sLine14 = "0";
                }
                else
                {
                    sLine14 = Retreat_Stroke.Text;
                }

                // The file stores 1 for long push, the opposite of the 0RD1 frame, where 0 means
                // long push.
                if (LongPush_Button_1.Checked == true)
                {
                    sLine15 = "1";

                }
                else
                {
                    sLine15 = "0";
                }

                if (LongPush_Button_2.Checked == true)
                {
                    sLine16 = "1";

                }
                else
                {
                    sLine16 = "0";
                }


                sLine17 = advTimer.Text;
                sLine18 = RetTimer.Text;
                sLine19 = "0" ;
                sLine20 = Stroke.Text;

                
                // This layout must match ReadFileParaData line for line. That reader skips each
                // quoted section header and reads values by position, so the counts after the
                // headers are never checked: Mode8 declares 1, but eight lines follow.
                sw.Write("\"" + Common.D_KIND_NAME + "\",\"PRM\"\r\n");

                sw.Write("\"VEL\",8\r\n");
                sw.Write(sLine1 + "\r\n");
                sw.Write(sLine2 + "\r\n");
                sw.Write(sLine3 + "\r\n");
                sw.Write(sLine4 + "\r\n");

                sw.Write(sLine5 + "\r\n");
                sw.Write(sLine6 + "\r\n");
                sw.Write(sLine7 + "\r\n");
                sw.Write(sLine8 + "\r\n");

                sw.Write("\"ACC\",2\r\n");
                sw.Write(sLine9 + "\r\n");
                sw.Write(sLine10 + "\r\n");

                sw.Write("\"TIM\",1\r\n");
                sw.Write(sLine11 + "\r\n");

                sw.Write("\"Mode8\",1\r\n");
                sw.Write(sLine12 + "\r\n");
                sw.Write(sLine13 + "\r\n");
                sw.Write(sLine14 + "\r\n");
                sw.Write(sLine15 + "\r\n");
                sw.Write(sLine16 + "\r\n");
                sw.Write(sLine17 + "\r\n");
                sw.Write(sLine18 + "\r\n");
                sw.Write(sLine19 + "\r\n");

                sw.Write("\"Stroke\",1\r\n");
                sw.Write(sLine20 + "\r\n");

                bRtn = true;
                return bRtn;
            }
            catch (System.Exception eFile)
            {

                MessageBox.Show( eFile.Message + "SaveAsData", Application.ProductName);

                return bRtn;
            }
            finally
            {
                    // Closing in finally releases the file on success and on failure alike.
                    if (sw != null) sw.Close();
            }
        }

        ////////////////////////////////////////////////////////////
        //Name		: ReadFileParaData()
        //Start		: 2010.08.26
        //Update	: 2010.08.26
        //Error		: なし
        //Argument	: sFilePath ドロップされたファイル(空ならダイアログで選択)
        //Description:設定ファイルをソフトへ読み込み
        ////////////////////////////////////////////////////////////
        public bool ReadFileParaData(string sFilePath = "")
        {
            // An empty sFilePath opens the dialog. A path that does not exist returns false with
            // no message.
            bool bRtn = false;

            string[] cReadDataStrng;

            var ofd = new OpenFileDialog();  
            ofd.Title = Common.GetResourceStr(Common.PWR_035);
            ofd.Filter =  Common.GetResourceStr(Common.PWR_034);  
            ofd.InitialDirectory = "";
            ofd.DefaultExt = "pbt";

            if (sFilePath == "" && ofd.ShowDialog() != DialogResult.OK) return bRtn;

            if (sFilePath == "") sFilePath = ofd.FileName;

            if (System.IO.File.Exists (sFilePath) == false ) return bRtn;


            StreamReader sr = null;

            try
            {
                sr = new StreamReader(sFilePath, Encoding.GetEncoding("shift_jis"));
                if(sr.Peek () < 0)
                {
                    MessageBox.Show( Common.GetResourceStr( Common.PWR_049) + "\r\n" + Common.GetResourceStr(Common.PWR_050) , Application.ProductName);

                    sr.Close();
                    return bRtn;
                }
                // Quotes are stripped before splitting. A header with no comma throws at index 1
                // and ends in the catch with the same format message.
                cReadDataStrng = sr.ReadLine().Replace("\"","").Split( ',' );

                if (cReadDataStrng[0] != Common.D_KIND_NAME || cReadDataStrng[1] != "PRM")
                {
                    MessageBox.Show(Common.GetResourceStr(Common.PWR_049) + "\r\n" + Common.GetResourceStr(Common.PWR_050), Application.ProductName);

                    sr.Close();
                    return bRtn;
                }
                string[] str = new string[23];

                // Slots 0 and 1 are not stored in the file, so they get fixed values.
                str[0] = "L" ;
                str[1] = "300";

                // Section header lines are skipped without reading their counts; every value is
                // taken purely by its position.
                sr.ReadLine();
                str[2] = sr.ReadLine();
                str[3] = sr.ReadLine();
                str[4] = sr.ReadLine();
                str[5] = sr.ReadLine();            
                str[6] = sr.ReadLine();
                str[7] = sr.ReadLine();
                str[8] = sr.ReadLine();
                str[9] = sr.ReadLine();
 
                sr.ReadLine();
                str[10] = sr.ReadLine();
                str[11] = sr.ReadLine();

                sr.ReadLine();
                str[12] = sr.ReadLine();

                sr.ReadLine();
                // Slots 13-20 take the eight Mode8 lines in the order SaveParaData writes them:
                // placeholder, advance stroke, retreat stroke, two push flags, two timers,
                // placeholder.
                str[13] = sr.ReadLine();
                str[14] = sr.ReadLine();
                str[15] = sr.ReadLine();
                str[16] = sr.ReadLine();
                str[17] = sr.ReadLine();
                str[18] = sr.ReadLine();
                str[19] = sr.ReadLine();
                str[20] = sr.ReadLine();

                sr.ReadLine();
                str[21] = sr.ReadLine();

                // Slots 2-12 are not null-checked here. If the file ends early, reading Length
                // throws and the catch shows the same format message.
                for (int index = 0; index < 13; index++)
                {
                    if (str[index].Length == 0)
                    {
                        sr.Close();

                        MessageBox.Show ( Common.GetResourceStr( Common.PWR_049) + "\r\n" + Common.GetResourceStr(Common.PWR_050) , Application.ProductName);

                        return bRtn;
                    }
                }

                for (int index = 13; index <= 20; index++)
                {
                    if (str[index] == null || str[index].Length == 0)
                    {
                        sr.Close();
                        MessageBox.Show(Common.GetResourceStr(Common.PWR_049) + "\r\n" + Common.GetResourceStr(Common.PWR_050), Application.ProductName);
                        return bRtn;
                    }
                }

                if (str[21] == null || str[21].Length == 0)
                {
                    sr.Close();
                    MessageBox.Show (Common.GetResourceStr(Common.PWR_049) + "\r\n" + Common.GetResourceStr(Common.PWR_050),Application.ProductName );
                    return bRtn;
                }

                sr.Close();
            
                // The file is closed before the controls are filled. A false from
                // ReadData_to_Control returns false without a message.
                if (ReadData_to_Control(str) == true)
                {
                    bRtn = true;
                    MessageBox.Show( Common.GetResourceStr(Common.PWR_051) , Application.ProductName);
                }
            }
            catch
            {
                if (sr != null) sr.Close();
                MessageBox.Show(Common.GetResourceStr(Common.PWR_049) + "\r\n" + Common.GetResourceStr(Common.PWR_050), Application.ProductName);
                return bRtn;
            }

            return bRtn;
        }

        ////////////////////////////////////////////////////////////
        //Name		: SaveAsToolStripMenuItem_Click()
        //Start		: 2010.09.01
        //Update	: 2010.09.01
        //Error		: なし
        //Argument	: なし
        //Description:設定ファイルを保存する
        ////////////////////////////////////////////////////////////
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {

                ArrayList aryErrList = new ArrayList();
                // Saves only when ControlCheck passes. On failure only the general PWR_052 message
                // is shown, not the per-code list. The result of SaveParaData is ignored.
                if (ControlCheck(aryErrList) == true)
                  {       
                    SaveParaData();
                  }
                  else
                  {

                    MessageBox.Show( Common.GetResourceStr( Common.PWR_052) , Application.ProductName);
                  }
        }

    }
}
