/*
 * Tutorial enemy that reuses Enemy11SmallSaiboku behavior without any changes.
 */
using UnityEngine;

public class EnemyTutorialSmallSaiboku01 : Enemy11SmallSaiboku {


}
