using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace RANDCREATURE.Tests
{
	public class StartTests
	{
		[Fact]
		public void AnsweredCountGivesThatManyCreaturesEachNamedAndDescribed()
		{
			UserSession user = new UserSession();
			user.SetClothing("0");
			user.Start();
			user.Answer("How many creatures", "12");
			string creatures = user.ReadWhenClosed("creature_random_rc.txt");
			Assert.Equal(12, Regex.Matches(creatures, @"\[CREATURE:").Count);
			foreach (string creature in Regex.Split(creatures, @"(?=\[CREATURE:)").Skip(1))
			{
				Assert.Contains("\t[NAME:", creature);
				Assert.Contains("\t[DESCRIPTION:", creature);
			}
		}

		[Fact]
		public void CountBelowTenIsKeptToTen()
		{
			UserSession user = new UserSession();
			user.SetClothing("0");
			user.Start();
			user.Answer("How many creatures", "5");
			Assert.Equal(10, Regex.Matches(user.ReadWhenClosed("creature_random_rc.txt"), @"\[CREATURE:").Count);
		}
	}
}
