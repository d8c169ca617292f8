/*
 * Declares an empty abstract base deriving from MonoBehaviourEx.
 */
using UnityEngine;

abstract public class EnemyX3SmallShimonitaRed : MonoBehaviourEx
{
}
