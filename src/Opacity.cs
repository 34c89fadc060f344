/*
 * Lets the user change the window's opacity in steps of 0.05 between 0.5 and 1.0, applying each
 * step to the dialog at once. PreShow places the dialog beside a given point, clears the outcome
 * flags and saves the current value. Cns restores that saved value and sets wasCns; OK keeps the
 * new value and sets wasOK.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Glass_Button;

namespace GlassCalc
{
    public partial class Opacity : Form
    {
        public double value = 1.0;
        double valueMin = 0.5;
        double valueOld;
        double dO = 0.05;
        public bool wasOK = false;
        public bool wasCns = false;

        public Opacity()
        {
            InitializeComponent();

            // These sizes are static and shared by every GlassButton, so they are set before the
            // Init calls.
            GlassButton.buttonHeight = 40;
            GlassButton.buttonWidth = 80;
            Plus.Init(PressedPlus, "+", -2,15, false, true);
            Minus.Init(PressedMinus, "-", 2,24, false, true);
            Cns.Init(Color.Red, PressedCns, "Cns");
            Ok.Init(Color.Black, PressedOk, "OK");
            Cns.SetColor(GlassButton.ButtonColor.Red);
            Ok.SetColor(GlassButton.ButtonColor.Blue);
            

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void PressedMinus(GlassButton gB)
        {
            // The 0.01 margin lets the last step reach valueMin despite rounding in repeated 0.05
            // subtractions, and stops any step past it.
            if (value > valueMin + dO - 0.01)
                value -= dO;
            Opacity = value;
        }
        void PressedPlus(GlassButton gB)
        {
            // The same 0.01 margin lets 0.95 step up to 1.0 and stops any step beyond it.
            if (value < 1 - dO + 0.01)
                value += dO;
            Opacity = value;
        }
        void PressedCns(GlassButton gB)
        {
            wasCns = true;
            // Returns to the value saved by PreShow, so a cancel undoes every step taken since
            // then.
            Opacity = value = valueOld;
            Close();
        }
        void PressedOk(GlassButton gB)
        {
            wasOK = true;
            Close();
        }
        public void PreShow(Point newP)
        {
            int d = 200;
            int dY = 50;
            int w = SystemInformation.WorkingArea.Width;
            int h = SystemInformation.WorkingArea.Height;
            // The dialog goes 200 px to the right of the point unless it would pass the right edge
            // of the working area; in that case it moves left by half its own width.
            if (newP.X > w - (Width + d))
                newP.X -= this.Width / 2;
            else
                newP.X += d;

            // Near the bottom it is held 20 px above the working area's bottom edge; otherwise it
            // goes 50 px below the point.
            if (newP.Y > h - (Height + dY))
                newP.Y = h - this.Height - 20;
            else
                newP.Y += dY;

            Location = new Point(newP.X, newP.Y);

            // Resets the flags so they describe only this showing.
            wasOK = false;
            wasCns = false;

            valueOld = value;
        }
    }
}
