/*
 * Holds the language and COM port settings and loads or saves them as key=value lines in an ini
 * file beside the executable. A missing file leaves the defaults in place.
 */
using System;
using System.IO;

namespace PowerUnitBeltType_PC_Software.Module
{
    ////////////////////////////////////////////////////////////
    //Name		: SystemInfo
    //Description:設定(iniファイル: 実行ファイルと同じフォルダ、key=value)
    ////////////////////////////////////////////////////////////
    public class SystemInfo
    {
        public int nLanguage = 0;           // 0:日本語 1:英語
        public string strComPort = "COM1";

        private string m_IniPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PowerUnitBeltType.ini");

        public void ReadIni()
        {
            if (File.Exists(m_IniPath) == false) return;

            foreach (string strLine in File.ReadAllLines(m_IniPath))
            {
                // The line is split only at the first '=', so a value may itself contain '='; keys
                // must match exactly with no trimming, and a later duplicate line overwrites an
                // earlier one.
                string[] strKeyVal = strLine.Split(new char[] { '=' }, 2);
                if (strKeyVal[0] == "Language" && strKeyVal.Length == 2)
                {
                    // A value that is not an integer sets nLanguage to 0, because TryParse assigns
                    // 0 on failure.
                    int.TryParse(strKeyVal[1], out nLanguage);
                }
                else if (strKeyVal[0] == "ComPort" && strKeyVal.Length == 2)
                {
                    strComPort = strKeyVal[1];
                }
            }
        }

        public void WriteIni()
        {
            // The file is rewritten in full with both keys.
            File.WriteAllText(m_IniPath, "Language=" + nLanguage + "\r\nComPort=" + strComPort + "\r\n");
        }
    }
}
