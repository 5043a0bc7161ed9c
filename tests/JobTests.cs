/*
 * Drives the user jobs of FrmMain end to end against the unit program that Ui starts behind a
 * pseudo-terminal. Buttons and menu items are pressed through PerformClick, and Ui.Modal collects
 * the message boxes each job opens. Screen flattens the settings controls into one string, so a
 * whole screen can be compared at once. It is compared either with UnitScreen, the result of a
 * Read from the default unit, or with a snapshot taken before a write or save. The language test
 * changes the shared Common.g_SystemInfo and writes it back in a finally block.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PowerUnitBeltType_PC_Software;
using PowerUnitBeltType_PC_Software.Module;
using Xunit;

// The program's jobs, each through the main form, with the stand-in unit behind it.
public class JobTests
{
    /// <summary>
    /// Joins eighteen values with spaces in a fixed order: the Text of the boxes and the Checked
    /// flags, which print as True or False. UnitScreen's fields line up with this order one to one.
    /// </summary>
    static string Screen(FrmMain f)
    {
        return string.Join(" ", f.combokisyuSpeed.Text, f.comboVel1CW.Text, f.comboVel1CCW.Text, f.comboVel4CW.Text, f.comboVel4CCW.Text,
            f.comboACC_CW.Text, f.comboACC_CCW.Text, f.textTimer.Text, f.Advance_On_Check.Checked, f.Advance_Stroke.Text,
            f.Retreat_On_Check.Checked, f.Retreat_Stroke.Text, f.advTimer.Text, f.RetTimer.Text,
            f.LongPush_Button_1.Checked, f.LongPush_Button_2.Checked, f.Renzoku_Switch.Checked, f.Stroke.Text);
    }

    /// <summary>
    /// Ending a test on this value shows that the unit's settings came back, not the boxes as they
    /// were last edited.
    /// </summary>
    const string UnitScreen = "L 10 50 40 80 0.1 0.2 1.5 True 100 False 100 1.0 2.0 True False False 200";

    [Fact]
    public void ReadFillsTheScreenFromTheUnit()
    {
        using (Ui ui = new Ui())
        {
            // Modal returns the message texts in order, so an extra or missing box fails this
            // equality as surely as a wrong text.
            Assert.Equal(new[] { Common.GetResourceStr(Common.PWR_046) }, Ui.Modal(ui.Form.buttonRead.PerformClick));
            Assert.Equal(UnitScreen, Screen(ui.Form));
        }
    }

    [Fact]
    public void WriteStoresTheScreenInTheUnit()
    {
        using (Ui ui = new Ui())
        {
            FrmMain f = ui.Form;
            f.combokisyuSpeed.Text = "LESS";
            f.comboVel1CW.Text = "90";
            f.comboVel1CCW.Text = "30";
            f.comboVel4CW.Text = "60";
            f.comboVel4CCW.Text = "20";
            f.comboACC_CCW.Text = "0.5";
            f.textTimer.Text = "12.3";
            f.Retreat_On_Check.Checked = true;
            f.Retreat_Stroke.Text = "150";
            f.advTimer.Text = "0.5";
            f.RetTimer.Text = "3.5";
            f.OnePush_Button_1.Checked = true;
            f.Renzoku_Switch.Checked = true;
            f.Stroke.Text = "350";
            // The snapshot is taken after the edits and before Write, so the Read that follows can
            // be compared with what was sent.
            string strWritten = Screen(f);
            // A single PWR_053 box and no fault list means the input check passed for every edited
            // value.
            Assert.Equal(new[] { Common.GetResourceStr(Common.PWR_053) }, Ui.Modal(f.buttonWrite.PerformClick));

            // Boxes are changed again after the write, so equality after Read proves the values
            // came from the unit.
            f.comboVel1CW.Text = "10";
            f.Stroke.Text = "100";
            Ui.Modal(f.buttonRead.PerformClick);
            Assert.Equal(strWritten, Screen(f));
        }
    }

    [Fact]
    public void WriteWithAWrongValueListsItAndWritesNothing()
    {
        using (Ui ui = new Ui())
        {
            ui.Form.comboVel1CW.Text = "15";
            ui.Form.Stroke.Text = "";
            // The one message box starts with resource 44's text and holds a "・" line for each
            // fault. One of those lines is followed by a further line in angle brackets.
            string strMsg = Ui.Modal(ui.Form.buttonWrite.PerformClick)[0];
            Assert.StartsWith(Common.GetResourceStr(44), strMsg);
            Assert.Contains("・" + Common.GetResourceStr(Common.PWR_019), strMsg);
            Assert.Contains("・" + Common.GetResourceStr(Common.PWR_093) + "\r\n<" + Common.GetResourceStr(Common.PWR_206) + ">", strMsg);

            // Reading back UnitScreen shows the refused write sent nothing to the unit.
            Ui.Modal(ui.Form.buttonRead.PerformClick);
            Assert.Equal(UnitScreen, Screen(ui.Form));
        }
    }

    [Fact]
    public void SaveAsThenOpenGivesTheSameScreen()
    {
        // A fresh GUID name in the temp folder keeps each run from meeting a file left by another.
        string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pbt");
        using (Ui ui = new Ui())
        {
            FrmMain f = ui.Form;
            // Read first, so the saved file holds the screen UnitScreen describes.
            Ui.Modal(f.buttonRead.PerformClick);
            // Ui.FileName answers the save dialog by typing the path and pressing its save button.
            Ui.Modal(f.SaveAsToolStripMenuItem.PerformClick, Ui.FileName(strPath));
            // A saved parameter file begins with a quoted header: Common.D_KIND_NAME, then "PRM".
            Assert.StartsWith("\"" + Common.D_KIND_NAME + "\",\"PRM\"", File.ReadAllText(strPath));

            f.comboVel1CCW.Text = "10";
            f.Advance_On_Check.Checked = false;
            f.Stroke.Text = "100";
            // The edits above must all be overwritten by Open, which reports PWR_051.
            Assert.Equal(new[] { Common.GetResourceStr(Common.PWR_051) }, Ui.Modal(f.OpenToolStripMenuItem.PerformClick, Ui.FileName(strPath)));
            Assert.Equal(UnitScreen, Screen(f));
        }
    }

    [Fact]
    public void DroppedParameterFileIsReadAndOtherFilesAreNotTaken()
    {
        string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pbt");
        // Same name but a .txt extension; it is written empty.
        string strOther = Path.ChangeExtension(strPath, ".txt");
        using (Ui ui = new Ui())
        {
            FrmMain f = ui.Form;
            Ui.Modal(f.buttonRead.PerformClick);
            Ui.Modal(f.SaveAsToolStripMenuItem.PerformClick, Ui.FileName(strPath));
            File.WriteAllText(strOther, "");
            f.comboVel4CW.Text = "10";
            f.textTimer.Text = "0";

            // The form's drag-enter handling refuses the .txt file with None and offers Copy for
            // the saved .pbt file.
            Assert.Equal(DragDropEffects.None, Drop(f, "OnDragEnter", strOther));
            Assert.Equal(DragDropEffects.Copy, Drop(f, "OnDragEnter", strPath));
            // The drop is wrapped in a lambda so Modal can catch the message box its handler
            // opens.
            Assert.Equal(new[] { Common.GetResourceStr(Common.PWR_051) }, Ui.Modal(() => Drop(f, "OnDragDrop", strPath)));
            Assert.Equal(UnitScreen, Screen(f));

            // A .pbt file whose header has another kind name, and then an empty one, are both
            // refused with the same two-line message.
            File.WriteAllText(strPath, "\"OTHER\",\"PRM\"\r\n");
            string strNotParam = Common.GetResourceStr(Common.PWR_049) + "\r\n" + Common.GetResourceStr(Common.PWR_050);
            Assert.Equal(new[] { strNotParam }, Ui.Modal(() => Drop(f, "OnDragDrop", strPath)));
            File.WriteAllText(strPath, "");
            Assert.Equal(new[] { strNotParam }, Ui.Modal(() => Drop(f, "OnDragDrop", strPath)));
        }
    }

    static DragDropEffects Drop(Form f, string strEvent, string strPath)
    {
        // One path is packed as FileDrop data, with All allowed and None as the starting Effect.
        // If the handler sets nothing, None is returned.
        DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { strPath }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        // OnDragEnter and OnDragDrop are protected on Form, so they are called by reflection. They
        // raise the events the main form handles.
        typeof(Form).GetMethod(strEvent, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { e });
        return e.Effect;
    }

    [Fact]
    public void OptionSwitchesTheLanguageForTheNextStart()
    {
        try
        {
            using (Ui ui = new Ui())
            {
                // The option dialog is not a message box, so it goes to the answer. The answer
                // checks Japanese is selected, picks English and presses accept.
                var lstMsg = Ui.Modal(ui.Form.OptionToolStripMenuItem.PerformClick, frm =>
                {
                    Assert.True(((FrmOption)frm).radioButtonJP.Checked);
                    ((FrmOption)frm).radioButtonEN.Checked = true;
                    frm.AcceptButton.PerformClick();
                });
                // The confirmation is already in English, the language just chosen.
                Assert.Equal(new[] { "The language has been changed.\r\nRestart the software to apply it." }, lstMsg);
            }
            // nLanguage is reset before ReadIni, so the English button text on the next form can
            // only come from what ReadIni loads.
            Common.g_SystemInfo.nLanguage = 0;
            Common.g_SystemInfo.ReadIni();
            using (Ui ui = new Ui())
            {
                Assert.Equal("Read", ui.Form.buttonRead.Text);
            }
        }
        finally
        {
            // Writing language 0 back lets the next run start with the Japanese choice this test
            // asserts first.
            Common.g_SystemInfo.nLanguage = 0;
            Common.g_SystemInfo.WriteIni();
        }
    }

    [Fact]
    public void VersionShowsTheProgramsVersion()
    {
        using (Ui ui = new Ui())
        {
            string strVersion = "";
            Ui.Modal(ui.Form.VerInfoToolStripMenuItem.PerformClick, frm =>
            {
                // The label is read inside the answer, while the dialog is still open, before
                // accept closes it.
                strVersion = ((FrmAbout)frm).labelVersion.Text;
                frm.AcceptButton.PerformClick();
            });
            // Only the end is compared, so any text before the assembly version is allowed.
            Assert.EndsWith(typeof(FrmMain).Assembly.GetName().Version.ToString(), strVersion);
        }
    }

    [Fact]
    public void ReadStrokeOnlyHandsBackTheUnitsStroke()
    {
        using (Ui ui = new Ui())
        {
            string strStroke;
            // Besides returning true and handing back the unit's raw eight-character stroke
            // string, the call also fills the Stroke box with UnitScreen's last field.
            Assert.True(ui.Form.ReadStrokeOnly(out strStroke));
            Assert.Equal("00000FA0", strStroke);
            Assert.Equal("200", ui.Form.Stroke.Text);
        }
    }
}
