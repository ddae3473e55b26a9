/*
 * Holds difficulty settings as four public integer fields.
 */
using UnityEngine;

public class DificultyConfig : MonoBehaviour {

	public int numHints;
	public int numLetters;
	public int timeBonus;
	public int pointsBonus;
}
