/*
 * Declares an empty abstract base deriving from EnemySmall.
 */
using UnityEngine;

public abstract class EnemyX3SmallKonnyaku : EnemySmall
{

}
