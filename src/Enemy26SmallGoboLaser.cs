/*
 * Adds nothing to EnemyX6SmallGoboLaser; it gives this stage its own type.
 */
using UnityEngine;

public class Enemy26SmallGoboLaser : EnemyX6SmallGoboLaser { }
