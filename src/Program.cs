/*
 * Runs the SD_Update window as the application's main form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace GarveTia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new SD_Update());
        }
    }
}
