/*
 * Tutorial enemy that reuses Enemy13SmallMalaria behavior without any changes.
 */
using UnityEngine;

public class EnemyTutorialSmallMalaria01 : Enemy13SmallMalaria {
}
