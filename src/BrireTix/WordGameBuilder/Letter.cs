/*
 * Immutable value for a word-game letter: its display text, character and score, plus a flag that
 * separates a real letter from the shared empty one. Letters are built from explicit values or
 * from a SerializedLetter, and == compares them while ignoring score.
 */
using System;
namespace BrireTix.WordGameBuilder
{
    public struct Letter
    {

        private readonly string mText;
        private readonly char mCharacter;
        private readonly int mScore;
        private readonly bool mHasValue;
        /// <summary>
        /// Built with empty set to true, so hasValue is false here; a default(Letter) also has
        /// hasValue false.
        /// </summary>
        private static readonly Letter mEmpty = new Letter(true);

        public Letter(string text, char Value, int score)
        {
            mText = text;
            mCharacter = Value;
            mScore = score;
            mHasValue = true;
        }

        public Letter(SerializedLetter serializedLetter)
        {
            mText = serializedLetter.text;
            mCharacter = Convert.ToChar(serializedLetter.character);
            mScore = serializedLetter.score;
            mHasValue = serializedLetter.hasValue;
        }

        private Letter(bool empty)
        {
            mText = String.Empty;
            mCharacter = '\0';
            mScore = 0;
            mHasValue = !empty;
        }

        public static Letter empty { get { return mEmpty; } }
        public char character { get { return mCharacter; } }
        public bool hasValue { get { return mHasValue; } }
        public int score { get { return mScore; } }
        public string text { get { return mText; } }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static bool operator ==(Letter a, Letter b)
        {
            if (ReferenceEquals(a, b))
                return true;

            if (((object)a == null) || ((object)b == null))
                return false;

            // Any two letters without a value count as equal, whatever their text or character.
            if (!a.hasValue && !b.hasValue)
                return true;

            // Score plays no part, so ("A", 'A', 1) equals ("A", 'A', 5).
            return a.mText == b.mText && a.mCharacter == b.mCharacter;
        }

        public static bool operator !=(Letter a, Letter b)
        {
            return !(a == b);
        }
    }
}
