/*
 * Dispatches one fire pattern per fixed update based on stateShot, which can be set from outside
 * since it is public. Subclasses supply the four concrete patterns. NULL fires nothing, and
 * TOP_BOTH is the only state that fires two patterns in one frame.
 */
using UnityEngine;

public abstract class EnemyX6ShimonitaGunUnit : EnemySmall {
	public enum STATE_SHOT {
		NULL,
		BOTTOM_BLUE,
		BOTTOM_RED,
		TOP_BLUE,
		TOP_RED,
		TOP_BOTH
	};
	
	
	public STATE_SHOT stateShot;
	
	
	
	abstract protected void ShootTopRed();
	
	abstract protected void ShootTopBlue();
	
	abstract protected void ShootBottomRed();
	
	abstract protected void ShootBottomBlue();
	
	
	public override void StgFixedUpdate() {
		switch(stateShot) {
		case STATE_SHOT.NULL:
			break;
		case STATE_SHOT.TOP_RED:
			this.ShootTopRed();
			break;
		case STATE_SHOT.TOP_BLUE:
			this.ShootTopBlue();
			break;
		// TOP_BOTH fires both top patterns in the same frame, the red and the blue.
		case STATE_SHOT.TOP_BOTH:
			this.ShootTopRed();
			this.ShootTopBlue();
			break;
		case STATE_SHOT.BOTTOM_RED:
			this.ShootBottomRed();
			break;
		case STATE_SHOT.BOTTOM_BLUE:
			this.ShootBottomBlue();
			break;
		}
	}
}
