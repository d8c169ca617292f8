/*
 * Inherits all behaviour from Enemy12SmallCarBlue, adding and overriding nothing.
 */
using UnityEngine;

public class Enemy14SmallCarBlue : Enemy12SmallCarBlue
{
}
