/*
 * Checks that the first-run clothing answer replaces the question line in Randomdat.txt, for both
 * spellings of that line, and leaves every other line unchanged.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace RANDCREATURE.Tests
{
	public class ClothingTests
	{
		[Theory]
		[InlineData("Clothing=?")]
		[InlineData("clothes=?")]
		public void FirstRunAnswerIsSavedInPlaceOfTheQuestion(string question)
		{
			UserSession user = new UserSession();
			File.WriteAllText(user.PathOf("Randomdat.txt"), File.ReadAllText(user.PathOf("Randomdat.txt")).Replace("Clothing=?", question));
			string[] before = File.ReadAllLines(user.PathOf("Randomdat.txt"));
			user.Start();
			user.Answer("Do you want the generated civs to have clothing?", "1");
			user.Answer("How many creatures", "10");
			// Waiting for the creature file to close makes sure the run is over before
			// Randomdat.txt is read back.
			user.ReadWhenClosed("creature_random_rc.txt");
			Assert.Contains(question, before);
			Assert.Equal(before.Select(line => line == question ? "Clothing=1" : line), File.ReadAllLines(user.PathOf("Randomdat.txt")));
		}
	}
}
