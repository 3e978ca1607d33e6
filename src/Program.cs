/*
 * Turns on visual styles, sets the default text rendering, then runs the main frame's message loop
 * until that form closes.
 */
using System;
using System.Windows.Forms;
using WhitePixel.WhitePixelMain.View;

namespace WhitePixel
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new WhitePixelMainView());
        }
    }
}
