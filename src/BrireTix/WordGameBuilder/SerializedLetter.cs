using System;
namespace BrireTix.WordGameBuilder
{
    /// <summary>
    /// The saved form of a tile, read back by Letter(SerializedLetter).
    /// </summary>
    [Serializable]
    public class SerializedLetter
    {
        public string text;
        public string character;
        public int score;
        public bool hasValue;
    }
}
