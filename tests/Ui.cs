using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PowerUnitBeltType_PC_Software;
using PowerUnitBeltType_PC_Software.Module;

// The tests' helper: the stand-in unit (stubs/Unit.cs) behind a pseudo-terminal, the main form
// on it, and the answers to the message boxes and dialogs that the form opens.
public class Ui : IDisposable
{
    public readonly string Link = Path.Combine(Path.GetTempPath(), "pbt-" + Guid.NewGuid().ToString("N"));
    public FrmMain Form;
    private Process m_Unit;

    public Ui(string strUnitArgs = "03")
    {
        StartUnit(strUnitArgs);
        Common.g_SystemInfo.strComPort = Link;
        Form = new FrmMain();
        Form.Show();
        Wait(() => Common.g_Comm.IsOpen);
    }

    public void StartUnit(string strUnitArgs = "03")
    {
        string strExe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../out/unit.exe"));
        m_Unit = Process.Start(new ProcessStartInfo("socat", "PTY,link=" + Link + ",raw,echo=0 \"EXEC:mono " + strExe + " " + strUnitArgs + "\"") { UseShellExecute = false });
        Wait(() => File.Exists(Link));
    }

    public void StopUnit()
    {
        if (!m_Unit.HasExited) m_Unit.Kill();
        m_Unit.WaitForExit();
    }

    public void Dispose()
    {
        Form.Close();
        Form.Dispose();
        Common.g_Comm.PortClose();
        StopUnit();
    }

    public static void Wait(Func<bool> fnDone)
    {
        for (int i = 0; i < 100 && !fnDone(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }
    }

    // Runs fnAct; each modal form it opens is answered: a message box is read and closed, any other goes to fnAnswer.
    // Returns the message boxes' texts.
    public static List<string> Modal(Action fnAct, Action<Form> fnAnswer = null)
    {
        List<string> lstText = new List<string>();
        HashSet<Form> setSeen = new HashSet<Form>();
        System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 100 };
        tmr.Tick += delegate
        {
            foreach (Form frm in Application.OpenForms.Cast<Form>().Where(f => f.Modal && setSeen.Add(f)).ToArray())
            {
                if (frm.GetType().Name != "MessageBoxForm")
                {
                    fnAnswer(frm);
                    continue;
                }
                lstText.Add((string)Field(frm, "msgbox_text"));
                frm.DialogResult = DialogResult.OK;
            }
        };
        tmr.Start();
        fnAct();
        tmr.Dispose();
        return lstText;
    }

    // Answer for a file dialog: types the file name and presses Open / Save.
    public static Action<Form> FileName(string strPath)
    {
        return frm =>
        {
            object dlg = Field(frm, "owner");
            ((ComboBox)Field(dlg, "fileNameComboBox")).Text = strPath;
            ((Button)Field(dlg, "openSaveButton")).PerformClick();
        };
    }

    public static object Field(object obj, string strName)
    {
        for (Type t = obj.GetType(); ; t = t.BaseType)
        {
            FieldInfo fi = t.GetField(strName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (fi != null) return fi.GetValue(obj);
        }
    }
}
