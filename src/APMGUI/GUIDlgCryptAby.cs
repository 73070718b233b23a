/*
 * Runs the form under a message filter that is added before the message loop starts.
 */
using System;
using System.Windows.Forms;

namespace APMPD
{
	public class GUIDlgCryptAby : Form
	{
		public void DoShowNormal()
		{
			Show();
			// Show keeps a minimized window minimized, so the state is set to Normal to restore
			// it.
			WindowState = FormWindowState.Normal;
		}

		[STAThread]
		static void Main()
		{
			GUIDlgCryptAby dialog = new GUIDlgCryptAby();
			using (APMGUI.LSMessageFilter filter = new APMGUI.LSMessageFilter(dialog))
			{
				Application.AddMessageFilter(filter);
				Application.Run(dialog);
			}
		}
	}
}
