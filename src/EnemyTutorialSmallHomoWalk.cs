/*
 * Tutorial enemy that reuses Enemy14SmallHomoWalk behavior without any changes.
 */
using UnityEngine;

public class EnemyTutorialSmallHomoWalk : Enemy14SmallHomoWalk {	


}
