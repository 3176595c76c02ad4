// Stand-in for the KPL runtime's FileIO library, written from this program's calls.
// File names are relative to the current directory.
using System.IO;

namespace FileIO
{
	public static class FileIO
	{
		public static TextInputFile OpenTextFile(string name)
		{
			return new TextInputFile { reader = new StreamReader(name) };
		}

		public static TextOutputFile CreateTextFile(string name)
		{
			return new TextOutputFile { writer = new StreamWriter(name) };
		}
	}

	public class TextInputFile
	{
		internal StreamReader reader;

		public bool EndOfFile
		{
			get { return reader.EndOfStream; }
		}

		public string ReadLine()
		{
			return reader.ReadLine();
		}

		public void Close()
		{
			reader.Close();
		}
	}

	public class TextOutputFile
	{
		internal StreamWriter writer;

		public void Write(string text)
		{
			writer.Write(text);
		}

		public void WriteLine(string text)
		{
			writer.WriteLine(text);
		}

		public void Close()
		{
			writer.Close();
		}
	}
}
