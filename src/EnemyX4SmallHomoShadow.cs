/*
 * Declares an empty abstract small-enemy type with no behaviour of its own.
 */
using UnityEngine;

public abstract class EnemyX4SmallHomoShadow : EnemySmall {
}
