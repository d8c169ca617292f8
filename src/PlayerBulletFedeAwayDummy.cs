/*
 * A fade-effect variant whose update is empty, so it never animates or deactivates itself.
 */
using UnityEngine;

public class PlayerBulletFedeAwayDummy : PlayerBulletFedeAway
{
	public override void StgFixedUpdate()
	{
	}
}
