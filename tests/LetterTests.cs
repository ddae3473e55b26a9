/*
 * Checks how Letter compares. The tests expect == and != to weigh text and character but not
 * score, and Equals to weigh score as well. A tile restored without a value is expected to equal
 * Letter.empty, whatever its other fields hold.
 */
using BrireTix.WordGameBuilder;
using Xunit;

public class LetterTests {

	[Fact]
	public void OperatorIgnoresScoreAndEqualsDoesNot() {
		Letter a = new Letter("a", 'a', 1);
		Assert.True(a == new Letter("a", 'a', 5));
		Assert.False(a.Equals(new Letter("a", 'a', 5)));
		Assert.True(a.Equals(new Letter("a", 'a', 1)));
		Assert.True(a != new Letter("b", 'a', 1));
		Assert.True(a != new Letter("a", 'b', 1));
	}

	[Fact]
	public void RestoredTileKeepsItsFieldsAndEmptyTilesAreEqual() {
		Letter restored = new Letter(new SerializedLetter { text = "ñ", character = "ñ", score = 8, hasValue = true });
		Assert.Equal(new Letter("ñ", 'ñ', 8), restored);
		// hasValue false is expected to outweigh the text, character and score given.
		Letter emptyWithText = new Letter(new SerializedLetter { text = "x", character = "x", score = 3, hasValue = false });
		Assert.False(emptyWithText.hasValue);
		Assert.True(emptyWithText == Letter.empty);
		Assert.True(restored != Letter.empty);
	}
}
