/*
 * Entry point: runs DrawerForm as the main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace Drawer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new DrawerForm());
        }
    }
}
