/*
 * Starts the message loop on a single-threaded apartment thread with a MainForm built from the
 * command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace TextKoshou
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。args[0] があれば、そのファイルのテキストを最初のタブに読み込みます。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, so it comes before the MainForm
            // constructor.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args));
        }
    }
}
