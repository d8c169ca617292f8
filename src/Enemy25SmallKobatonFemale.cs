/*
 * An enemy type that inherits all of Enemy24SmallKobatonFemale's behavior unchanged.
 */
using UnityEngine;

public class Enemy25SmallKobatonFemale : Enemy24SmallKobatonFemale {

	public Enemy25SmallKobatonFemale() {
	}
}
