/*
 * Tests Calc, Reg and the two dialogs on their own, without Form1. CalcRules builds a Calc whose
 * two callbacks record what would be displayed, and dispatches tokens the way Form1 does. RegRules
 * writes through one Reg to a scratch key and reads the values back through a fresh Reg.
 * DialogRules calls PreShow and presses dialog buttons without showing the dialogs.
 */
using System.Drawing;
using System.Windows.Forms;
using Glass_Button;
using Microsoft.Win32;
using NUnit.Framework;

namespace GlassCalc.Tests
{
    /// <summary>
    /// The rules that the jobs rest on, each class on its own.
    /// </summary>
    [TestFixture]
    public class CalcRules
    {
        Calc calc;
        string shown;

        [SetUp]
        public void Make()
        {
            // The first callback shows res with 12 significant digits, and the second receives
            // entry text as it is typed. The lambda reads the calc field when it is called, so it
            // can refer to calc before the assignment finishes.
            calc = new Calc(() => shown = calc.res.ToString("G12"), s => shown = s);
            // Setting start to true is what Form1's startup wait would do.
            // NothingHappensBeforeStart clears it again.
            calc.start = true;
        }

        // the keys as Form1 hands them to Calc
        string Type(string keys)
        {
            foreach (string k in keys.Split(' '))
            {
                // Digits go to SetNum, and any other unlisted token, such as + or ×, goes to
                // SetOperation.
                if (k == ".") calc.pressedPoint();
                else if (k == "±") calc.pressedUnMin();
                else if (k == "<=") calc.pressedBcSp();
                else if (k == "=") calc.pressedResult();
                else if (k == "AC") calc.pressedAC();
                else if (char.IsDigit(k[0])) calc.SetNum(k);
                else calc.SetOperation(k);
            }
            // If no callback ran, this still returns the text from an earlier call.
            return shown;
        }

        [Test]
        public void NothingHappensBeforeStart()
        {
            calc.start = false;
            shown = null;
            Type("5 + . ± <= = AC");
            // shown stays null, which proves that neither callback ran before start.
            Assert.IsNull(shown);
            Assert.AreEqual(0, calc.OKcounter);
        }

        [Test]
        public void EntryEditing()
        {
            // A point on an empty entry is shown as "0.".
            Assert.AreEqual("0.", Type("."));
            Assert.AreEqual("0.5", Type(". 5"));
            // "0.5" has three characters, so the fourth backspace acts on an empty entry.
            Assert.AreEqual("", Type("<= <= <= <="));
            // The sign toggles on an empty entry, and the point then gives "-0.".
            Assert.AreEqual("-0.", Type("± ."));
            // Two backspaces leave "-", and then 1 and 2 are typed after it.
            Assert.AreEqual("-12", Type("<= <= 1 2"));
            Assert.AreEqual("12", Type("±"));
            Assert.AreEqual("1", Type("<="));
        }

        [Test]
        public void OperatorsInARowAndAfterAResult()
        {
            // A second operator in a row replaces the first, so 2 + × 3 = gives 6.
            Assert.AreEqual("6", Type("2 + × 3 ="));
            Assert.AreEqual("24", Type("× 4 ="));
            // After the result 24, × + 1 = gives 25 because + replaces ×.
            Assert.AreEqual("25", Type("× + 1 ="));
        }

        [Test]
        public void OtherInputResetsTheEqualsCount()
        {
            foreach (string k in new[] { "5", ".", "+", "<=", "AC" })
            {
                // Any of the listed keys after two equals sets OKcounter back to 0.
                Type("= =");
                Assert.AreEqual(2, calc.OKcounter);
                Type(k);
                Assert.AreEqual(0, calc.OKcounter, k);
            }
        }
    }

    [TestFixture]
    public class RegRules
    {
        Reg reg;

        [SetUp]
        public void Make()
        {
            reg = new Reg();
            // A scratch key keeps the program's real settings untouched.
            reg.myPathInReg = "Software\\GlassCalc_Tests";
            if (Registry.CurrentUser.OpenSubKey(reg.myPathInReg) != null)
                Registry.CurrentUser.DeleteSubKeyTree(reg.myPathInReg);
        }

