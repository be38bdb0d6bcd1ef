/*
 * Runs Module1.Main on its own STA thread from a fresh temporary working directory. An
 * Application.Idle handler closes the first visible form so that Main can return. The tests then
 * check the returned code, the window title and the LicenseManager.log file written in that
 * directory: no log without the logging argument, and exactly two lines, ending in the start and
 * close messages, with it.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class MainTests
{
	/// <summary>
	/// Runs Module1.Main as the program runs it, in a fresh working directory, and closes the
	/// window once it is shown.
	/// </summary>
	private static int Run(string[] args, out string title, out string directory)
	{
		string shown = null;
		int result = -1;
		directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Directory.CreateDirectory(directory);
		Environment.CurrentDirectory = directory;
		Thread thread = new Thread(() =>
		{
			EventHandler close = (sender, e) =>
			{
				// Idle fires again and again while the message loop runs, so the null check
				// records and closes only the first visible form.
				if (Application.OpenForms.Count > 0 && Application.OpenForms[0].Visible && shown == null)
				{
					shown = Application.OpenForms[0].Text;
					Application.OpenForms[0].Close();
				}
			};
			Application.Idle += close;
			result = Module1.Main(args);
			Application.Idle -= close;
		});
		// A background thread cannot keep the test process alive if Join times out.
		thread.IsBackground = true;
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		Assert.True(thread.Join(TimeSpan.FromMinutes(1)), "the window was not shown and closed");
		title = shown;
		return result;
	}

	[Fact]
	public void StartOpensTheWindowAndEndsWithZeroWithoutALog()
	{
		string title, directory;
		Assert.Equal(0, Run(new string[0], out title, out directory));
		Assert.Equal("License Manager", title);
		Assert.False(File.Exists(Path.Combine(directory, "LicenseManager.log")));
	}

	[Fact]
	public void LoggingWritesTheStartAndCloseLines()
	{
		string title, directory;
		Assert.Equal(0, Run(new[] { "logging" }, out title, out directory));
		Assert.Equal("License Manager", title);
		string[] lines = File.ReadAllLines(Path.Combine(directory, "LicenseManager.log"));
		Assert.Equal(2, lines.Length);
		Assert.EndsWith("logging started", lines[0]);
		Assert.EndsWith("window closed", lines[1]);
	}
}
