/*
 * Tutorial enemy that reuses Enemy23SmallMalaria behavior without any changes.
 */
using UnityEngine;

public class EnemyTutorialSmallMalaria02 : Enemy23SmallMalaria {
}
