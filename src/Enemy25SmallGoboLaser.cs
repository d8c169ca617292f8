/*
 * An enemy type that inherits all of EnemyX5SmallGoboLaser's behavior unchanged.
 */
using UnityEngine;

public class Enemy25SmallGoboLaser : EnemyX5SmallGoboLaser {

	public Enemy25SmallGoboLaser () {
	}
}
