/*
 * Serves as a king's wing with 100 life and no attack of its own. On death it leaves a sky
 * fade-away carrying four silver coin bases, plays a sound and destroys itself.
 */
using UnityEngine;

public class Enemy11SmallKingWing : EnemyX1SmallKingWing {
	//ENEMY_LIFE
	protected const int ENEMY_LIFE = 100;

	//Start
	protected void Start(){
		base.Start ();
		enemyRemainLife = ENEMY_LIFE;
	}

	//Attack From Sub Class

	/************ ATTACK!  ************/
	//以下に無し




	/************ MOVE!  ************/
	//Dead!
	protected override void DestroyMySelf(){
		//generate fadeaway
		GameObject fadeaway = Instantiate(fadeawayEnemySky);
		// Vector3.left is rotated by the wing's own rotation, so the wreck appears one unit to the
		// wing's local left.
		fadeaway.transform.position = transform.position + Quaternion.Euler (transform.eulerAngles) *  Vector3.left;
		//set Coin
		fadeaway.GetComponent<FadeawayEnemy> ().coinCountBase = 4;
		fadeaway.GetComponent<FadeawayEnemy> ().coinRangeMin = 1.0f;
		fadeaway.GetComponent<FadeawayEnemy> ().coinRangeMax = 4.0f;
		fadeaway.GetComponent<FadeawayEnemy> ().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

		GameManagerSe.soundPoyo ();
		Destroy (this.gameObject);
	}
}