        Reg Saved()
        {
            // Reading through a new Reg proves the values were written to the registry, not just
            // held in memory.
            Reg back = new Reg();
            back.myPathInReg = reg.myPathInReg;
            back.GetAll();
            return back;
        }

        [Test]
        public void SetPosKeepsTheWindowInTheWorkingArea()
        {
            Rectangle wa = SystemInformation.WorkingArea;
            reg.W = 300;
            reg.H = 320;
            // x = -10 becomes 0, and y = wa.Height becomes wa.Height - 320, so the whole 300×320
            // window fits.
            reg.pos_x = -10;
            reg.pos_y = wa.Height;
            reg.SetPos();
            Assert.AreEqual(0, Saved().pos_x);
            Assert.AreEqual(wa.Height - 320, Saved().pos_y);
            // x = wa.Width becomes wa.Width - 300, and y = -1 becomes 0.
            reg.pos_x = wa.Width;
            reg.pos_y = -1;
            reg.SetPos();
            Assert.AreEqual(wa.Width - 300, Saved().pos_x);
            Assert.AreEqual(0, Saved().pos_y);
        }

        [Test]
        public void SetOpacityKeepsHalfToOne()
        {
            // Out-of-range values are stored clamped: 0.2 becomes 0.5 and 1.3 becomes 1.0.
            reg.Opacity = 0.2;
            reg.SetOpacity();
            Assert.AreEqual(0.5, Saved().Opacity, 0.001);
            reg.Opacity = 1.3;
            reg.SetOpacity();
            Assert.AreEqual(1.0, Saved().Opacity, 0.001);
        }
    }

    [TestFixture]
    public class DialogRules
    {
        [Test]
        public void OpacityStepsStopAtTheBoundsAndCnsRestores()
        {
            using (Opacity dlg = new Opacity())
            {
                dlg.PreShow(Point.Empty);
                // Plus at 1.0 stays at 1.0.
                JobTests.Press(JobTests.Get<GlassButton>(dlg, "Plus"));
                Assert.AreEqual(1.0, dlg.value, 0.001);
                // Twelve steps of 0.05 would go 0.1 below the bound, so the value stops at 0.5 and
                // the dialog's own Opacity follows it.
                for (int i = 0; i < 12; i++)
                    JobTests.Press(JobTests.Get<GlassButton>(dlg, "Minus"));
                Assert.AreEqual(0.5, dlg.value, 0.001);
                Assert.AreEqual(dlg.value, dlg.Opacity, 0.001);
                // Cns restores the value from before the steps, and both value and Opacity return
                // to 1.0.
                JobTests.Press(JobTests.Get<GlassButton>(dlg, "Cns"));
                Assert.AreEqual(1.0, dlg.value, 0.001);
                Assert.AreEqual(1.0, dlg.Opacity, 0.001);
                Assert.IsFalse(dlg.wasOK);
            }
        }

        [Test]
        public void SkinCnsRestoresAndClearGivesSkinZero()
        {
            using (Skines dlg = new Skines())
            {
                // The starting skin is set before PreShow, and Cns returns to it along with its
                // preview image.
                dlg.skin = 2;
                dlg.PreShow(Point.Empty);
                JobTests.Press(JobTests.Get<Button>(dlg, "skin_5"));
                Assert.AreEqual(5, dlg.skin);
                JobTests.Press(JobTests.Get<GlassButton>(dlg, "Cns"));
                Assert.AreEqual(2, dlg.skin);
                Assert.AreSame(dlg.skinButtons[2].BackgroundImage, dlg.BackgroundImage);
                Assert.IsFalse(dlg.wasOK);

                dlg.PreShow(Point.Empty);
                // Clear chooses skin 0 with no background and counts as confirmed.
                JobTests.Press(JobTests.Get<GlassButton>(dlg, "Clear"));
                Assert.AreEqual(0, dlg.skin);
                Assert.IsNull(dlg.BackgroundImage);
                Assert.IsTrue(dlg.wasOK);
            }
        }
    }
}
