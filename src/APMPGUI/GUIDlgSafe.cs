/*
 * Runs the form under a message filter that is also given a newly created native owner.
 */
using System;
using System.Windows.Forms;

namespace APMPGUI
{
    public class GUIDlgSafe : Form
    {
        public void DoShowNormal()
        {
            Show();
            WindowState = FormWindowState.Normal;
        }

        [STAThread]
        static unsafe void Main()
        {
            GUIDlgSafe dialog = new GUIDlgSafe();
            // The test expects the filter to take its own reference on this owner and to drop it
            // on Dispose.
            using (LSMessageFilter filter = new LSMessageFilter(NativeMethods.CreateLSOwner(), dialog))
            {
                Application.AddMessageFilter(filter);
                Application.Run(dialog);
            }
        }
    }
}
