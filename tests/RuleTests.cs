/*
 * Checks FrmMain's input rules against the unit program that Ui starts. The tests cover the fault
 * codes of ControlCheck, the typing and leave filters on the text boxes, and the Advanced setting
 * layout for units offering different features. They also cover how a lost link and a unit alarm
 * show on the form. The argument string given to Ui picks how the unit behaves: which features it
 * reports, or an alarm.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using PowerUnitBeltType_PC_Software;
using PowerUnitBeltType_PC_Software.Module;
using Xunit;

// The input check, the input boxes, the Advanced setting layout and the link and unit errors.
public class RuleTests
{
    static int[] Faults(FrmMain f)
    {
        ArrayList aryErr = new ArrayList();
        // ControlCheck's bool must agree with whether any code was added. Cast<int> then unboxes
        // the ArrayList entries in the order they were added.
        bool bOk = f.ControlCheck(aryErr);
        Assert.Equal(aryErr.Count == 0, bOk);
        return aryErr.Cast<int>().ToArray();
    }

    [Fact]
    public void ControlCheckGivesOneCodePerFault()
    {
        using (Ui ui = new Ui())
        {
            FrmMain f = ui.Form;
            // A freshly opened form passes with no codes.
            Assert.Empty(Faults(f));

            f.comboVel3CCW.Text = "55";
            f.comboACC_CW.Text = "9";
            f.textTimer.Text = "abc";
            f.advTimer.Text = ".";
            f.Stroke.Text = "150";
            f.Advance_Stroke.Text = "200";
            f.Retreat_On_Check.Checked = true;
            f.Retreat_Stroke.Text = "";
            // The codes are compared as an exact sequence, so both which faults are found and the
            // order ControlCheck adds them matter.
            Assert.Equal(new[] { 1, 2, 3, 6, 8, 13 }, Faults(f));

            f.comboVel3CCW.Text = "50";
            f.comboACC_CW.Text = "0.3";
            f.textTimer.Text = "100";
            f.advTimer.Text = "1";
            f.Stroke.Text = "3000";
            f.Advance_Stroke.Text = "0";
            f.Retreat_Stroke.Text = "1001";
            // 14 comes before 10 and 11, so codes follow ControlCheck's own checking order, not
            // their value.
            Assert.Equal(new[] { 3, 14, 10, 11 }, Faults(f));

            f.Stroke.Text = "";
            f.Advance_On_Check.Checked = false;
            f.Retreat_On_Check.Checked = false;
            f.textTimer.Text = "99.9";
            // With both On checks cleared and Stroke emptied, only code 15 remains.
            Assert.Equal(new[] { 15 }, Faults(f));
        }
    }

    [Fact]
    public void InputBoxesKeepTheirRules()
    {
        using (Ui ui = new Ui())
        {
            FrmMain f = ui.Form;
            f.advTimer.Text = "12.3";
            // 48 and 57 are the character codes of '0' and '9'. On "12.3", backspace and a digit
            // are accepted, while a second '.' and a letter are refused.
            Assert.True(f.CheckInputDoubleText('\b', f.advTimer, 48, 57, 5));
            Assert.False(f.CheckInputDoubleText('.', f.advTimer, 48, 57, 5));
            Assert.True(f.CheckInputDoubleText('4', f.advTimer, 48, 57, 5));
            Assert.False(f.CheckInputDoubleText('a', f.advTimer, 48, 57, 5));
            // Assigning Text runs the box's own change handling with no focus change: 12345
            // becomes 0, and 2.54 is cut to 2.5.
            f.advTimer.Text = "12345";
            Assert.Equal("0", f.advTimer.Text);
            f.RetTimer.Text = "12.";
            // The last argument limits the text: '4' is taken on "12.3" with 5 but refused on
            // "12." with 3.
            Assert.False(f.CheckInputDoubleText('4', f.RetTimer, 48, 57, 3));
            f.RetTimer.Text = "2.54";
            Assert.Equal("2.5", f.RetTimer.Text);

            // Read first, so the Advanced boxes hold the unit's values before the leave checks.
            Ui.Modal(f.buttonRead.PerformClick);
            f.Advanced_setting.Checked = true;
            // On leaving, both 0150 and 1.5 give 150, and 5000 is capped at Common.Stroke_MAX.
            Assert.Equal("150", Leave(f, f.Stroke, "0150"));
            Assert.Equal("150", Leave(f, f.Stroke, "1.5"));
            Assert.Equal(Common.Stroke_MAX.ToString(), Leave(f, f.Stroke, "5000"));
            // Invalid text in Advance_Stroke falls to 100, and Pre_Pitch shows the same value.
            Assert.Equal("100", Leave(f, f.Advance_Stroke, "abc"));
            Assert.Equal("100", f.Pre_Pitch.Text);
            Assert.Equal("0", Leave(f, f.textTimer, "120"));
            Assert.Equal("1.5", Leave(f, f.textTimer, "01.50"));
            Assert.Equal("0", Leave(f, f.RetTimer, ""));
        }
    }

    // Enters the box, types strText (it stands until the box is left), leaves it: returns the text after.
    static string Leave(FrmMain f, TextBox txt, string strText)
    {
        // Focus returns false for a hidden box, which is why Advanced setting is turned on before
        // these calls.
        Assert.True(txt.Focus());
        txt.Text = strText;
        // The text is unchanged right after assignment, so any rewrite seen on return happens on
        // leaving.
        Assert.Equal(strText, txt.Text);
        Assert.True(f.buttonRead.Focus());
        return txt.Text;
    }

    [Theory]
    [InlineData("03", true, true)]
    [InlineData("00", false, false)]
    public void AdvancedSettingShowsWhatTheUnitOffers(string strBits, bool bStroke, bool bMoveMode)
    {
        // The bits argument reaches the unit program. With "03" the stroke setting and move mode
        // panels appear, and with "00" neither does. The Write button's Top moves between 480 and
        // 263 as Advanced toggles.
        using (Ui ui = new Ui(strBits))
        {
            FrmMain f = ui.Form;
            Ui.Modal(f.buttonRead.PerformClick);
            f.Advanced_setting.Checked = true;
            Assert.True(f.Pitch_operation.Visible && f.Move_toTime_Adv.Visible && f.textTimer.Visible);
            Assert.Equal(bStroke, f.Stroke_Setting.Visible);
            Assert.Equal(bMoveMode, f.Move_Mode.Visible);
            Assert.Equal(480, f.buttonWrite.Top);
            f.Advanced_setting.Checked = false;
            Assert.False(f.Pitch_operation.Visible || f.Stroke_Setting.Visible || f.textTimer.Visible);
            Assert.Equal(263, f.buttonWrite.Top);
        }
    }

    [Fact]
    public void LostUnitShowsTheLinkErrorAndTheConnectionThreadReopens()
    {
        using (Ui ui = new Ui())
        {
            // After the unit process is killed, Read opens no box but puts PWR_054 in labelErr,
            // and the port ends up closed.
            ui.StopUnit();
            Assert.Empty(Ui.Modal(ui.Form.buttonRead.PerformClick));
            Assert.Equal(Common.GetResourceStr(Common.PWR_054), ui.Form.labelErr.Text);
            Assert.False(Common.g_Comm.IsOpen);
            // Write on a lost link opens two boxes in turn: PWR_055, then resource 43.
            Assert.Equal(new[] { Common.GetResourceStr(Common.PWR_055), Common.GetResourceStr(43) }, Ui.Modal(ui.Form.buttonWrite.PerformClick));

            ui.StartUnit();
            // Ui.Wait gives up after a hundred 50 ms tries without failing, so a port that never
            // reopens shows up at the next assertion.
            Ui.Wait(() => Common.g_Comm.IsOpen);
            Assert.Equal(new[] { Common.GetResourceStr(Common.PWR_046) }, Ui.Modal(ui.Form.buttonRead.PerformClick));
            Assert.Equal("", ui.Form.labelErr.Text);
        }
    }

    [Fact]
    public void UnitInAlarmShowsItsCode()
    {
        // With the alarm argument, Read and Write open no box, labelErr shows PWR_056 followed by
        // 10, and the port stays open, unlike on link loss.
        using (Ui ui = new Ui("03 alarm"))
        {
            Assert.Empty(Ui.Modal(ui.Form.buttonRead.PerformClick));
            Assert.Equal(Common.GetResourceStr(Common.PWR_056) + "10", ui.Form.labelErr.Text);
            Assert.Empty(Ui.Modal(ui.Form.buttonWrite.PerformClick));
            Assert.True(Common.g_Comm.IsOpen);
        }
    }
}
