/*
 * A three-hit-point enemy that moves along a falling arc each fixed step. When its life reaches
 * zero it replaces itself with a bomb prefab loaded in Start. It removes itself without a bomb
 * once it drops below y = -6.
 */
using UnityEngine;

public class Enemy23SmallKonnyaku : EnemyX3SmallKonnyaku
{
	protected const int ENEMY_LIFE = 3;
	protected const float GRAVITY = 0.00083333335f;
	protected  GameObject enemy23KonnyakuBomb;
	public float velocityY = 0.02f;
	protected float velocityX = 0.02f;

	protected void Start ()
	{
		enemyRemainLife = ENEMY_LIFE;
		enemy23KonnyakuBomb = (GameObject)Resources.Load ("Prefabs/Enemy3/Enemy23KonnyakuBomb");
		//
		base.Start ();
	}

	public override void StgFixedUpdate ()
	{
		// velocityX drives the vertical move on the next line and loses GRAVITY every step.
		// Starting from 0.02, it reaches zero after 24 steps and then turns downward.
		velocityX -= GRAVITY;
		// 移動
		this.transform.position += Vector3.up * velocityX + Vector3.right * velocityY;
		// 破壊 存在消滅
		if (enemyRemainLife <= 0) {
			DestroyMySelf ();
		}
		// 画面外 自分の存在消滅
		CheckScrollOut ();
	}

	protected void DestroyMySelf ()
	{
		GameObject instObj = Object.Instantiate<GameObject> (enemy23KonnyakuBomb);
		instObj.transform.position = this.transform.position;
		Destroy (this.gameObject);
	}

	protected void CheckScrollOut ()
	{
		if (this.transform.position.y < -6f) {
			Destroy (this.gameObject);
		}
	}
}
