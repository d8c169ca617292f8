/*
 * Reuses the base carrier's cannon layout but with this stage's prefabs. Start loads four cannon
 * prefabs and two spawn prefabs from Resources, then builds the cannons for the configured
 * cannonType.
 */
using UnityEngine;

public class Enemy23SmallTakasaki : EnemyX3SmallTakasaki
{
	protected void Start ()
	{
		base.Start ();
		cannonYelloA = (GameObject)Resources.Load ("Prefabs/Enemy3/Enemy23TakasakiCannonYellowA");
		cannonYelloB = (GameObject)Resources.Load ("Prefabs/Enemy3/Enemy23TakasakiCannonYellowB");
		cannonGreenA = (GameObject)Resources.Load ("Prefabs/Enemy3/Enemy23TakasakiCannonGreenA");
		cannonGreenB = (GameObject)Resources.Load ("Prefabs/Enemy3/Enemy23TakasakiCannonGreenB");
		enemySaitamaKakure = (GameObject)Resources.Load ("Prefabs/Enemy3/Enemy23SaitamaKakure");
		enemyCarBlueNoCannon = (GameObject)Resources.Load ("Prefabs/Enemy3/Enemy23CarBlueNoCannon");
		// The prefab fields must be filled before these generators run. Only patterns A, B, D, E,
		// F and G are handled here; any other cannonType builds no cannons in this Start.
		if (cannonType == CANNON_TYPE.PATTERN_A) {
			GenerateCannonPatternA ();
		}
		if (cannonType == CANNON_TYPE.PATTERN_B) {
			GenerateCannonPatternB ();
		}
		if (cannonType == CANNON_TYPE.PATTERN_D) {
			GenerateCannonPatternD ();
		}
		if (cannonType == CANNON_TYPE.PATTERN_E) {
			GenerateCannonPatternE ();
		}
		if (cannonType == CANNON_TYPE.PATTERN_F) {
			GenerateCannonPatternF ();
		}
		if (cannonType == CANNON_TYPE.PATTERN_G) {
			GenerateCannonPatternG ();
		}
	}
}
