/*
 * A hand-drawn WinForms button: a translucent tinted face, a white highlight over the top half, a
 * white border and centred text that can be shifted sideways. Every Init overload funnels into the
 * one taking a Color, which sets the size from the shared static fields, the text colour, the
 * handler, the text and the font. Clicks and double-clicks both pass the button itself to doThis,
 * so doThis must be assigned through Init before the first click. SetColor looks up a tint by the
 * enum's index and repaints.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Glass_Button
{
    /// <summary>
    /// Стеклянная кнопка: полупрозрачная грань своего оттенка поверх фона формы и надпись.
    /// Размер берется из buttonWidth и buttonHeight при Init, щелчок мышью вызывает doThis.
    /// </summary>
    public class GlassButton : Control
    {
        /// <summary>
        /// Shared by every button and read only inside Init, so a change here affects buttons
        /// initialized afterwards and leaves existing ones alone.
        /// </summary>
        public static int buttonWidth = 70, buttonHeight = 35;

        public delegate void handler(GlassButton gB);
        /// <summary>
        /// Called directly from OnClick and OnDoubleClick with no null check, so it must be set
        /// before the user can click.
        /// </summary>
        public handler doThis;

        /// <summary>
        /// The Init overloads without a colour pass this field back in, so the previously set
        /// colour is kept.
        /// </summary>
        public Color txtColor = Color.Black;
        public int dX_Txt = 0; // смещение надписи по X

        /// <summary>
        /// The enum is cast to an index into tints, so the two lists must stay in the same order
        /// and length: Blue maps to RoyalBlue, and NoColor maps to Color.Empty.
        /// </summary>
        public enum ButtonColor { Yellow, Blue, White, Red, ColorRed, NoColor }
        static readonly Color[] tints = { Color.Gold, Color.RoyalBlue, Color.White, Color.Red, Color.Crimson, Color.Empty };
        /// <summary>
        /// This default tint is not in the table, so a button keeps it until SetColor is called.
        /// </summary>
        Color tint = Color.LightSlateGray;

        public GlassButton()
        {
            // SupportsTransparentBackColor must be set before assigning Color.Transparent, which
            // WinForms otherwise rejects. Double buffering with all painting in WM_PAINT avoids
            // flicker.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // A transparent back colour lets the parent's background show through the translucent
            // face.
            BackColor = Color.Transparent;
        }

        #region ИНИЦИАЛИЗАЦИЯ
        /// <summary>
        /// color - цвет надписи, dX - смещение надписи, size - размер шрифта;
        /// italic и bold задают начертание надписи.
        /// </summary>
        public void Init(int x, int y, Color color, handler h, string text, int dX, int size, bool italic, bool bold)
        {
            // Only the two x/y overloads move the control. The others leave Location as it is.
            Location = new Point(x, y);
            Init(color, h, text, dX, size, italic, bold);
        }

        public void Init(int x, int y, handler h, string text, int dX, int size, bool italic, bool bold)
        {
            Init(x, y, txtColor, h, text, dX, size, italic, bold);
        }

        public void Init(handler h, string text, int dX, int size, bool italic, bool bold)
        {
            Init(txtColor, h, text, dX, size, italic, bold);
        }

        public void Init(Color color, handler h, string text)
        {
            // Defaults: no text shift, 12 pt, bold, not italic.
            Init(color, h, text, 0, 12, false, true);
        }

        public void Init(Color color, handler h, string text, int dX, int size, bool italic, bool bold)
        {
            Size = new Size(buttonWidth, buttonHeight);
            txtColor = color;
            doThis = h;
            Text = text;
            dX_Txt = dX;
            // A 0 flag is FontStyle.Regular. Both flags false gives Regular, and both true gives
            // Bold | Italic.
            Font = new Font("Arial", size, (italic ? FontStyle.Italic : 0) | (bold ? FontStyle.Bold : 0));
        }
        #endregion

        public void SetColor(ButtonColor color)
        {
            // Any value outside 0..5 throws IndexOutOfRangeException.
            tint = tints[(int)color];
            Invalidate();
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            // The base call raises the Click event first, and then the handler runs.
            doThis(this);
        }

        // быстрый повторный щелчок приходит как двойной, и это тоже нажатие
        protected override void OnDoubleClick(System.EventArgs e)
        {
            base.OnDoubleClick(e);
            doThis(this);
        }

        #region ОТРИСОВКА
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Inset so the 1-pixel pen, which draws one pixel past Width, stays inside the
            // control. A 70×35 button gives r = (1,1,67,32), and the border covers pixels 1 to 68.
            Rectangle r = new Rectangle(1, 1, Width - 3, Height - 3);
            // With NoColor the face is not filled; only the highlight, border and text are drawn.
            if (!tint.IsEmpty)
                using (Brush face = new SolidBrush(Color.FromArgb(110, tint)))
                    g.FillRectangle(face, r);
            // блик на верхней половине
            using (Brush shine = new LinearGradientBrush(new Rectangle(r.X, r.Y, r.Width, r.Height / 2 + 1),
                Color.FromArgb(160, Color.White), Color.FromArgb(30, Color.White), LinearGradientMode.Vertical))
                g.FillRectangle(shine, r.X, r.Y, r.Width, r.Height / 2);
            using (Pen edge = new Pen(Color.FromArgb(180, Color.White)))
                g.DrawRectangle(edge, r);
            using (Brush txt = new SolidBrush(txtColor))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = sf.LineAlignment = StringAlignment.Center;
                // The layout box keeps its full width but starts at dX_Txt, so the text centre
                // moves by the whole dX_Txt. With dX_Txt = 4 on a 70-wide button, the centre moves
                // from 35 to 39.
                g.DrawString(Text, Font, txt, new RectangleF(dX_Txt, 0, Width, Height), sf);
            }
        }
        #endregion
    }
}
