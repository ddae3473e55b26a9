/*
 * Checks the word finder against the Spanish word list. For the given letters and length, it must
 * list exactly the distinct words of that length that the letters can spell, each once, and cont
 * must match the count.
 */
using System.IO;
using System.Linq;
using Xunit;

public class PalabrasTests {

	static string[] Find(string letters, int length) {
		Palabras palabras = new Palabras(letters.ToCharArray(), length, 0);
		palabras.construirPalabras(0);
		Assert.Equal(palabras.allWords.Count, palabras.cont);
		return palabras.allWords.OrderBy(w => w).ToArray();
	}

	static bool Makes(string letters, string word) {
		// True when no letter of word is needed more often than letters holds it; masa needs two
		// a's, and amorsae has two.
		return word.GroupBy(c => c).All(g => letters.Count(c => c == g.Key) >= g.Count());
	}

	[Fact]
	public void ListsEachWordTheLettersMakeOnce() {
		string[] list = File.ReadAllLines("Resources/Spanish.txt");
		string[] expected = list.Where(w => w.Length == 4 && Makes("amorsae", w)).Distinct().OrderBy(w => w).ToArray();
		Assert.Contains("masa", expected);
		Assert.Equal(expected, Find("amorsae", 4));
	}

	[Fact]
	public void FindsNothingWhenTheLettersMakeNoWord() {
		Assert.Empty(Find("amo", 5));
		Assert.Empty(Find("xqz", 3));
	}
}
