/*
 * Starts the viewer by running RLEViewerForm as the main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace RLEViewer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new RLEViewerForm());
        }
    }
}
