/*
 * Starts the Windows Forms application on an STA thread, turning on visual styles before running
 * Form1 as the main window.
 */
using System;
using System.Windows.Forms;

namespace Neural {
    static class Program {
        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
