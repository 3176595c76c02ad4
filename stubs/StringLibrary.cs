// Stand-in for the KPL runtime's StringLibrary, written from this program's calls.
// String positions and the arrays that Split returns are 1-based, as in KPL.
using System;
using System.Text.RegularExpressions;

namespace StringLibrary
{
	public static class Strings
	{
		public static Array Split(string text, string delimiter)
		{
			return Split(text, delimiter, false);
		}

		/// <summary>With removeEmpty true, empty fields are dropped.</summary>
		public static Array Split(string text, string delimiter, bool removeEmpty)
		{
			string[] fields = text.Split(new string[] { delimiter }, removeEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
			Array result = Array.CreateInstance(typeof(string), new int[] { fields.Length }, new int[] { 1 });
			for (int i = 0; i < fields.Length; i++)
			{
				result.SetValue(fields[i], i + 1);
			}
			return result;
		}

		public static int Length(string text)
		{
			return text.Length;
		}

		/// <summary>A read past the end gives what is there, or "".</summary>
		public static string SubString(string text, int start, int length)
		{
			if (start > text.Length)
			{
				return "";
			}
			return text.Substring(start - 1, Math.Min(length, text.Length - start + 1));
		}

		/// <summary>The 1-based position of find at or after start, or -1.</summary>
		public static int IndexOf(string text, string find, int start)
		{
			return IndexOf(text, find, start, false);
		}

		public static int IndexOf(string text, string find, int start, bool ignoreCase)
		{
			int index = text.IndexOf(find, start - 1, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
			return index == -1 ? -1 : index + 1;
		}

		public static string Replace(string text, string oldText, string newText)
		{
			return Replace(text, oldText, newText, false);
		}

		public static string Replace(string text, string oldText, string newText, bool ignoreCase)
		{
			if (!ignoreCase)
			{
				return text.Replace(oldText, newText);
			}
			return Regex.Replace(text, Regex.Escape(oldText), newText.Replace("$", "$$"), RegexOptions.IgnoreCase);
		}

		public static string Remove(string text, int start, int count)
		{
			return text.Remove(start - 1, count);
		}

		public static bool StartsWith(string text, string start)
		{
			return text.StartsWith(start, StringComparison.Ordinal);
		}

		public static bool EndsWith(string text, string end, bool ignoreCase)
		{
			return text.EndsWith(end, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		}

		public static string ToLowerCase(string text)
		{
			return text.ToLower();
		}

		public static string ToUpperCase(string text)
		{
			return text.ToUpper();
		}
	}
}
