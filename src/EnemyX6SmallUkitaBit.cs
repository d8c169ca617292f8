/*
 * Orbiting bit that circles its parent on a local ellipse and fires in one of three modes. Each
 * fixed update moves the bit first and then shoots. WINDER fires three-bullet fans whose spread
 * swings between narrow and wide, PARABOLA fires arcing bullets or laser volleys, and NULL only
 * moves. moveAngle carries the orbit position across modes, and countLoadBalance staggers firing
 * among sibling bits. Positions are local to a parent transform, which must exist.
 */
using UnityEngine;

public abstract class EnemyX6SmallUkitaBit : EnemySmall
{
	public enum MODE_SHOOT
	{
		NULL,
		WINDER,
		PARABOLA
	}

	public enum MODE_WINDER
	{
		START,
		NARROW,
		WIDE
	}

	public enum SHOT_DIRECTION
	{
		RIGHT,
		LEFT
	}

	public EnemyX6SmallUkitaBit.MODE_SHOOT modeShoot;

	public float moveAngle;

	public EnemyX6SmallUkitaBit.MODE_WINDER modeWinder;

	public EnemyX6SmallUkitaBit.SHOT_DIRECTION shotDirection;

	public int countLoadBalance;

	protected const float ANGLE_WINDER_MIN = 5f;

	protected const float ANGLE_WINDER_MAX = 30f;
	
	protected float aimAngleBase;

	public float aimAngleAdditional = 90f;

	protected float attack2Angle;

	protected Vector3 attack2Pos;

	public float attack2speedParabolaX;
	
	// Use this for initialization
	protected void Start ()
	{
		// Winder starts in NARROW before the base start-up. The first shot then re-evaluates the
		// mode from aimAngleAdditional.
		this.modeWinder = EnemyX6SmallUkitaBit.MODE_WINDER.NARROW;
		base.Start();
	}
	
	public override void StgFixedUpdate ()
	{
		this.MoveEnemy();
		this.ShootBullet();
	}
	
	protected void ShootBullet()
	{
		switch (this.modeShoot)
		{
		case EnemyX6SmallUkitaBit.MODE_SHOOT.WINDER:
			// Fires on one frame in six, and countLoadBalance picks which one; a value of 2 fires
			// on frames 2, 8, 14 and so on.
			if (this.stgFrameCount % 6 == this.countLoadBalance)
			{
				// The order matters: the orbit advances first, then the base aim and the spread
				// are computed, and only then do the bullets use both.
				this.ChangeAngleAttack1();
				this.ShootBulletCalcAimAngle();
				this.ShootBulletCalcAdditionalAngle();
				this.ShootBulletBase();
			}
			break;
		case EnemyX6SmallUkitaBit.MODE_SHOOT.PARABOLA:
			this.ChangeAngleAttack2();
			this.ShootBulletParabola();
			break;
		case EnemyX6SmallUkitaBit.MODE_SHOOT.NULL:
			this.ChangeAngleAttack2();
			break;
		}
	}
	
	protected void ShootBulletCalcAimAngle()
	{
		float deltaAngle;
		// deltaAngle follows a triangle wave with a 1200-frame period. It rises from 0 to 20 over
		// steps 0 to 299, falls from 20 to -20 over 300 to 899, and climbs from -20 back to 0 over
		// 900 to 1199. For example, step 600 gives 40 - 40 = 0.
		int step = this.stgFrameCount % 1200;
		if (step < 300)
		{
			deltaAngle = step / 300f * 20f;
		}
		else if (step < 900)
		{
			deltaAngle = 40f - step / 300f * 20f;
		}
		else
		{
			deltaAngle = -80f + step / 300f * 20f;
		}
		
		// The target sits 6 units below the parent, swung sideways by deltaAngle, so the fan
		// sweeps from side to side.
		Vector3 posTargetPoint = this.transform.parent.position + new Vector3(Mathf.Sin(Mathf.Deg2Rad * deltaAngle) * 6f, -Mathf.Cos(Mathf.Deg2Rad * deltaAngle) * 6f, 0f);
		this.aimAngleBase = SaitamaUtil.getAngle(this.transform.position, posTargetPoint);
	}
	
