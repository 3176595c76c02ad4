using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RANDCREATURE.Tests
{
	/// <summary>
	/// Runs the program as its user would: in a fresh temporary working folder holding copies of the
	/// data files, Run on a thread of its own, answers typed into the program window.
	/// </summary>
	public class UserSession
	{
		public readonly string Folder;

		public UserSession()
		{
			Folder = Path.Combine(Path.GetTempPath(), "randcreature-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			foreach (string data in Directory.GetFiles(Path.GetDirectoryName(typeof(UserSession).Assembly.Location), "*.txt"))
			{
				File.Copy(data, Path.Combine(Folder, Path.GetFileName(data)));
			}
			Environment.CurrentDirectory = Folder;
		}

		public string PathOf(string name)
		{
			return Path.Combine(Folder, name);
		}

		public void SetClothing(string value)
		{
			File.WriteAllText(PathOf("Randomdat.txt"), File.ReadAllText(PathOf("Randomdat.txt")).Replace("Clothing=?", "Clothing=" + value));
		}

		public void Start()
		{
			Thread thread = new Thread(new RANDCREATURE().Run);
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>Waits until the console area shows the prompt, then types the answer and Enter.</summary>
		public void Answer(string prompt, string answer)
		{
			Form window = null;
			TextBox input = null;
			Until(delegate
			{
				window = Application.OpenForms.Cast<Form>().FirstOrDefault();
				if (window == null)
				{
					return false;
				}
				bool asked = false;
				window.Invoke(new Action(delegate
				{
					TextBox[] boxes = window.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<TextBox>().ToArray();
					input = boxes.First(b => !b.ReadOnly);
					asked = input.Parent.Visible && boxes.First(b => b.ReadOnly).Text.Contains(prompt);
				}));
				return asked;
			});
			window.Invoke(new Action(delegate
			{
				input.Focus();
			}));
			Xdotool("type --delay 50 " + answer);
			Xdotool("key Return");
		}

		private static void Xdotool(string arguments)
		{
			using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
			{
				xdotool.WaitForExit();
			}
		}

		/// <summary>Waits until the program has closed the file it writes.</summary>
		public string ReadWhenClosed(string name)
		{
			Until(delegate
			{
				try
				{
					using (new FileStream(PathOf(name), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
					{
						return true;
					}
				}
				catch (IOException)
				{
					return false;
				}
			});
			return File.ReadAllText(PathOf(name));
		}

		private static void Until(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddMinutes(3);
			while (!done())
			{
				Assert.True(DateTime.Now < end, "the program did not get there in time");
				Thread.Sleep(100);
			}
		}
	}
}
