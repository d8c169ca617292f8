/*
 * A hazard that grows from 0.01 to 1.6 scale over its first 40 frames and kills the player on
 * trigger contact. Once flagDestroy is set, it shrinks back to zero over 30 frames and then
 * removes itself.
 */
using UnityEngine;

public class Enemy23SmallShimonitaRed : EnemyX3SmallShimonitaRed
{
	public bool flagDestroy = false;
	private int counterDestroy;

	void Start ()
	{
		SaitamaUtil.RegisterGameObject (this.gameObject);
		this.transform.localScale = Vector3.one * 0.01f;
	}

	public override void StgFixedUpdate ()
	{
		// inscale
		if (stgFrameCount <= 40) {
			float scale = (stgFrameCount / 40f) * 1.6f;
			this.transform.localScale = Vector3.one * scale;
		}
		if (flagDestroy) {
			float scale = 1.6f - counterDestroy / 30f * 1.6f;
			this.transform.localScale = Vector3.one * scale;
			counterDestroy++;
		}
		// destroy
		if (counterDestroy >= 30) {
			Destroy (this.gameObject);
		}
	}

	void OnTriggerEnter2D (Collider2D collision)
	{
		if (collision.tag != "Player") {
			return;
		}
		SaitamaUtil.DestroyPlayer ();
	}
}
