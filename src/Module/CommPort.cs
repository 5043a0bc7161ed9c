/*
 * Wraps one serial port for request and reply exchanges with the unit. PortOpen and PortClose
 * manage the connection, and StartSend writes a command and reads one reply, recording the outcome
 * in ErrNo for callers to inspect after a false return.
 */
using System;
using System.IO.Ports;

namespace PowerUnitBeltType_PC_Software.Module
{
    ////////////////////////////////////////////////////////////
    //Name		: CommPort
    //Description:ユニットとのシリアル通信
    //             ErrNo  0:正常 -1:応答タイムアウト -2:未接続・通信失敗 -3:ユニットエラー応答(0ER..)
    ////////////////////////////////////////////////////////////
    public class CommPort
    {
        private SerialPort m_Port = new SerialPort();

        /// <summary>
        /// The read timeout per character in ms; StartSend reads it on each call, so callers set it
        /// beforehand.
        /// </summary>
        public int Timeout = Common.D_COMM_TIME_OUT_SHORT;
        public int ErrNo = 0;

        public bool IsOpen
        {
            get { return m_Port.IsOpen; }
        }

        public bool PortOpen(string strName)
        {
            try
            {
                m_Port.PortName = strName;
                m_Port.Open();
                ErrNo = 0;
                return true;
            }
            catch (Exception)
            {
                ErrNo = -2;
                return false;
            }
        }

        public void PortClose()
        {
            try
            {
                // Exceptions from closing are swallowed, so callers can close after any failure
                // without handling errors.
                m_Port.Close();
            }
            catch (Exception)
            {
            }
        }

        ////////////////////////////////////////////////////////////
        //Name		: StartSend()
        //Argument	: strSend 送信文字列, nRecvLen 受信文字数, strRecv 受信文字列
        //Description:送信し、CR LFまたはnRecvLen文字まで受信する。コマンドのエコーで始まる応答のみtrue
        ////////////////////////////////////////////////////////////
        public bool StartSend(string strSend, int nRecvLen, out string strRecv)
        {
            strRecv = "";
            try
            {
                // Stale bytes from an earlier reply are dropped so they are not read as part of
                // this one.
                m_Port.DiscardInBuffer();
                m_Port.ReadTimeout = Timeout;
                m_Port.Write(strSend);
                // The loop stops at nRecvLen characters or at CR LF, whichever comes first; when
                // the unit is silent for longer than ReadTimeout, ReadChar throws
                // TimeoutException.
                while (strRecv.Length < nRecvLen && !strRecv.EndsWith("\r\n"))
                {
                    strRecv += (char)m_Port.ReadChar();
                }
            }
            catch (TimeoutException)
            {
                ErrNo = -1;
                return false;
            }
            catch (Exception)
            {
                ErrNo = -2;
                return false;
            }

            if (strRecv.StartsWith("0ER"))
            {
                ErrNo = -3;
                return false;
            }
            // A valid reply echoes the first four command characters, e.g. 0WR0 for 0WR0...; any
            // other reply is reported as -1.
            ErrNo = strRecv.StartsWith(strSend.Substring(0, 4)) ? 0 : -1;
            return ErrNo == 0;
        }
    }
}
