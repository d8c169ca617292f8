/*
 * Reuses Enemy14SmallKobatonFemale unchanged, adding no members of its own.
 */
using UnityEngine;

public class Enemy15SmallKobatonFemale : Enemy14SmallKobatonFemale {
	
}
