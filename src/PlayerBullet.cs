/*
 * A player shot that moves a fixed step each StgFixedUpdate. It deactivates rather than being
 * destroyed once past the top of the screen or when DestoryBullet is called. setBulletAngle turns
 * an angle in degrees into its velocity.
 */
using UnityEngine;

public class PlayerBullet : MonoBehaviourEx
{
	private const float DISPLAY_TOP_POS = 5f;
	private const float BULLET_SPEED = 0.2f;

	private float bulletSpeedX;
	private float bulletSpeedY = BULLET_SPEED;

	public void setBulletAngle(float bulletAngle)
	{
		// Degrees are converted to radians. An angle of 90 gives (0, 0.2), the same as the
		// default, and the sprite's z rotation of angle − 90 leaves it unrotated at 90.
		this.bulletSpeedX = global::UnityEngine.Mathf.Cos(bulletAngle * Mathf.PI / 180f) * BULLET_SPEED;
		this.bulletSpeedY = global::UnityEngine.Mathf.Sin(bulletAngle * Mathf.PI / 180f) * BULLET_SPEED;
		
		base.transform.eulerAngles = new Vector3(0f, 0f, bulletAngle - 90f);
	}

	public override void StgFixedUpdate()
	{
		base.transform.position = new Vector3(base.transform.position.x + this.bulletSpeedX, base.transform.position.y + this.bulletSpeedY, base.transform.position.z);

		CheckDestroyBullet();
	}
	
	private void CheckDestroyBullet()
	{
		if (base.transform.position.y > DISPLAY_TOP_POS)
		{
			base.gameObject.SetActive(false);
		}
	}
	
	public void DestoryBullet()
	{
		base.gameObject.SetActive(false);
	}
}
