// Stand-in for the KPL host's program window, in Windows Forms, written from this program's calls:
// one window with a console area, a drawing area and a status line. The window lives on a UI thread
// of its own, so the program's thread can wait in Console.ReadInt or Shell.Delay while it stays
// live. Closing the window ends the program, as the KPL host did.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RuntimeLibrary
{
	public static class ProgramWindow
	{
		private static readonly object creating = new object();
		private static Thread uiThread;
		private static Form form;
		private static Panel console;
		private static TextBox consoleText;
		private static TextBox input;
		private static ToolStripStatusLabel status;
		private static PictureBox drawing;
		private static readonly BlockingCollection<string> typedLines = new BlockingCollection<string>();
		private static readonly List<Tuple<string, Font, Point>> printed = new List<Tuple<string, Font, Point>>();

		internal static Font font = new Font(FontFamily.GenericSansSerif, 10);
		internal static Point position = Point.Empty;

		/// <summary>Blocks until the window has closed.</summary>
		public static void WaitForExit()
		{
			if (uiThread != null)
			{
				uiThread.Join();
			}
		}

		/// <summary>Runs the action on the window's thread, opening the window first if need be.</summary>
		internal static void Invoke(Action action)
		{
			lock (creating)
			{
				if (form == null)
				{
					Open();
				}
			}
			form.Invoke(action);
		}

		private static void Open()
		{
			ManualResetEvent shown = new ManualResetEvent(false);
			uiThread = new Thread(delegate()
			{
				form = new Form();
				form.Width = 800;
				form.Height = 600;
				drawing = new PictureBox();
				drawing.Dock = DockStyle.Fill;
				drawing.BackColor = Color.White;
				drawing.Paint += delegate(object sender, PaintEventArgs e)
				{
					foreach (Tuple<string, Font, Point> text in printed)
					{
						e.Graphics.DrawString(text.Item1, text.Item2, Brushes.Black, text.Item3);
					}
				};
				consoleText = new TextBox();
				consoleText.Multiline = true;
				consoleText.ReadOnly = true;
				consoleText.ScrollBars = ScrollBars.Vertical;
				consoleText.Dock = DockStyle.Top;
				consoleText.Height = 100;
				input = new TextBox();
				input.Dock = DockStyle.Top;
				input.KeyDown += delegate(object sender, KeyEventArgs e)
				{
					if (e.KeyCode == Keys.Enter)
					{
						e.SuppressKeyPress = true;
						consoleText.AppendText(input.Text + "\r\n");
						typedLines.Add(input.Text);
						input.Text = "";
					}
				};
				console = new Panel();
				console.Dock = DockStyle.Top;
				console.Height = consoleText.Height + input.Height;
				console.Visible = false;
				console.Controls.Add(input);
				console.Controls.Add(consoleText);
				StatusStrip statusStrip = new StatusStrip();
				status = new ToolStripStatusLabel();
				statusStrip.Items.Add(status);
				form.Controls.Add(drawing);
				form.Controls.Add(console);
				form.Controls.Add(statusStrip);
				form.Shown += delegate { shown.Set(); };
				form.FormClosed += delegate { Environment.Exit(0); };
				Application.Run(form);
			});
			uiThread.SetApartmentState(ApartmentState.STA);
			uiThread.IsBackground = true;
			uiThread.Start();
			shown.WaitOne();
		}

		internal static void SetTitle(string title)
		{
			Invoke(delegate { form.Text = title; });
		}

		internal static void SetStatus(string text)
		{
			Invoke(delegate { status.Text = text; });
		}

		internal static void Alert(string message, string title)
		{
			Invoke(delegate { MessageBox.Show(form, message, title); });
		}

		/// <summary>Shows the prompt in the console area and waits for a line typed and ended with Enter.</summary>
		internal static string ReadLine(string prompt)
		{
			Invoke(delegate
			{
				consoleText.AppendText(prompt + "\r\n");
				console.Visible = true;
				input.Focus();
			});
			return typedLines.Take();
		}

		internal static void HideConsole()
		{
			Invoke(delegate { console.Visible = false; });
		}

		internal static void ClearConsole()
		{
			Invoke(delegate
			{
				consoleText.Text = "";
				input.Text = "";
			});
		}

		/// <summary>Writes the text in the drawing area at the current point, in the current font.</summary>
		internal static void Print(string text)
		{
			Invoke(delegate
			{
				printed.Add(Tuple.Create(text, font, position));
				drawing.Invalidate();
			});
		}
	}

	public static class Shell
	{
		public static int ArrayLength(Array array)
		{
			return array.Length;
		}

		public static int ConvertToInteger(object value)
		{
			return Convert.ToInt32(value);
		}

		public static string ConvertToString(object value)
		{
			return Convert.ToString(value);
		}

		public static bool ConvertToBoolean(object value)
		{
			return Convert.ToBoolean(value);
		}

		public static void Status(string text)
		{
			ProgramWindow.SetStatus(text);
		}

		public static void Delay(int milliseconds)
		{
			Thread.Sleep(milliseconds);
		}

		public static void Alert(string message, string title)
		{
			ProgramWindow.Alert(message, title);
		}

		public static void SetWindowTitle(string title)
		{
			ProgramWindow.SetTitle(title);
		}

		/// <summary>This window has no toolbar to hide.</summary>
		public static void HideToolbar()
		{
		}
	}
}

namespace ConsoleLibrary
{
	public static class Console
	{
		public static int ReadInt(string prompt)
		{
			return ConsoleReadInt(prompt, true);
		}

		/// <summary>
		/// Returns the whole number typed into the console area; anything else is asked again. The
		/// only caller passes true for the second argument, and the prompt always stands on a line of
		/// its own here.
		/// </summary>
		public static int ConsoleReadInt(string prompt, bool newLine)
		{
			int value;
			while (!int.TryParse(RuntimeLibrary.ProgramWindow.ReadLine(prompt).Trim(), out value))
			{
			}
			return value;
		}

		public static void Hide()
		{
			RuntimeLibrary.ProgramWindow.HideConsole();
		}

		public static void Clear()
		{
			RuntimeLibrary.ProgramWindow.ClearConsole();
		}
	}
}

namespace DrawingLibrary
{
	public static class Drawing
	{
		/// <summary>Lifts or lowers the pen; this window draws no lines, so only the text is shown.</summary>
		public static void Pen(bool down)
		{
		}

		public static void SetFont(string name, float size, bool bold, bool italic, bool underline)
		{
			FontStyle style = (bold ? FontStyle.Bold : 0) | (italic ? FontStyle.Italic : 0) | (underline ? FontStyle.Underline : 0);
			RuntimeLibrary.ProgramWindow.font = new Font(name, size, style);
		}

		public static void Print(string text)
		{
			RuntimeLibrary.ProgramWindow.Print(text);
		}

		public static void MoveTo(int x, int y)
		{
			RuntimeLibrary.ProgramWindow.position = new Point(x, y);
		}
	}
}
