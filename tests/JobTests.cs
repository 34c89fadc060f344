/*
 * Drives the real Form1 end to end. Each test shows the form, waits for its Calc to report start,
 * presses buttons found by text or location, and reads the trimmed Indicator text. Private fields
 * are reached by reflection through Get, and Press calls Control.OnClick so that each button's own
 * click code runs. SetUp deletes the program's registry tree so every test starts as a first run,
 * and TearDown closes the form. InDialog reaches a dialog by acting from a timer tick while the
 * opener's click handler is still inside the dialog's message loop.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Glass_Button;
using Microsoft.Win32;
using NUnit.Framework;

namespace GlassCalc.Tests
{
    /// <summary>
    /// One test a job of JOBS.md: Form1 is created as Program.Main creates it, and its own
    /// buttons are pressed. The registry is the temporary HOME of the README's test command.
    /// </summary>
    [TestFixture]
    public class JobTests
    {
        /// <summary>
        /// Deleted in SetUp. Info() opens its Info subkey.
        /// </summary>
        const string KeyPath = "Software\\J_Doe\\Glass_Calc";
        Form1 form;

        #region ПОМОЩНИКИ
        public static T Get<T>(object o, string name)
        {
            // Only fields declared on the object's runtime type are searched, so private fields of
            // base classes are not found. A missing name makes GetField return null, and GetValue
            // then throws NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        // нажатие так, как его передает щелчок мыши
        public static void Press(Control c)
        {
            // OnClick is protected and virtual. Invoking it through reflection runs the
            // GlassButton override, and therefore doThis, without checking Enabled or Visible. It
            // works for plain Buttons too.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Keeps processing messages every 10 ms until done() holds or ms elapses. It never fails
        /// on timeout, so callers assert afterwards. Pump(() =&gt; false, 1600) is a plain 1.6 s
        /// wait.
        /// </summary>
        static void Pump(Func<bool> done, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        void Start()
        {
            form = new Form1();
            form.Show();
            Calc calc = Get<Calc>(form, "calc");
            // Keys are ignored until calc.start is set, so every job waits up to 5 s for it.
            Pump(() => calc.start, 5000);
            Assert.IsTrue(calc.start, "the keypad never started");
        }

        GlassButton Key(string text)
        {
            // Searches only the form's direct children and returns the first button whose text
            // matches. An unknown key throws ArgumentException with that text.
            foreach (Control c in form.Controls)
                if (c is GlassButton && c.Text == text) return (GlassButton)c;
            throw new ArgumentException(text);
        }

        GlassButton At(int x, int y)
        {
            // Used for the two small buttons that open the skin and opacity dialogs, located at
            // (240,60) and (270,60).
            foreach (Control c in form.Controls)
                if (c is GlassButton && c.Location == new Point(x, y)) return (GlassButton)c;
            throw new ArgumentException(x + "," + y);
        }

        string Indicator
        {
            get { return Get<TextBox>(form, "Indicator").Text.Trim(); }
        }

        string Type(string keys)
        {
            // Tokens are separated by single spaces, and each must equal a button's text exactly.
            foreach (string k in keys.Split(' '))
                Press(Key(k));
            return Indicator;
        }

        /// <summary>
        /// Presses opener and, while the dialog it opens is shown, runs act, which must close it.
        /// False when no dialog opened.
        /// </summary>
        static bool InDialog(Form dialog, Control opener, Action act)
        {
            bool shown = false;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                // Ticks keep returning until the dialog is on screen. Stopping the timer before
                // act makes act run only once.
                if (!dialog.Visible) return;
                t.Stop();
                shown = true;
                act();
            };
            t.Start();
            // If the opener does not run a message loop, Press returns before any tick, the timer
            // is disposed unfired, and the result is false. If act does not close the dialog,
            // Press never returns.
            Press(opener);
            // Disposing stops the timer so it cannot fire during a later test.
            t.Dispose();
            return shown;
        }

        void AssertBroken(Button broken)
        {
            Assert.AreSame(broken.BackgroundImage, form.BackgroundImage);
            Assert.AreEqual(1.0, form.Opacity, 0.001);
            Skines skins = Get<Skines>(form, "skins");
            Opacity opacity = Get<Opacity>(form, "opacity");
            // Each act presses Cns, so if a dialog does open, the test fails on the assertion
            // instead of hanging.
            Assert.IsFalse(InDialog(skins, At(240, 60), () => Press(Get<GlassButton>(skins, "Cns"))));
            Assert.IsFalse(InDialog(opacity, At(270, 60), () => Press(Get<GlassButton>(opacity, "Cns"))));
        }

        static RegistryKey Info()
        {
            return Registry.CurrentUser.CreateSubKey(KeyPath + "\\Info");
        }
        #endregion

        [SetUp]
        public void FirstRun()
        {
            // DeleteSubKeyTree throws on a missing key, so the key's presence is checked first.
            if (Registry.CurrentUser.OpenSubKey(KeyPath) != null)
                Registry.CurrentUser.DeleteSubKeyTree(KeyPath);
        }

        [TearDown]
        public void Stop()
        {
            // Closing the form also saves its state. StateIsSavedAndRestored reads pos_x back
            // after Close.
            if (form != null) form.Close();
            form = null;
        }

        [Test]
        public void StartShowsOsThenZeroAndTheKeypad()
        {
            form = new Form1();
            form.Show();
            TextBox ind = Get<TextBox>(form, "Indicator");
            // Before start, the indicator shows the OS version in red, and pressing 7 changes
            // nothing.
            Assert.AreEqual(" " + Environment.OSVersion, ind.Text);
            Assert.AreEqual(Color.Red, ind.ForeColor);
            Press(Key("7"));
            Assert.AreEqual(" " + Environment.OSVersion, ind.Text);

            Calc calc = Get<Calc>(form, "calc");
            Pump(() => calc.start, 5000);
            Assert.AreEqual("0", Indicator);
            Assert.AreEqual(Color.Aqua, ind.ForeColor);

            string keys = "";
            foreach (GlassButton b in Get<GlassButton[]>(form, "Btn"))
                keys += (b == null ? "_" : b.Text) + " ";
            // A 5×4 grid read row by row. The null slot "_" is the cell the double-width 0 key
            // covers.
            Assert.AreEqual("AC <= ± ÷ 7 8 9 × 4 5 6 - 1 2 3 + 0 _ . = ", keys);
            Assert.AreEqual(2 * Key("1").Width, Key("0").Width);
            Assert.AreEqual(new Size(25, 25), At(240, 60).Size);
            Assert.AreEqual(new Size(25, 25), At(270, 60).Size);
        }

        [Test]
        public void CalculateChainsRepeatsAndEdits()
        {
            Start();
            // An operator key completes the pending operation, so 2 + 3 shows 5 when × is pressed.
            Assert.AreEqual("5", Type("2 + 3 ×"));
            Assert.AreEqual("20", Type("4 ="));
            // A repeated = applies the last operation again: 20 × 4 = 80.
            Assert.AreEqual("80", Type("="));
            Assert.AreEqual("7", Type("7"));
            // Backspace turns "-1.5" into "-1.", and the next line shows that this entry counts as
            // -1: -1 × 4 = -4.
            Assert.AreEqual("-1.", Type("AC 1 . 5 ± <="));
            Assert.AreEqual("-4", Type("× 4 ="));
            // Results are shown with 12 significant digits.
            Assert.AreEqual("0.333333333333", Type("1 ÷ 3 ="));
            // Evaluation runs strictly left to right: (5 - 0) × 3 = 15.
            Assert.AreEqual("15", Type("5 - 0 × 3 ="));
            Assert.AreEqual("9", Type("2 × 3 = + 4 - 1 ="));
            Assert.AreEqual("5", Type("3 × 1 . 5 = + 0 . 5 ="));
            Assert.AreEqual("1.5", Type(". 5 + 1 ="));

            // where '.' groups digits, the point is ','
            form.Close();
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // A new form is built so that it starts under the de-DE culture.
            Start();
            Assert.AreEqual("3", Type("1 . 5 × 2 ="));
        }

        [Test]
        public void DivisionByZeroBreaksTheWindow()
        {
            Start();
            Assert.AreEqual("Error", Type("0 ÷ 0 ="));
            Assert.AreEqual("Error", Type("AC 5 ÷ 0 ="));
            Button broken1 = Get<Skines>(form, "skins").broken1;
            // The broken skin can appear after the Error text, so the test waits up to 1 s for it.
            Pump(() => form.BackgroundImage == broken1.BackgroundImage, 1000);
            AssertBroken(broken1);
        }

        [Test]
        public void FiveEqualsBreakTheWindow()
        {
            // Skin 4 is set in advance so the change to broken2 after the fifth = is visible.
            using (RegistryKey info = Info()) info.SetValue("skin", 4);
            Start();
            Skines skins = Get<Skines>(form, "skins");
            Type("= = = =");
            Assert.AreSame(skins.skinButtons[4].BackgroundImage, form.BackgroundImage);
            Type("=");
            AssertBroken(skins.broken2);
        }

        [Test]
        public void EqualsCountRestartsWhenTimer1Runs()
        {
            Start();
            Image skin = form.BackgroundImage;
            Type("= = = =");
            // Waiting 1.6 s between the fourth and fifth = restarts the equals count, so the skin
            // survives.
            Pump(() => false, 1600);
            Type("=");
            Assert.AreSame(skin, form.BackgroundImage);
        }

        [Test]
        public void SkinIsPreviewedThenApplied()
        {
            Start();
            Skines skins = Get<Skines>(form, "skins");
            Button skin_3 = Get<Button>(skins, "skin_3");
            Image preview = null, mainDuring = null;
            Assert.IsTrue(InDialog(skins, At(240, 60), () =>
            {
                Press(skin_3);
                preview = skins.BackgroundImage;
                mainDuring = form.BackgroundImage;
                Press(Get<GlassButton>(skins, "Ok"));
            }));
            Assert.AreSame(skin_3.BackgroundImage, preview);
            // While the dialog previews skin 3, the main form still shows the default skin, which
            // is skinButtons[1].
            Assert.AreSame(skins.skinButtons[1].BackgroundImage, mainDuring);
            Assert.AreSame(skin_3.BackgroundImage, form.BackgroundImage);
            Assert.AreEqual("3", Indicator);
            using (RegistryKey info = Info()) Assert.AreEqual(3, info.GetValue("skin"));
        }

        [Test]
        public void OpacityIsPreviewedThenApplied()
        {
            Start();
            Opacity opacity = Get<Opacity>(form, "opacity");
            double preview = 0, mainDuring = 0;
            Assert.IsTrue(InDialog(opacity, At(270, 60), () =>
            {
                Press(Get<GlassButton>(opacity, "Minus"));
                Press(Get<GlassButton>(opacity, "Minus"));
                preview = opacity.Opacity;
                mainDuring = form.Opacity;
                Press(Get<GlassButton>(opacity, "Ok"));
            }));
            // Two Minus steps take 1.0 to 0.9, so each step is 0.05. The main form changes only on
            // Ok, and the skin dialog gets the same value.
            Assert.AreEqual(0.9, preview, 0.001);
            Assert.AreEqual(1.0, mainDuring, 0.001);
            Assert.AreEqual(0.9, form.Opacity, 0.001);
            Assert.AreEqual(0.9, Get<Skines>(form, "skins").Opacity, 0.001);
            using (RegistryKey info = Info()) Assert.AreEqual(0.9, Convert.ToDouble(info.GetValue("Opacity")), 0.001);
        }

        [Test]
        public void StateIsSavedAndRestored()
        {
            Start();
            Assert.AreSame(Get<Skines>(form, "skins").skinButtons[1].BackgroundImage, form.BackgroundImage);
            using (RegistryKey info = Info())
            {
                // First-run defaults are skin 0, pos_x 100, opacity 1.0, and the current directory
                // as Main_Path.
                Assert.AreEqual(0, info.GetValue("skin"));
                Assert.AreEqual(100, info.GetValue("pos_x"));
                Assert.AreEqual(1.0, Convert.ToDouble(info.GetValue("Opacity")));
            }
            using (RegistryKey path = Registry.CurrentUser.OpenSubKey(KeyPath + "\\Path"))
                Assert.AreEqual(Directory.GetCurrentDirectory(), path.GetValue("Main_Path"));

            form.Location = new Point(150, 120);
            form.Close();
            using (RegistryKey info = Info())
            {
                Assert.AreEqual(150, info.GetValue("pos_x"));
                info.SetValue("skin", 4);
                info.SetValue("Opacity", 0.2);
            }
            Start();
            Assert.AreEqual(new Point(150, 120), form.Location);
            Assert.AreSame(Get<Skines>(form, "skins").skinButtons[4].BackgroundImage, form.BackgroundImage);
            // The stored 0.2 is raised to the lower bound of 0.5 on load.
            Assert.AreEqual(0.5, form.Opacity, 0.001);
        }
    }
}
