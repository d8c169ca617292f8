/*
 * Gives the car enemy eight hit points and its own death effect. When destroyed, it spawns an
 * explosion and a shadow fade-away object at its position, sets their revenge values and
 * silver-coin drop values, plays a sound and removes itself.
 */
using UnityEngine;

public class Enemy23SmallCarBlueNoCannon : EnemyX3SmallCarBlueNoCannon
{
	protected const int ENEMY_LIFE = 8;

	protected void Start ()
	{
		base.Start ();
		// This runs after base.Start, so this life value replaces any value the base setup wrote.
		enemyRemainLife = ENEMY_LIFE;
	}

	protected override void DestroyMySelf ()
	{
		// explosion スプライト
		GameObject instObj = Object.Instantiate<GameObject> (fadeawayEnemyDust);
		instObj.transform.position = this.transform.position;
		instObj.GetComponent<FadeawayEnemy> ().revengeMax = 3;
		instObj.GetComponent<FadeawayEnemy> ().revengeInterval = 1;
		instObj.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		instObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		// shadow スプライト
		instObj = Object.Instantiate (fadeawayEnemyGround);
		instObj.transform.position = this.transform.position;
		instObj.transform.parent = this.transform.parent;
		instObj.GetComponent<FadeawayEnemy> ().coinCountBase = 1;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		instObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		instObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
		GameManagerSe.soundPoyo ();
		Destroy (this.gameObject);
	}
}
