/*
 * Starts the desktop program: enables visual styles, keeps GDI text rendering as the control
 * default, and runs Form_Main's message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace DeviceConnect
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
            Application.Run(new Form_Main());
        }
    }
}
