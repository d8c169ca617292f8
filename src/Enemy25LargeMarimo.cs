/*
 * Runs six separate attack patterns for a boss, each with its own counter that advances once per
 * call and its own cycle length. ResetAllCounter, called from Start after base.Start, sets the
 * counters, loop counts and starting intervals for waves 1 to 5. Wave 6 keeps its counter outside
 * that reset. Waves 1, 2, 3 and 5 change their interval with each finished loop up to loop 20, and
 * wave 4 does so up to loop 6. After that the interval stays fixed. Headings mix
 * SaitamaUtil.getAngle with random spread from rnd, or use fixed or fully random angles.
 */
using UnityEngine;

public class Enemy25LargeMarimo : EnemyX5LargeMarimo
{
    private int wave1Counter;
    private int wave1Loop;
    /// <summary>
    /// Calls per wave 1 cycle: 20 at the start, falling to 10 by loop 20.
    /// </summary>
    private int wave1Interval;
    /// <summary>
    /// Heading chosen at count 0 and shared by every shot in that cycle.
    /// </summary>
    private float wave1Angle;

    private int wave2Counter;
    private int wave2Loop;
    private int wave2Interval;

    private int wave3Counter;
    private int wave3Loop;
    private int wave3Interval;

    private int wave4Counter;
    private int wave4Loop;
    private int wave4Interval;

    private int wave5Counter;
    private int wave5Loop;
    private int wave5Interval;

    private int wave6Counter;

    protected void Start()
    {
        base.Start();
        this.ResetAllCounter();
    }

    protected override void ResetAllCounter()
    {
        this.wave1Counter = 0;
        this.wave1Loop = 0;
        this.wave1Interval = 20;
        this.wave1Angle = 0f;
        this.wave2Counter = 0;
        this.wave2Loop = 0;
        this.wave2Interval = 10;
        this.wave3Counter = 0;
        this.wave3Loop = 0;
        this.wave3Interval = 40;
        this.wave4Counter = 0;
        this.wave4Loop = 0;
        this.wave4Interval = 240;
        this.wave5Counter = 0;
        this.wave5Loop = 0;
        this.wave5Interval = 60;
    }

    protected override void AttackWave1()
    {
        this.AttackWave1Shoot();
        this.wave1Counter++;
        if (this.wave1Counter >= this.wave1Interval)
        {
            this.wave1Counter = 0;
            this.wave1Loop++;
            if (this.wave1Loop <= 20)
            {
                // Integer division halves the step. Loop 1 gives 20, loops 2 and 3 give 19, and
                // loop 20 gives 10, which then stays because the guard stops updating it.
                this.wave1Interval = 20 - this.wave1Loop / 2;
            }
        }
    }

