/*
 * Reuses Enemy11SmallVanilla unchanged and adds no members or behaviour.
 */
using UnityEngine;

public class Enemy12SmallVanilla : Enemy11SmallVanilla {

}
