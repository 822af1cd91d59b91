/*
 * Runs DotTailForm's message loop on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace Evmevan.DotTail
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new DotTailForm());
        }
    }
}