    protected void AttackWave1Shoot()
    {
        int angleOffset;
		GameObject enemyBullet;
		EnemyBullet bullet;
		if (this.wave1Counter == 0)
		{
			// Adds a random spread in [-60, 60) degrees around the getAngle heading, fixed for
			// this cycle's four shots.
			this.wave1Angle = SaitamaUtil.getAngle(base.transform.position) + (float)this.rnd.NextDouble() * 120f - 60f;
			GameManagerSe.soundShortBomb();
		}
		// Counts 0, 2, 4 and 6 each fire three lasers at -5, 0 and +5 degrees. Their speed drops
		// 0.005 per count: 0.1, 0.09, 0.08, 0.07. The shortest interval is 10, so all four shots
		// always fit in a cycle.
		if (this.wave1Counter <= 6 && this.wave1Counter % 2 == 0)
		{
			for (angleOffset = -5; angleOffset <= 5; angleOffset += 5)
			{
				enemyBullet = SaitamaUtil.GetEnemyBullet();
				enemyBullet.transform.position = base.transform.position;
				bullet = enemyBullet.GetComponent<EnemyBullet>();
				bullet.bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				bullet.hitDepth = 0.1f;
				bullet.bulletAngle = this.wave1Angle + angleOffset;
				bullet.verocityScalar = 0.1f - this.wave1Counter * 0.005f;
				bullet.setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_RED);
			}
		}
    }

    protected override void AttackWave2()
    {
        if (this.wave2Counter == 0)
        {
            this.AttackWave2Shoot();
        }
        this.wave2Counter++;
        if (this.wave2Counter >= this.wave2Interval)
        {
            this.wave2Counter = 0;
            this.wave2Loop++;
            if (this.wave2Loop <= 20)
            {
                // Loops 1 to 3 keep the interval at 10, loop 4 gives 9, and loop 20 gives the
                // floor of 5.
                this.wave2Interval = 10 - this.wave2Loop / 4;
            }
        }
    }

    protected void AttackWave2Shoot()
    {
        // All 12 bullets share this one heading and start 0.5 units out on a circle. The ring
        // travels as a whole rather than spreading. The Mathf.Deg2Rad factor below converts degrees
        // to radians.
        float angle = SaitamaUtil.getAngle(base.transform.position) + (float)this.rnd.NextDouble() * 140f - 70f;
		GameManagerSe.soundShortBomb();
		for (int i = 0; i < 360; i += 30)
		{
			Vector3 ringOffset = new Vector3(Mathf.Cos(i * Mathf.Deg2Rad) * 0.5f, Mathf.Sin(i * Mathf.Deg2Rad) * 0.5f, 0f);
			GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
			enemyBullet.transform.position = base.transform.position + ringOffset;
			EnemyBullet bullet = enemyBullet.GetComponent<EnemyBullet>();
			bullet.bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
			bullet.hitDepth = 0.1f;
			bullet.bulletAngle = angle;
			bullet.verocityScalar = 0.07f;
			bullet.setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
		}
    }

    protected override void AttackWave3()
    {
        // Shoots every 5 counts but leaves the last 20 counts of each cycle silent. Interval 40
        // gives shots at 0, 5, 10 and 15, and interval 60 (from loop 20 on) gives eight shots.
        if (this.wave3Counter < this.wave3Interval - 20 && this.wave3Counter % 5 == 0)
        {
            this.AttackWave3Shoot();
        }
        this.wave3Counter++;
        if (this.wave3Counter >= this.wave3Interval)
        {
            this.wave3Counter = 0;
            this.wave3Loop++;
            if (this.wave3Loop <= 20)
            {
                // Wave 3 cycles lengthen by one call per loop, from 41 up to 60.
                this.wave3Interval = 40 + this.wave3Loop;
            }
        }
    }

    protected void AttackWave3Shoot()
    {
        GameManagerSe.soundShortBomb();
		// Next(0, 2) returns 0 or 1, so each shot picks one of two 18-bullet rings with even odds.
		// Ring angles are absolute, 0 to 340 in 20-degree steps, and are not aimed.
		if (this.rnd.Next(0, 2) == 0)
		{
			for (int i = 0; i < 360; i += 20)
			{
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
				enemyBullet.transform.position = base.transform.position;
				EnemyBullet bullet = enemyBullet.GetComponent<EnemyBullet>();
				bullet.bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				bullet.hitDepth = 0.1f;
				bullet.bulletAngle = i;
				bullet.verocityScalar = Enemy25LargeMarimo.SPEED_MOVE_WAVE1;
				bullet.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
		else
		{
			// The FUWARI variant starts slower at 0.08, with verocityScalarNew 0.1 and
			// frameBulletStop 20.
			for (int j = 0; j < 360; j += 20)
			{
				GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
				enemyBullet.transform.position = base.transform.position;
				EnemyBullet bullet = enemyBullet.GetComponent<EnemyBullet>();
				bullet.bulletType = EnemyBullet.BULLET_TYPE.FUWARI;
				bullet.hitDepth = 0.1f;
				bullet.bulletAngle = j;
				bullet.verocityScalar = 0.08f;
				bullet.verocityScalarNew = 0.1f;
				bullet.frameBulletStop = 20;
				bullet.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
    }

    protected override void AttackWave4()
    {
        // Three single shots fire 5 calls apart, each with a frameReplicate one higher than the
        // last.
        if (this.wave4Counter == 0)
        {
            this.AttackWave4Shoot(20);
        }
        if (this.wave4Counter == 5)
        {
            this.AttackWave4Shoot(21);
        }
        if (this.wave4Counter == 10)
        {
            this.AttackWave4Shoot(22);
        }
        this.wave4Counter++;
        if (this.wave4Counter >= this.wave4Interval)
        {
            this.wave4Counter = 0;
            this.wave4Loop++;
            if (this.wave4Loop <= 6)
            {
                // The interval shrinks by 10 per loop for loops 1 to 6, from 230 to 180, and then
                // stays at 180.
                this.wave4Interval = 240 - this.wave4Loop * 10;
            }
        }
    }

    protected void AttackWave4Shoot(int frameReplicate)
    {
        GameManagerSe.soundShortBomb();
		// Random heading in [195, 345) degrees.
		float heading = (float)this.rnd.NextDouble() * 150f + 195f;
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
		enemyBullet.transform.position = base.transform.position;
		EnemyBullet bullet = enemyBullet.GetComponent<EnemyBullet>();
		bullet.bulletType = EnemyBullet.BULLET_TYPE.ARAMAKI01;
		bullet.hitDepth = 0.1f;
		bullet.bulletAngle = heading;
		bullet.verocityScalar = 0.1f;
		bullet.frameBulletStop = 0;
		bullet.frameBulletAccel = 30;
		bullet.frameReplicate = frameReplicate;
		bullet.verocityScalarNew = 0.03f;
		bullet.setBulletPicture(EnemyBullet.BULLET_PICTURE.ARAMAKI);
		bullet.pictureNew = EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE;
    }

    protected override void AttackWave5()
    {
        if (this.wave5Counter == 0)
        {
            this.AttackWave5Shoot();
        }
        this.wave5Counter++;
        if (this.wave5Counter >= this.wave5Interval)
        {
            this.wave5Counter = 0;
            this.wave5Loop++;
            if (this.wave5Loop <= 20)
            {
                // Falls from 59 to 40 by loop 20.
                this.wave5Interval = 60 - this.wave5Loop;
            }
        }
    }

    protected void AttackWave5Shoot()
    {
        GameManagerSe.soundShortBomb();
		// Random heading in [-70, 250) degrees.
		float heading = (float)this.rnd.NextDouble() * 320f - 70f;
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
		enemyBullet.transform.position = base.transform.position;
		EnemyBullet bullet = enemyBullet.GetComponent<EnemyBullet>();
		bullet.bulletType = EnemyBullet.BULLET_TYPE.ARAMAKI03;
		bullet.hitDepth = 0.1f;
		bullet.bulletAngle = heading;
		bullet.verocityScalar = Enemy25LargeMarimo.SPEED_MOVE_WAVE1;
		bullet.setBulletPicture(EnemyBullet.BULLET_PICTURE.ARAMAKI);
    }

    protected override void AttackWave6()
    {
        // For counts 0 to 240 there is a shot every 6 calls (41 shots) plus one
        // GenerateSaitamaBonus call at count 30. From 241 to 1199 there is a shot every 3 calls.
        // The counter wraps at 1200, so the slower phase and the bonus recur every 1200 calls.
        if (this.wave6Counter <= 240)
        {
            if (this.wave6Counter % 6 == 0)
            {
                this.AttackWave6Shoot();
            }
            if (this.wave6Counter == 30)
            {
                base.GenerateSaitamaBonus();
            }
        }
        else if (this.wave6Counter % 3 == 0)
        {
            this.AttackWave6Shoot();
        }
        this.wave6Counter++;
        if (this.wave6Counter >= 1200)
        {
            this.wave6Counter = 0;
        }
    }

    protected void AttackWave6Shoot()
    {
        EnemyBullet.BULLET_PICTURE picture;
		// Next(0, 6) yields 0 to 5, and the default case covers 5, so each of the six colours is
		// equally likely.
		switch (this.rnd.Next(0, 6))
		{
		case 0:
			picture = EnemyBullet.BULLET_PICTURE.CIRCLE_PURPLE_LARGE;
			break;
		case 1:
			picture = EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE;
			break;
		case 2:
			picture = EnemyBullet.BULLET_PICTURE.CIRCLE_GREEN_LARGE;
			break;
		case 3:
			picture = EnemyBullet.BULLET_PICTURE.CIRCLE_YELLO_LARGE;
			break;
		case 4:
			picture = EnemyBullet.BULLET_PICTURE.CIRCLE_ORANGE_LARGE;
			break;
		default:
			picture = EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE;
			break;
		}
		GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
		enemyBullet.transform.position = base.transform.position;
		EnemyBullet bullet = enemyBullet.GetComponent<EnemyBullet>();
		bullet.bulletType = EnemyBullet.BULLET_TYPE.PARABOLA;
		bullet.hitDepth = 0.1f;
		bullet.gravity = 0.04f;
		// Horizontal speed is random in [-0.02, 0.02), with an upward speed of 0.04 under gravity
		// 0.04.
		bullet.speedParabolaX = (float)this.rnd.NextDouble() * 0.04f - 0.02f;
		bullet.speedParabolaY = 0.04f;
		bullet.setBulletPicture(picture);
    }
}
