/*
 * Drives the program's civilisation steps directly, without the window. One test runs the setup
 * and word methods in order and checks the entity file and the random language. The other feeds
 * two words to Splitword and checks which runs land in each of its four lists.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace RANDCREATURE.Tests
{
	public class CivilisationTests
	{
		[Fact]
		public void EntityNamesItsCreatureAndGetsALanguageWithEveryWord()
		{
			UserSession user = new UserSession();
			user.SetClothing("0");
			RANDCREATURE program = new RANDCREATURE();
			program.RandomData();
			program.stuffinit();
			program.wordcrafterstart();
			program.FullBP();
			string name = program.WordCrafter();
			program.AddEntity("1ABCDEFGH", name);
			// Both output files are closed before they are read back, so their writers have
			// flushed.
			program.DFLC.Close();
			program.entityfile.Close();

			Assert.Contains("[ENTITY:" + name + "]\n\t[CREATURE:CREATURE_1ABCDEFGH_RC]\n", File.ReadAllText(user.PathOf("entity_random_rc.txt")));
			string language = File.ReadAllText(user.PathOf("language_RANDOM.txt"));
			Assert.Contains("[TRANSLATION:" + name.ToUpper() + "]\n", language);
			// Skip(5) passes the first five lines, and each remaining line gives its text between
			// the first and second colon; every such word must appear as exactly one T_WORD entry.
			string[] words = File.ReadAllLines(user.PathOf("language_DWARF.txt")).Skip(5).Select(line => line.Split(':')[1]).ToArray();
			Assert.NotEmpty(words);
			foreach (string word in words)
			{
				Assert.Single(Regex.Matches(language, @"\t\[T_WORD:" + word + ":"));
			}
			Assert.Equal(words.Length, Regex.Matches(language, @"\[T_WORD:").Count);
		}

		[Fact]
		public void SplitwordFilesEachRunOfAWordOnce()
		{
			RANDCREATURE program = new RANDCREATURE();
			program.CorV();
			program.Splitword("bat");
			program.Splitword("stra");
			Assert.Equal(new[] { "b", "str" }, Items(program.cs));
			Assert.Equal(new[] { "a" }, Items(program.vm));
			Assert.Equal(new[] { "t" }, Items(program.ce));
			Assert.Equal(new[] { "a" }, Items(program.ve));
		}

		private static string[] Items(Collections.StringList list)
		{
			// Item is 1-based, so the range runs from 1 to Count; an empty list gives an empty
			// array.
			return Enumerable.Range(1, list.Count).Select(list.Item).ToArray();
		}
	}
}
