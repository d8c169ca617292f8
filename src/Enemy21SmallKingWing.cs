/*
 * A wing part of the large boss with 100 life. When destroyed it leaves a sky fade effect one unit
 * along its rotated left side, with up to 30 revenge shots one frame apart and gold coins.
 */
using UnityEngine;

public class Enemy21SmallKingWing : EnemyX1SmallKingWing {

	protected const int ENEMY_LIFE = 100;

	// Use this for initialization
	protected void Start () {
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	protected override void DestroyMySelf(){
		GameObject fadeawayEnemyObj = Instantiate (fadeawayEnemySky);
		fadeawayEnemyObj.transform.position = this.transform.position + Quaternion.Euler(this.transform.eulerAngles)*Vector3.left;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().revengeMax = 30;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().revengeInterval = 1;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinCountBase = 3;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinRangeMin = 1f;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinRangeMax = 4f;
		fadeawayEnemyObj.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
		GameManagerSe.soundPoyo ();
		Destroy (this.gameObject);
	}

}
