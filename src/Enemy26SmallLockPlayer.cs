/*
 * Adds nothing to EnemyX6SmallLockPlayer; it gives this stage its own type.
 */
using UnityEngine;

public class Enemy26SmallLockPlayer : EnemyX6SmallLockPlayer
{ }
