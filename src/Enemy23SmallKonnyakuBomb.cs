/*
 * A stationary blast that lives for 90 frames. Each frame it checks whether the player is inside a
 * radius that changes over time. It drops a silver coin at frames 15 and 65.
 */
using UnityEngine;

public class Enemy23SmallKonnyakuBomb : EnemyX3SmallKonnyakuBomb
{
	protected void Start ()
	{
		base.Start ();
	}

	public override void StgFixedUpdate ()
	{
		CheckPlayerHit ();
		if (stgFrameCount == 90) {
			Destroy (this.gameObject);
		}
		if (stgFrameCount % 50 == 15) {
			GenerateCoin (EnemyCoin.COIN_PICTURE.SILVER);
		}
	}

	protected void CheckPlayerHit ()
	{
		float HIT_RADIUS = 0f;
		// The radius grows linearly to 0.4 at frame 60. Frames 61 to 70 give 0.64 rising to 1.0.
		// After frame 70 it is 0, so only a distance of exactly zero hits.
		if (stgFrameCount <= 60) {
			HIT_RADIUS = (stgFrameCount / 60f) * 0.4f;
		} else if (stgFrameCount <= 70) {
			HIT_RADIUS = 1f - ((70 - stgFrameCount) / 10f) * 0.4f;
		}
		float distance = SaitamaUtil.getDistaneFromPlayer (this.transform.position);
		if (distance > HIT_RADIUS) {
			return;
		}
		SaitamaUtil.DestroyPlayer ();
	}

	private void GenerateCoin (EnemyCoin.COIN_PICTURE picture)
	{
		float changeY = ((float)rnd.NextDouble () * 0.4f - 0.2f);
		float changeX = ((float)rnd.NextDouble () * 0.4f - 0.2f);
		GameObject instObj = PoolBulletCoin.GetObject ();
		instObj.transform.position = this.transform.position + Vector3.up * changeY + Vector3.right * changeX;
		instObj.GetComponent<EnemyCoin> ().velocityY = (float)rnd.NextDouble () * 0.01f - 0.005f;
		instObj.GetComponent<EnemyCoin> ().setPicture (picture);
	}
}
