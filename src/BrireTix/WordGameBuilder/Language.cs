using System;
using System.Collections.Generic;
using UnityEngine;
namespace BrireTix.WordGameBuilder
{
    /// <summary>
    /// The game's language: the words of the list in Resources, one a line.
    /// </summary>
    public class Language
    {
        private static Language mCurrent;
        private readonly HashSet<string> mWordSet;

        private Language(TextAsset wordList)
        {
            mWordSet = new HashSet<string>(wordList.text.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Loaded on first use.
        /// </summary>
        public static Language current
        {
            get
            {
                if (mCurrent == null)
                    mCurrent = new Language(Resources.Load("Spanish") as TextAsset);
                return mCurrent;
            }
        }

        public HashSet<string> wordSet { get { return mWordSet; } }
    }
}
