/*
 * Runs the program once through the window for 1000 creatures, shared by all four tests as a class
 * fixture. Before the run, a test tag with recognisable descriptor words is inserted under the tag
 * data heading. The tests split the creature file at each [CREATURE: header and check
 * descriptions, colour modifier frequencies, cluster numbers and one body-type rule.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace RANDCREATURE.Tests
{
	/// <summary>One run of 1000 creatures, on tag data with a tag that every creature gets.</summary>
	public class CreatureRun
	{
		public const string Adjective = "glimmerous";
		public static readonly string[] GroupWords = { "a zorbulent hide", "a quellish snout" };
		public readonly string[] Creatures;

		public CreatureRun()
		{
			UserSession user = new UserSession();
			user.SetClothing("0");
			string data = File.ReadAllText(user.PathOf("Randomdat.txt"));
			string tag = "![TEST_TAG];1000\nadj:" + Adjective + "\n+desc:" + GroupWords[0] + "\n+desc:" + GroupWords[1] + "\ndesc:X\n";
			// If the data file lacks the heading line ending in \n exactly, Replace inserts
			// nothing and the tag never reaches the run.
			File.WriteAllText(user.PathOf("Randomdat.txt"), data.Replace("((TAG DATA))\n", "((TAG DATA))\n" + tag));
			user.Start();
			user.Answer("How many creatures", "1000");
			// The lookahead split keeps each header with its creature, and Skip(1) drops the text
			// before the first header.
			Creatures = Regex.Split(user.ReadWhenClosed("creature_random_rc.txt"), @"(?=\[CREATURE:)").Skip(1).ToArray();
		}

		public string[] Lines(string tag)
		{
			// A line counts only when the tag is followed by a colon, so a name that merely
			// contains the tag word elsewhere does not match.
			return Creatures.SelectMany(creature => creature.Split('\n')).Where(line => line.Contains("[" + tag + ":")).ToArray();
		}
	}

	public class CreatureRawTests : IClassFixture<CreatureRun>
	{
		private readonly CreatureRun run;

		public CreatureRawTests(CreatureRun run)
		{
			this.run = run;
		}

		[Fact]
		public void TagDescriptorWordsReachTheDescription()
		{
			Assert.Equal(1000, run.Creatures.Length);
			string[] descriptions = run.Lines("DESCRIPTION");
			Assert.Contains(descriptions, line => line.Contains(" " + CreatureRun.Adjective + " "));
			Assert.Contains(descriptions, line => CreatureRun.GroupWords.Any(line.Contains));
		}

		[Fact]
		public void ColourModifiersHaveOneFrequency()
		{
			Assert.NotEmpty(run.Lines("TL_COLOR_MODIFIER"));
			Assert.DoesNotContain(run.Lines("TL_COLOR_MODIFIER"), line => line.EndsWith(":1:1]"));
		}

		[Fact]
		public void ClusterMinimumIsAtMostItsMaximumAndNotAlwaysOne()
		{
			// A line that doesn't fit the pattern gives empty groups, and int.Parse then throws,
			// failing the test.
			int[][] clusters = run.Lines("CLUSTER_NUMBER").Select(line => Regex.Match(line, @"\[CLUSTER_NUMBER:(\d+):(\d+)\]")).Select(match => new[] { int.Parse(match.Groups[1].Value), int.Parse(match.Groups[2].Value) }).ToArray();
			Assert.NotEmpty(clusters);
			Assert.All(clusters, cluster => Assert.True(cluster[0] <= cluster[1]));
			Assert.Contains(clusters, cluster => cluster[0] > 1);
		}

		[Fact]
		public void BodyTypeRulesReadTheFinishedBodyTag()
		{
			Assert.Contains(run.Creatures, creature => creature.Contains("[BODY:BODY_WITH_HEAD_FLAG") && creature.Contains("with a mouth on the bottom of its body"));
		}
	}
}
