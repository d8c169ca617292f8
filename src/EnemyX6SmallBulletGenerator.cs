/*
 * Fires through the subclass's ShootBullet on each fixed update for frames 0 to 239, then removes
 * its own GameObject at frame 240.
 */
using UnityEngine;

public abstract class EnemyX6SmallBulletGenerator : EnemySmall {
	
	abstract protected void ShootBullet();
	
	
	public override void StgFixedUpdate () {
		// stay 240 frames with shooting. 
		if(stgFrameCount < 240) {
			this.ShootBullet();
		}
		
		if(stgFrameCount == 240) {
			GameObject.Destroy(this.gameObject);
		}
	}
}
