using System.IO;
using System.Linq;
using Xunit;

namespace RANDCREATURE.Tests
{
	public class ClothingTests
	{
		[Fact]
		public void FirstRunAnswerIsSavedInPlaceOfTheQuestion()
		{
			UserSession user = new UserSession();
			string[] before = File.ReadAllLines(user.PathOf("Randomdat.txt"));
			user.Start();
			user.Answer("Do you want the generated civs to have clothing?", "1");
			user.Answer("How many creatures", "10");
			user.ReadWhenClosed("creature_random_rc.txt");
			Assert.Contains("Clothing=?", before);
			Assert.Equal(before.Select(line => line == "Clothing=?" ? "Clothing=1" : line), File.ReadAllLines(user.PathOf("Randomdat.txt")));
		}
	}
}
