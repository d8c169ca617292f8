/*
 * Reuses Enemy13SmallAtsubei unchanged under a stage-15 type name.
 */
using UnityEngine;

public class Enemy15SmallAtsubei : Enemy13SmallAtsubei
{
}
