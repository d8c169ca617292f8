/*
 * Declares an empty abstract base deriving from EnemySmall.
 */
using UnityEngine;

abstract public class EnemyX3SmallKonnyakuBomb : EnemySmall
{

}
