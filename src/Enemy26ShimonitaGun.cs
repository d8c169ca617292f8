/*
 * Reuses EnemyX6ShimonitaGun unchanged, adding no members of its own.
 */
using UnityEngine;

public class Enemy26ShimonitaGun : EnemyX6ShimonitaGun
{

}
