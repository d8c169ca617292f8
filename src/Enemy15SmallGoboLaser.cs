/*
 * Reuses EnemyX5SmallGoboLaser unchanged under a stage-15 type name.
 */
using UnityEngine;

public class Enemy15SmallGoboLaser : EnemyX5SmallGoboLaser
{
}
