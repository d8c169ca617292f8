/*
 * Adds nothing: every behaviour comes unchanged from Enemy21SmallSaiboku.
 */
using UnityEngine;

public class Enemy22SmallSaiboku : Enemy21SmallSaiboku {
}
