/*
 * Checks the English message table that the labels read. Every id from 1 to 546 has text, an id
 * past the table gives an empty string, and a language with no table of its own gives the English
 * text.
 */
using Xunit;

namespace Tests
{
	// The message table the labels are filled from.
	public class LocalizationTests
	{
		[Fact]
		public void EveryIdTheCodeReadsHasAText()
		{
			LocalizationDB db = LocalizationDB.Load("en");
			for (int id = 1; id <= 546; id++) Assert.False(string.IsNullOrEmpty(db.GetMessage(id)), "message " + id);
			Assert.Equal("My Booty", db.GetMessage(11));
			Assert.Equal("", db.GetMessage(547));
		}

		[Fact]
		public void ALanguageWithoutItsTableFallsBackToEnglish()
		{
			Assert.Equal(LocalizationDB.Load("en").GetMessage(13), LocalizationDB.Load("fr").GetMessage(13));
		}
	}
}
