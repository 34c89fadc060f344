/*
 * Lets the user pick a background skin from six thumbnail buttons. Clicking one copies its image
 * onto the dialog's own background as a preview and records its index in skin. PreShow places the
 * dialog and saves skin in oldskin. Cns restores the saved skin and sets wasCns, OK keeps the
 * choice and sets wasOK, and Clear removes the background, sets skin to 0 and also sets wasOK.
 */
using System;
using Glass_Button;
using System.Drawing;
using System.Windows.Forms;

namespace GlassCalc
{
    public partial class Skines : Form
    {
        public bool wasOK = false;
        public bool wasCns = false;
        /// <summary>
        /// Maps a skin index to the button that holds its image; slot 0 is the hidden Empty button,
        /// which has no background image assigned.
        /// </summary>
        public Button[] skinButtons = new Button[7];

        public Skines()
        {
            // Static sizes shared by every GlassButton are set before the designer creates the
            // buttons.
            GlassButton.buttonHeight = 40;
            GlassButton.buttonWidth = 80;

            InitializeComponent();

            Cns.Init(Color.Red, PressedCns, "Cns", 0, 12, false, true);
            Ok.Init(Color.Black, PressedOk, "OK", 0, 12, false, true);
            Clear.Init(Color.Black, PressedClear, "Clear", 0, 12, false, true);
            Clear.dX_Txt = 6;
            skinButtons[0] = Empty;
            skinButtons[1] = skin_1;
            skinButtons[2] = skin_2;
            skinButtons[3] = skin_3;
            skinButtons[4] = skin_4;
            skinButtons[5] = skin_5;
            skinButtons[6] = skin_6;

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
        void PressedCns(GlassButton gB)
        {
            wasCns = true;
            // Looks up the image for the saved index in skinButtons, so a saved skin of 0 shows
            // Empty's image.
            this.BackgroundImage = skinButtons[oldskin].BackgroundImage;
            skin = oldskin;
            Close();
        }
        void PressedOk(GlassButton gB)
        {
            wasOK = true;
            Close();
        }
        void PressedClear(GlassButton gB)
        {
            this.BackgroundImage = null;
            skin = 0;
            wasOK = true;
            Close();
        }
        /// <summary>
        /// Index of the chosen skin: 0 means none, 1 to 6 match the skin_1 to skin_6 buttons.
        /// </summary>
        public int skin;
        int oldskin;
        private void skin_1_Click(object sender, EventArgs e)
        {
            this.BackgroundImage = skin_1.BackgroundImage;
            skin = 1;
        }
        private void skin_2_Click(object sender, EventArgs e)
        {
            this.BackgroundImage = skin_2.BackgroundImage;
            skin = 2;
        }
        private void skin_3_Click(object sender, EventArgs e)
        {
            this.BackgroundImage = skin_3.BackgroundImage;
            skin = 3;
        }
        private void skin_4_Click(object sender, EventArgs e)
        {
            this.BackgroundImage = skin_4.BackgroundImage;
            skin = 4;
        }
        private void skin_5_Click(object sender, EventArgs e)
        {
            this.BackgroundImage = skin_5.BackgroundImage;
            skin = 5;
        }
        private void skin_6_Click(object sender, EventArgs e)
        {
            this.BackgroundImage = skin_6.BackgroundImage;
            skin = 6;
        }
        /// <summary>
        /// Uses the same placement rule as the opacity dialog: 200 px to the right of the point or
        /// back by half its width near the right edge, and 50 px below it or 20 px above the bottom
        /// edge.
        /// </summary>
        public void PreShow(Point newP)
        {
            int d = 200;
            int dY = 50;
            int w = SystemInformation.WorkingArea.Width;
            int h = SystemInformation.WorkingArea.Height;
            if (newP.X > w - (Width + d))
                newP.X -= this.Width / 2;
            else
                newP.X += d;

            if (newP.Y > h - (Height + dY))
                newP.Y = h - this.Height - 20;
            else 
                newP.Y += dY;

            Location = new Point(newP.X , newP.Y);

            wasOK = false;
            wasCns = false;

            // Saves the current skin so Cns can return to it.
            oldskin = skin;
        }
    }
}
