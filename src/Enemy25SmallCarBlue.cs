/*
 * An enemy type that inherits all of Enemy22SmallCarBlue's behavior unchanged.
 */
using UnityEngine;

public class Enemy25SmallCarBlue : Enemy22SmallCarBlue {

	public Enemy25SmallCarBlue () {
	}
}
