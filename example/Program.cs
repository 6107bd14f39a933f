using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Example
{
	/// <summary>
	/// Does the host controls' part: builds the host's objects, calls each job's entry point and prints what comes back.
	/// Run with a job word to open that job directly, or with none for a window with a button per job.
	/// </summary>
	internal static class Program
	{
		private static readonly KeyValuePair<string, Action<IWin32Window>>[] Jobs =
		{
			Job("hyperlink", FormattedText.HyperLink),
			Job("font", FormattedText.Font),
			Job("image", FormattedText.Image),
			Job("ribbon", RibbonJob.Ribbon),
			Job("qat", RibbonJob.Qat),
			Job("filter", Filter.Run),
			Job("condition", Condition.Run),
			Job("checkglyph", Glyphs.CheckGlyph),
			Job("radioglyph", Glyphs.RadioGlyph),
		};

		private static KeyValuePair<string, Action<IWin32Window>> Job(string word, Action<IWin32Window> run)
		{
			return new KeyValuePair<string, Action<IWin32Window>>(word, run);
		}

		[STAThread]
		private static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			if (args.Length == 0)
			{
				Application.Run(MainWindow());
				return 0;
			}

			foreach (KeyValuePair<string, Action<IWin32Window>> job in Jobs)
			{
				if (job.Key == args[0])
					return Run(job.Value, null) ? 0 : 1;
			}

			Console.Error.WriteLine("usage: Example.exe [" + string.Join("|", Array.ConvertAll(Jobs, j => j.Key)) + "]");
			return 2;
		}

		private static bool Run(Action<IWin32Window> job, IWin32Window owner)
		{
			try
			{
				job(owner);
				return true;
			}
			catch (System.ComponentModel.LicenseException e)
			{
				Console.WriteLine("Licence refused: " + e.Message);
				return false;
			}
		}

		private static Form MainWindow()
		{
			Form window = new Form();
			window.Text = "Support dialogs";
			window.StartPosition = FormStartPosition.CenterScreen;
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Fill;
			panel.FlowDirection = FlowDirection.TopDown;
			foreach (KeyValuePair<string, Action<IWin32Window>> job in Jobs)
			{
				Button button = new Button();
				button.Text = job.Key;
				button.AutoSize = true;
				Action<IWin32Window> run = job.Value;
				button.Click += delegate { Run(run, window); };
				panel.Controls.Add(button);
			}
			window.Controls.Add(panel);
			return window;
		}
	}
}
