/*
 * Loads the ini settings first, so the language and port are known before FrmMain builds its
 * captions and starts connecting, then runs the main form's message loop.
 */
using System;
using System.Windows.Forms;
using PowerUnitBeltType_PC_Software.Module;

namespace PowerUnitBeltType_PC_Software
{
    static class Program
    {
        ////////////////////////////////////////////////////////////
        //Name		: Main()
        //Description:アプリケーションのメイン エントリ ポイント
        ////////////////////////////////////////////////////////////
        [STAThread]
        static void Main()
        {
            Common.g_SystemInfo.ReadIni();
            Application.Run(new FrmMain());
        }
    }
}
