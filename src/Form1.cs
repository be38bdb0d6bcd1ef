using System;
using System.IO;
using System.Windows.Forms;

namespace LicenseManager
{
	public class Form1 : Form
	{
		private bool logging;

		public void init()
		{
			this.Text = "License Manager";
			this.ClientSize = new System.Drawing.Size(480, 320);
		}

		/// <summary>
		/// From here on the run is logged to LicenseManager.log in the working directory, one line
		/// with date and time when logging starts and one when the window closes.
		/// </summary>
		public void enableLogging()
		{
			this.logging = true;
			this.log("logging started");
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (this.logging)
			{
				this.log("window closed");
			}
			base.OnFormClosed(e);
		}

		private void log(string text)
		{
			File.AppendAllText("LicenseManager.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
		}
	}
}
