/*
 * Keeps the calculator's settings in the current user's registry under myPathInReg, with the
 * program directory in a Path subkey and skin, window position and opacity in an Info subkey.
 * Registration creates both subkeys from the current field values, GetAll reads them back into the
 * fields, and SetPos, SetSkin and SetOpacity each rewrite one part. GetAll throws when the key is
 * absent, and Form1 then calls Registration. Opacity is held between OpacityMin and 1.0, and the
 * position is clamped to the screen when it is written.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace GlassCalc
{
    class Reg
    {
        public String MyDir;
        // Что читаем и записываем в реестр 
        public String autor = "J.Doe (jdoe@mail.example)";
        public int skin = 0;
        public int pos_x = 100;
        public int pos_y = 100;
        public String myPathInReg = "Software\\J_Doe\\Glass_Calc";
        /// <summary>
        /// The window size is supplied by the form; SetPos uses it as the margin that keeps the
        /// whole window inside the working area.
        /// </summary>
        public int W;
        public int H;
        public double Opacity = 1.0;
        public double OpacityMin = 0.5;

        #region FIRST REGISTRATION
        // При первом запуске программы создаем объекты и параметры в реестре ....
        public void Registration()
        {
            // где стоит наша программа
            MyDir = Directory.GetCurrentDirectory();
            // CreateSubKey opens the key if it already exists, so running this again overwrites
            // the values instead of failing.
            using (RegistryKey Okey = Registry.CurrentUser.CreateSubKey(myPathInReg))
            using (RegistryKey S1key = Okey.CreateSubKey("Path"))
            using (RegistryKey S2key = Okey.CreateSubKey("Info"))
            {
                S1key.SetValue("Main_Path", MyDir);
                S2key.SetValue("Version", 1.05);
                S2key.SetValue("Autor", autor);
                S2key.SetValue("skin", skin);
                S2key.SetValue("pos_x", pos_x);
                S2key.SetValue("pos_y", pos_y);
                S2key.SetValue("Opacity", Opacity);
            }
        }
        #endregion

        #region ИЗВЛЕЧЕНИЕ ДАННЫХ ИЗ РЕЕСТРА
        public void GetAll()
        {
            // OpenSubKey returns null for a missing key, so on first run the next line throws a
            // NullReferenceException, which ReadReg catches.
            using (RegistryKey Okey = Registry.CurrentUser.OpenSubKey(myPathInReg))
            using (RegistryKey S2key = Okey.OpenSubKey("Info"))
            {
                // A missing value reads as null and converts to 0, so a lost Opacity becomes 0 and
                // is then raised to 0.5 below.
                skin = Convert.ToInt32(S2key.GetValue("skin"));
                pos_x = Convert.ToInt32(S2key.GetValue("pos_x"));
                pos_y = Convert.ToInt32(S2key.GetValue("pos_y"));
                Opacity = Convert.ToDouble(S2key.GetValue("Opacity"));
                // чтоб не скрывалась форма под курсором когда хорошо прозрачная
                if (Opacity < OpacityMin) Opacity = OpacityMin;
            }


        }
        #endregion

        #region ЗАПИСЬ ПАРАМЕТРОВ В РЕЕСТР
        public void SetPos()
        {
            Rectangle WorkingArea = SystemInformation.WorkingArea;
            int X_max = WorkingArea.Width;
            int Y_max = WorkingArea.Height;
            // For example, with a working area 1920 wide and W = 320, a saved x of 1800 becomes
            // 1600, and -5 becomes 0.
            if (pos_x < 0) pos_x = 0; else if (pos_x > X_max - W) pos_x = X_max - W;
            if (pos_y < 0) pos_y = 0; else if (pos_y > Y_max - H) pos_y = Y_max - H;
            using (RegistryKey Okey = Registry.CurrentUser.CreateSubKey(myPathInReg))
            using (RegistryKey S2key = Okey.CreateSubKey("Info"))
            {
                S2key.SetValue("pos_x", pos_x);
                S2key.SetValue("pos_y", pos_y);
            }
        }

        public void SetSkin()
        {
            using (RegistryKey Okey = Registry.CurrentUser.CreateSubKey(myPathInReg))
            using (RegistryKey S2key = Okey.CreateSubKey("Info"))
            {
                S2key.SetValue("skin", skin);
            }
        }
        public void SetOpacity()
        {
            // Out-of-range values are clamped before writing, so 0.3 becomes 0.5 and 1.2 becomes
            // 1.0.
            if (Opacity < OpacityMin) Opacity = OpacityMin;
            if (Opacity > 1.0) Opacity = 1.0;
            using (RegistryKey Okey = Registry.CurrentUser.CreateSubKey(myPathInReg))
            using (RegistryKey S2key = Okey.CreateSubKey("Info"))
            {
                S2key.SetValue("Opacity", Opacity);
            }
        }
        #endregion
    }
}
