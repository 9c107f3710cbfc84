/*
 * Starts the Windows Forms application and runs the TestViewer form until it closes.
 */
using System;
using System.Windows.Forms;

namespace TFG
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new TestViewer());
        }
    }
}
