/*
 * Asks for fewer than ten creatures and checks that the creature file still holds ten, each with a
 * name line and a description line.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace RANDCREATURE.Tests
{
	public class StartTests
	{
		[Fact]
		public void CountBelowTenGivesTenCreaturesEachNamedAndDescribed()
		{
			UserSession user = new UserSession();
			user.SetClothing("0");
			user.Start();
			user.Answer("How many creatures", "5");
			string[] creatures = Regex.Split(user.ReadWhenClosed("creature_random_rc.txt"), @"(?=\[CREATURE:)").Skip(1).ToArray();
			Assert.Equal(10, creatures.Length);
			foreach (string creature in creatures)
			{
				Assert.Contains("\t[NAME:", creature);
				Assert.Contains("\t[DESCRIPTION:", creature);
			}
		}
	}
}