	protected void ShootBulletCalcAdditionalAngle()
	{
		// The spread uses hysteresis. From 90 it shrinks by 3 per shot down to 39, then by 1 per
		// shot down to 5, then grows by 2 per shot to 31, then shrinks by 1 again. Values between
		// the thresholds keep the current mode, so after start-up the spread stays between 5 and
		// 31.
		if (this.aimAngleAdditional >= 40f)
		{
			this.modeWinder = EnemyX6SmallUkitaBit.MODE_WINDER.START;
		}
		else if (this.aimAngleAdditional >= ANGLE_WINDER_MAX)
		{
			this.modeWinder = EnemyX6SmallUkitaBit.MODE_WINDER.NARROW;
		}
		else if (this.aimAngleAdditional <= ANGLE_WINDER_MIN)
		{
			this.modeWinder = EnemyX6SmallUkitaBit.MODE_WINDER.WIDE;
		}
		
		switch (this.modeWinder)
		{
		case EnemyX6SmallUkitaBit.MODE_WINDER.START:
			this.aimAngleAdditional -= 3f;
			break;
		case EnemyX6SmallUkitaBit.MODE_WINDER.NARROW:
			this.aimAngleAdditional -= 1f;
			break;
		case EnemyX6SmallUkitaBit.MODE_WINDER.WIDE:
			this.aimAngleAdditional += 2f;
			break;
		}
	}
	
	protected void ShootBulletBase()
	{
		// Three bullets go out at 1, 2 and 3 times the spread from the base aim, on the side set
		// by shotDirection. For example, a base of 270 and a spread of 10 to the right give 280,
		// 290 and 300.
		for (int i = 1; i < 4; i++)
		{
			GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
			enemyBullet.transform.position = this.transform.position;
			enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
			enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.15f;
			enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.SHIMONITA_MINI);

			if (this.shotDirection == EnemyX6SmallUkitaBit.SHOT_DIRECTION.RIGHT)
			{
				enemyBullet.GetComponent<EnemyBullet>().bulletAngle = this.aimAngleBase + this.aimAngleAdditional * i;
			}
			else
			{
				enemyBullet.GetComponent<EnemyBullet>().bulletAngle = this.aimAngleBase - this.aimAngleAdditional * i;
			}
		}
	}
	
	protected void ShootBulletParabola()
	{
		// With an even countLoadBalance, a large blue arcing bullet fires on even frames 0 to 20
		// of every 40, 11 per cycle. Its horizontal speed is the bit's world x times
		// attack2speedParabolaX.
		if (this.countLoadBalance % 2 == 0 && this.stgFrameCount % 2 == 0 && this.stgFrameCount % 40 <= 20)
		{
			GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
			enemyBullet.transform.position = this.transform.position;
			enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.PARABOLA;
			enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
			enemyBullet.GetComponent<EnemyBullet>().gravity = 0.04f;
			enemyBullet.GetComponent<EnemyBullet>().speedParabolaX = this.transform.position.x * this.attack2speedParabolaX;
			enemyBullet.GetComponent<EnemyBullet>().speedParabolaY = 0.04f;
			enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
		}
		
		// With an odd countLoadBalance, the bit stores its position and the player angle every 120
		// frames. On frames 1, 4, 7 and 10 of that cycle it fires five accelerating red lasers
		// from the stored point, at 230° to 310° in 20° steps.
		if (this.countLoadBalance % 2 == 1)
		{
			if (this.stgFrameCount % 120 == 0)
			{
				this.attack2Pos = this.transform.position;
				this.attack2Angle = SaitamaUtil.getAngle(this.transform.position);
			}
			
			if (this.stgFrameCount % 120 <= 10)
			{
				if (this.stgFrameCount % 3 != 1)
				{
					return;
				}
				
				for (int i = -40; i <= 40; i += 20)
				{
					GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
					enemyBullet.transform.position = this.attack2Pos;
					enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.ACCELL;
					enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
					enemyBullet.GetComponent<EnemyBullet>().bulletAngle = (float)(270 + i);
					enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.1f;
					enemyBullet.GetComponent<EnemyBullet>().frameBulletStop = 0;
					enemyBullet.GetComponent<EnemyBullet>().frameBulletAccel = 60;
					enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
				}
			}
		}
	}
	
	private void ChangeAngleAttack1()
	{
		// The winder orbit advances 1.2° per shot, which is once every six frames.
		this.moveAngle += 1.2f;
	}
	
	private void ChangeAngleAttack2()
	{
		// The orbit oscillates because each step is cos(frame/3 degrees)·0.8, completing one full
		// cycle every 1080 frames.
		this.moveAngle += Mathf.Cos((this.stgFrameCount / 3) * Mathf.Deg2Rad) * 0.8f;
	}
	
	private void MoveEnemy()
	{
		float scale = 1.0f;
		// The orbit radius grows from 0 to full over the first 60 frames, so the bit emerges from
		// the parent's centre.
		if (this.stgFrameCount < 60)
		{
			scale = this.stgFrameCount / 60f;
		}
		this.transform.localPosition = new Vector3(Mathf.Cos(Mathf.Deg2Rad * this.moveAngle) * scale * 2f, Mathf.Sin(Mathf.Deg2Rad * this.moveAngle) * scale * 1f, 0f);
	}
	
	protected void DestroyMySelf()
	{
	}
}
