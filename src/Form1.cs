/*
 * Builds a calculator window whose twenty glass buttons are created at runtime and forward presses
 * to a Calc instance, which writes results back through ToIndicator and ToIndicatorS. The
 * constructor order matters: the designer controls must exist before TestLinux writes to the
 * indicator, and calc must exist before the buttons and timers use it. Skin, opacity and window
 * position are loaded from and saved to the registry through Reg. Three timers handle delayed
 * work: the startup OS display, the reset of the "=" press counter, and the switch to a broken
 * skin after an error.
 */
using System;
using System.Drawing;
using System.Media;
using System.Threading;
using System.Windows.Forms;

namespace GlassCalc
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Label number for the next generated button; each row restarts it from codes, and each
        /// created button takes it and then advances it.
        /// </summary>
        int N;
        // геометрия кнопок Калькулятора
        int bW = 70, bH = 35, // размеры кнопок
          bdx = 2, bdy = 2, // межкнопочные расстояния
          x0 = 10, y0 = 100; // координаты неподвижной точки

        /// <summary>
        /// Padding appended to every indicator text so the digits stay off the right edge of the
        /// right-aligned box.
        /// </summary>
        string forInd = "  ";
        private bool linux = false; // для Линукса
        /// <summary>
        /// Twenty slots for the 5 × 4 grid, indexed by counter; slot 17 is never filled, so it
        /// stays null.
        /// </summary>
        Glass_Button.GlassButton[] Btn = new Glass_Button.GlassButton[20];
        int tab = 0;
        int counter = 0;
        Skines skins = new Skines();
        Opacity opacity = new Opacity();

        Calc calc;
        Reg reg = new Reg();
        /// <summary>
        /// Set by every Move event, including the one fired when ReadReg places the window; ReadReg
        /// clears it afterwards so that only a later move is saved on close.
        /// </summary>
        bool posChanged = false;
        bool wavPlay = false; // проигрывался ли в БУФе wav
        bool blockOpacitySkin = false; // для блокировки пунктов
        //  при проигрывании БУФа


        #region ОТЛАДКА
        int cnt = 0;
        #endregion

        #region КОНСТРУКТОР
        public Form1()
        {
            InitializeComponent();

            // определить Винда это или Линукс
            linux = TestLinux();

            // начальная инициализация
            MyInit();

            // создать/считать и запомнить состояние программы
            ReadReg();
            // Создать массив кнопок
            createGlassButtons();
        }
        #endregion

        #region ТЕСТ ЛИНУКС/ВИНДА
        private Boolean TestLinux()
        {
            Boolean linux = false;
            // тест ОС (Win/Linux)
            String os = Convert.ToString(System.Environment.OSVersion);
            // A string such as "Microsoft Windows NT ..." matches; under Mono on Unix the string
            // begins with "Unix" and matches neither, so linux becomes true and the indicator
            // turns red.
            int i = os.IndexOf("mic", StringComparison.OrdinalIgnoreCase);
            if (i < 0) i = os.IndexOf("win", StringComparison.OrdinalIgnoreCase);
            if (i < 0)
            {
                linux = true;
                Indicator.ForeColor = System.Drawing.Color.Red;
            }
            // The OS string stays on the indicator until osView_Tick clears the calculator about
            // 1.6 seconds later.
            Indicator.Text = " " + os;
            osView.Start();
            return linux;
        }
        #endregion

        #region НАЧАЛЬНАЯ ИНИЦИАЛИЗАЦИЯ
        private void MyInit()
        {
            // The form size is kept so that Reg.SetPos can keep a saved position from placing the
            // window partly off screen.
            reg.W = this.Width;
            reg.H = this.Height;
            // экземпляр калькулятора
            calc = new Calc(ToIndicator, ToIndicatorS);
            Indicator.BackColor = Color.FromArgb(0, 20, 70);
        }
        #endregion

        #region ЧТЕНИЕ И СОХРАНЕНИЕ ТРЕХ ХАРАКТЕРИСТИК ПРОГРАММЫ
        private void ReadReg()
        {
            // GetAll throws when the key is missing, for example on first run, so the catch
            // creates it with defaults; skin 1 is then used in memory while the registry holds
            // skin 0.
            try { reg.GetAll(); }
            catch
            {
                reg.Registration();
                reg.skin = 1;
            }
            Location = new Point(reg.pos_x, reg.pos_y);
            posChanged = false;
            // A saved skin index outside skinButtons throws here and leaves no background image.
            try { skins.BackgroundImage = skins.skinButtons[reg.skin].BackgroundImage; }
            catch { skins.BackgroundImage = null; }
            try { BackgroundImage = skins.BackgroundImage = skins.skinButtons[reg.skin].BackgroundImage; }
            catch { }
            BackColor = skins.BackColor;
            skins.skin = reg.skin;
            opacity.value = reg.Opacity;
            // The form, the skins dialog and the opacity dialog all get the same opacity.
            skins.Opacity = this.Opacity = opacity.Opacity = reg.Opacity;
        }
        #endregion

        #region МАССИВ КНОПОК
        private void createGlassButtons()
        {
            int y = y0;
            //-- Размеры кнопок
            Glass_Button.GlassButton.buttonHeight = bH;
            // автоматическая генерация  0 - 9 цифр
            int[] codes = { 0, 7, 4, 1, 0, };
            // обычные кнопки 5 х 4
            for (int i = 0; i < 5; i++)
            {
                // codes gives the first label of each row, so rows 1 to 3 read 7 8 9, 4 5 6 and 1
                // 2 3 in their first three columns, while row 4 starts at 0.
                N = codes[i];
                int x = x0;
                for (int j = 0; j < 4; j++)
                {
                    Color clr = Color.Black;
                    if (i > 0 && j < 3) clr = Color.Blue;
                    // Slot 16, the 0 key, is twice as wide and slot 17 is skipped, so the 0 key
                    // covers the first two columns of the bottom row while x still advances past
                    // slot 17.
                    if (counter == 16) 
                        Glass_Button.GlassButton.buttonWidth = bW * 2;  //-- Размеры кнопки
                    else 
                        Glass_Button.GlassButton.buttonWidth = bW;  //-- Размеры кнопки
                    // Because N++ is skipped for slot 17, slots 18 and 19 get labels 1 and 2; like
                    // slots 0 to 3, 7, 11 and 15, their text is replaced after the loop.
                    if (counter != 17)
                    {
                        // сгенерить кнопки с цифрами
                        this.Controls.Add(
                        Btn[counter] = new Glass_Button.GlassButton()); Btn[counter].Init(x, y, clr, SetNum, (N++).ToString(), 0, 15, false, true);
                    }
                    counter++;
                    // Each step is 72 pixels across and 37 down, so slot 19 sits at x = 10 + 3 ×
                    // 72 = 226, y = 100 + 4 × 37 = 248.
                    x += bW + bdx;
                }
                y += bH + bdy;
            }
            // функциональные кнопки линейкой слева
            Btn[0].Text = "AC"; Btn[0].txtColor = Color.Red; Btn[0].doThis = pressedAC;
            Btn[1].Text = "<="; Btn[1].txtColor = Color.Red; Btn[1].doThis = pressedBcSp;
            Btn[2].Text = "±"; Btn[2].txtColor = Color.Black; Btn[2].doThis = pressedUnMin;
            Btn[18].Text = "."; Btn[18].dX_Txt = 5; Btn[18].doThis = pressedPoint;
            // функциональные кнопки линейкой справа
            Btn[3].Text = "÷"; Btn[3].doThis = SetOperation;
            Btn[7].Text = "×"; Btn[7].doThis = SetOperation;
            Btn[11].Text = "-"; Btn[11].doThis = SetOperation;
            Btn[15].Text = "+"; Btn[15].doThis = SetOperation;
            Btn[19].Text = "="; Btn[19].doThis = pressedResult;
            // цвета кнопок
            Btn[0].SetColor(Glass_Button.GlassButton.ButtonColor.Yellow);
            Btn[1].SetColor(Glass_Button.GlassButton.ButtonColor.Yellow);
            Btn[3].SetColor(Glass_Button.GlassButton.ButtonColor.Blue);
            Btn[7].SetColor(Glass_Button.GlassButton.ButtonColor.Blue);
            Btn[11].SetColor(Glass_Button.GlassButton.ButtonColor.Blue);
            Btn[15].SetColor(Glass_Button.GlassButton.ButtonColor.Blue);
            Btn[19].SetColor(Glass_Button.GlassButton.ButtonColor.White);

            //-- Размеры кнопки
            Glass_Button.GlassButton.buttonHeight = 25;
            // The static size is changed to 25 × 25 before the two small buttons at the top right
            // are created.
            Glass_Button.GlassButton.buttonWidth = 25;

            // вызов Скинов
            Glass_Button.GlassButton gB2;
            this.Controls.Add(gB2 = new Glass_Button.GlassButton());
            gB2.Init(240, 60, Color.Snow, pressedSkin, " ", 0, 15, false, true);
            gB2.SetColor(Glass_Button.GlassButton.ButtonColor.NoColor);

            // вызов Прозрачности
            Glass_Button.GlassButton gB;
            this.Controls.Add(gB = new Glass_Button.GlassButton());
            gB.Init(270, 60, Color.Snow, pressedOpacity, " ", 0, 15, false, true);
            gB.SetColor(Glass_Button.GlassButton.ButtonColor.ColorRed);

        }
        #endregion

        #region НАЧАЛЬНАЯ ИНИЦИАЛИЗАЦИЯ СКИНОВ
        private void pressedOpacity(Glass_Button.GlassButton gB)
        {
            // After setBroken has run, both dialog buttons do nothing for the rest of the session.
            if (blockOpacitySkin) return;
            opacity.BackColor = BackColor;
            opacity.BackgroundImage = BackgroundImage;
            opacity.PreShow(Location);
            opacity.ShowDialog();
            // wasOK is reset after use so that a later cancelled dialog is not taken as confirmed;
            // a failed registry write is ignored, and the new opacity then lasts only for this
            // session.
            if (opacity.wasOK)
            {
                opacity.wasOK = false;
                this.Opacity = opacity.value;
                skins.Opacity = opacity.value;
                reg.Opacity = opacity.value;
                try { reg.SetOpacity(); } catch { }
            }
        }

        private void pressedSkin(Glass_Button.GlassButton gB)
        {
            if (blockOpacitySkin) return;
            skins.PreShow(Location);
            skins.ShowDialog();
            if (skins.wasOK)
            {
                skins.wasOK = false;
                this.BackgroundImage = skins.skinButtons[skins.skin].BackgroundImage;
                reg.skin = skins.skin;
                // The indicator shows the selected skin number until the next calculator output.
                Indicator.Text = reg.skin.ToString();
                try { reg.SetSkin(); }
                catch { }
            }
        }
        #endregion

        #region СОЗДАНИЕ КНОПКИ
        private void CreateButton(int x, int y)
        {
            this.Controls.Add(
                Btn[counter] = new Glass_Button.GlassButton()); Btn[counter].Init(
                x, y, buttonDo, N.ToString(), 0, 15, false, true);
        }
        #endregion

        #region РЕАКЦИЯ НА НАЖАТИЕ КНОПКИ
        private void buttonDo(Glass_Button.GlassButton gB)
        {
            Indicator.Text = gB.Text + forInd;
        }
        #endregion

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The position is saved only if the window was moved; SetPos clamps it to the screen
            // before writing.
            if (posChanged)
            {
                reg.pos_x = Location.X;
                reg.pos_y = Location.Y;
                reg.SetPos();
            }
        }

        private void Form1_Move(object sender, EventArgs e)
        {
            posChanged = true;
        }

        #region Таймеры
        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 is started on the first "=" press while the counter is zero, so OKcounter
            // counts presses within a 1.5 second window and is cleared when that window ends.
            calc.OKcounter = 0;
            timer1.Stop(); 
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // This runs once, 200 ms after ToIndicator shows "Error".
            setBroken();
            timer2.Stop();
        }

        private void setBroken()
        {
            // The dialogs are blocked on every call, but the rest runs only on the first call,
            // because wavPlay is never cleared.
            blockOpacitySkin = true;
            if (wavPlay) return;
            wavPlay = true;
            SoundPlayer wav = null;
            try
            {
                // The relative path is resolved against the current directory; any failure to load
                // or play is ignored.
                wav = new SoundPlayer(@"inf.wav");
                // Load is synchronous, so a missing file throws here and not in Play's own thread
                wav.Load();
                wav.Play();
                // This blocks the UI thread for 300 ms before the broken skin appears.
                System.Threading.Thread.Sleep(300);
            }
            catch { }
            // Skins 1 to 3 get broken1, and any other skin below 7, including 0, gets broken2;
            // skin 7 or above leaves skins.BackgroundImage unchanged, and the form takes whatever
            // it holds.
            if (skins.skin > 0 && skins.skin < 4)
            {
                skins.BackgroundImage = skins.broken1.BackgroundImage;
            }
            else if(skins.skin < 7)
            {
                skins.BackgroundImage = skins.broken2.BackgroundImage;
            }
            this.BackgroundImage = skins.BackgroundImage;
            // The window becomes fully opaque.
            this.Opacity = 1; 
        }
        #endregion

        #region СВЯЗЬ С ИНДИКАТОРОМ Отображения String и Результата
        private void ToIndicatorS(string Res)
        {
            Indicator.Text = Res + forInd;
        }

        /// <summary>
        /// Infinity of either sign and NaN are matched by value, whatever text the culture gives them.
        /// G12 shows at most 12 significant digits; for example, 1/3 is shown as 0.333333333333.
        /// </summary>
        private void ToIndicator()
        {
            if (double.IsInfinity(calc.res) || double.IsNaN(calc.res))
            {
                Indicator.Text = "Error  ";
                // The broken-skin change is deferred by 200 ms through timer2 instead of being
                // called here.
                timer2.Start();
            }
            else
                Indicator.Text = string.Format("{0:G12}" + forInd, calc.res);
        }
        #endregion

        #region СВЯЗЬ Кнопок и Методов калькулятора
        private void SetNum(Glass_Button.GlassButton gB)
        {
            calc.SetNum(gB.Text);
        }

        private void pressedPoint(Glass_Button.GlassButton gB)
        {
            calc.pressedPoint();
        }

        private void SetOperation(Glass_Button.GlassButton gB)
        {
            calc.SetOperation(gB.Text);
        }
        private void pressedResult(Glass_Button.GlassButton gB)
        {
            // Only the first press of a series starts timer1, so the window is measured from that
            // press and later presses do not extend it.
            if (calc.OKcounter == 0) timer1.Start(); // сбрасывать счетчик "SBCAT"
            calc.pressedResult();
            // If this press brings the counter to OKmax inside the window, the counter is cleared
            // and setBroken runs at once instead of waiting for timer2.
            if (calc.OKcounter >= calc.OKmax) 
            { 
                // плохая попытка угадать СБСАТ
                calc.OKcounter = 0; // сбросить счетчик
                setBroken();
            }
        }
        private void pressedAC(Glass_Button.GlassButton gB)
        {
            calc.pressedAC();
        }
        private void pressedBcSp(Glass_Button.GlassButton gB)
        {
            calc.pressedBcSp();
        }
        private void pressedUnMin(Glass_Button.GlassButton gB)
        {
            calc.pressedUnMin();
        }
        #endregion

        #region ОТЛАДКА
        private void osView_Tick(object sender, EventArgs e)
        {
            // Repaints only on the first three ticks; on the eighth tick, about 1.6 seconds after
            // start, the indicator turns aqua, calc.start is set and pressedAC replaces the OS
            // text before the timer stops.
            if (cnt < 3) Invalidate();
            cnt++;
            if (cnt >= 8)
            {
                Indicator.ForeColor = Color.Aqua;
                calc.start = true;
                calc.pressedAC();
                osView.Stop();
            }
        }
        #endregion
    }
}
