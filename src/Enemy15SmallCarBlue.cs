/*
 * Reuses Enemy12SmallCarBlue unchanged under a stage-15 type name.
 */
using UnityEngine;

public class Enemy15SmallCarBlue : Enemy12SmallCarBlue
{
}
