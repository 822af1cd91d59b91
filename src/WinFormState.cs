/*
 * Captures a form's normal-state position, size and window state, then reapplies them later.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Evmevan.DotTail
{
    public class WinFormState
    {
        public FormWindowState WindowState;
        public int X;
        public int Y;
        public int Width;
        public int Height;

        /// <summary>
        /// A minimised form is recorded as Normal. Any other non-normal form is switched to Normal
        /// first so that DesktopBounds gives its normal bounds, and the form stays in Normal
        /// afterwards.
        /// </summary>
        public void SaveState(Form form)
        {
            if (form.WindowState == FormWindowState.Minimized)
            {
                form.WindowState = FormWindowState.Normal;
            }
            this.WindowState = form.WindowState;
            if (form.WindowState != FormWindowState.Normal)
            {
                form.WindowState = FormWindowState.Normal;
            }
             this.X = form.DesktopBounds.X;
            this.Y = form.DesktopBounds.Y;
            this.Width = form.DesktopBounds.Width;
            this.Height = form.DesktopBounds.Height;
        }

        public void LoadState(Form form)
        {
            // A saved X beyond the right edge of the screen found for the saved point is moved
            // back to that screen's corner. Bounds are set before the window state, so a maximised
            // form returns to the saved size.
            Rectangle screen = Screen.GetBounds(new Point(X, Y));
            if (X > screen.X + screen.Width)
            {
                X = screen.X;
                Y = screen.Y;
            }

            form.DesktopBounds = new Rectangle(X, Y, Width, Height);
            form.WindowState = WindowState;
        }

    }
}
