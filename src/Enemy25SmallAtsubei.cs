/*
 * Reuses Enemy23SmallAtsubei unchanged, as a subclass that adds no members.
 */
using UnityEngine;

public class Enemy25SmallAtsubei : Enemy23SmallAtsubei
{
}
