/*
 * Reuses Enemy11SmallSaiboku unchanged and adds no members or behaviour.
 */
using UnityEngine;

public class Enemy12SmallSaiboku : Enemy11SmallSaiboku {

}
