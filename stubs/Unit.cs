// Stand-in for the belt-type power unit (a device): answers the unit's serial protocol on
// stdin/stdout (socat puts it behind a pseudo-terminal) and keeps its three parameter blocks.
// Arguments: [function bits, 2 hex, default 03] [alarm: every command is answered 0ER10]
using System;
using System.Linq;

class Unit
{
    static void Main(string[] args)
    {
        string strBits = args.Length > 0 ? args[0] : "03";
        bool bAlarm = args.Contains("alarm");
        string[] strBlock = {
            "0A141E28323C4650" + "12" + "00" + "000F" + "000000" + "01",    // 0RD0: 速度CW/CCW, 加速度, タイマー1.5, 機種速度L
            "000007D0" + "00000000" + "000A" + "0014" + "00" + "01" + "00" + "00",   // 0RD1: 前進100mm, 後退なし
            new string('0', 24) + "00000FA0" };                              // 0RD2: ストローク200mm
        string strLine;
        while ((strLine = Console.ReadLine()) != null)
        {
            strLine = strLine.Trim();
            string strCmd = strLine.Length >= 4 ? strLine.Substring(0, 4) : strLine;
            int nBlock = strCmd.Length == 4 ? "012".IndexOf(strCmd[3]) : -1;
            string strReply = "0ER01";                                       // 不明なコマンド
            if (bAlarm)
            {
                strReply = "0ER10";
            }
            else if (strLine == "0VR0")
            {
                strReply = "0VR00100" + strBits;
            }
            else if (nBlock >= 0 && strLine == "0RD" + nBlock)
            {
                strReply = strLine + strBlock[nBlock];
            }
            else if (nBlock >= 0 && strCmd == "0WR" + nBlock)
            {
                strReply = "0ER02";                                          // 不正なブロック
                if (strLine.Length == 36 && strLine.Substring(4).All(Uri.IsHexDigit))
                {
                    strBlock[nBlock] = strLine.Substring(4);
                    strReply = strCmd;
                }
            }
            Console.Write(strReply + "\r\n");
            Console.Out.Flush();
        }
    }
}
