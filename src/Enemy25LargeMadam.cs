using UnityEngine;

public class Enemy25LargeMadam : EnemyX5LargeMadam
{
    private int wave1Counter;
    private int wave1Loop;
    private int wave1Interval = 12;

    private int wave2Counter;
    private int wave2Loop;

    /// <summary>
    /// The two checks are not exclusive. On the frame where wave 1 finishes its sixth loop,
    /// wave1Loop becomes 6 and wave 2 starts in that same frame. Wave 2 then runs for the rest of
    /// the fight.
    /// </summary>
    protected override void AttackWave()
    {
        if (this.wave1Loop <= 5)
        {
            this.AttackWave1();
        }
        if (this.wave1Loop >= 6)
        {
            this.AttackWave2();
        }
    }

    /// <summary>
    /// Each cycle lasts wave1Interval + 120 frames. After the counter resets, the interval grows by
    /// 4 per loop: 12, 16, 20, and up to 32 for the last cycle (loop 5).
    /// </summary>
    protected override void AttackWave1()
    {
        this.AttackWave1MoveEbifurai();
        this.AttackWave1Shoot();
        this.wave1Counter++;
        if (this.wave1Counter >= this.wave1Interval + 120)
        {
            this.wave1Counter = 0;
            // This sound plays only once, just before the switch to wave 2.
            if (this.wave1Loop == 5)
            {
                GameManagerSe.SoundKeshitobe();
            }
            this.wave1Loop++;
            // Recomputed after the loop increment, so the next cycle is already longer. For
            // example, loop 3 gives 12 + 3 * 4 = 24.
            this.wave1Interval = 12 + this.wave1Loop * 4;
        }
    }

    /// <summary>
    /// Sweeps the part continuously. It turns from 165 to -60 degrees over frames 0–30, then on to
    /// -195 by frame 90. After frame 90 it holds its angle until the counter resets.
    /// </summary>
    protected void AttackWave1MoveEbifurai()
    {
        if (this.wave1Counter <= 30)
        {
            this.transformEbifurai.localEulerAngles = Vector3.forward * (165f - ((float)this.wave1Counter * 7.5f));
        }
        if (this.wave1Counter > 30 && this.wave1Counter <= 90)
        {
            this.transformEbifurai.localEulerAngles = Vector3.forward * (-60f - (float)(this.wave1Counter - 30) * 2.25f);
        }
    }

    protected void AttackWave1Shoot()
    {
        float angle;
		int num;
		GameObject enemyBullet;
		EnemyBullet component;
		float angle2;
		int num2;
		GameObject enemyBullet2;
		EnemyBullet component2;
		float angle3;
		int num3;
		GameObject enemyBullet3;
		EnemyBullet component3;
		float angle4;
		int num4;
		GameObject enemyBullet4;
		EnemyBullet component4;
		// Fires every 4 frames while the counter is at or below the interval. Each volley is a
		// 17-bullet fan from -40 to +40 degrees, aimed at the angle from getAngle. With interval
		// 12 this gives volleys at frames 0, 4, 8 and 12.
		if (this.wave1Counter <= this.wave1Interval && this.wave1Counter % 4 == 0)
		{
			angle = SaitamaUtil.getAngle(base.transform.position);
			for (num = -40; num <= 40; num += 5)
			{
				enemyBullet = SaitamaUtil.GetEnemyBullet();
				enemyBullet.transform.position = base.transform.position;
				component = enemyBullet.GetComponent<EnemyBullet>();
				component.bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				component.hitDepth = 0.1f;
				component.bulletAngle = angle + num;
				component.verocityScalar = 0.1f;
				component.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
		// Frames interval+3, +4 and +5 each fire a 13-bullet fan. The fans get wider (±12, ±18,
		// ±24 degrees) and slower (0.07, 0.065, 0.06). Each fan is re-aimed when it fires.
		if (this.wave1Counter == this.wave1Interval + 3)
		{
			angle2 = SaitamaUtil.getAngle(base.transform.position);
			for (num2 = -12; (float)num2 <= 12f; num2 += 2)
			{
				enemyBullet2 = SaitamaUtil.GetEnemyBullet();
				enemyBullet2.transform.position = base.transform.position;
				component2 = enemyBullet2.GetComponent<EnemyBullet>();
				component2.bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				component2.hitDepth = 0.1f;
				component2.bulletAngle = angle2 + (float)num2;
				component2.verocityScalar = 0.07f;
				component2.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
		if (this.wave1Counter == this.wave1Interval + 4)
		{
			angle3 = SaitamaUtil.getAngle(base.transform.position);
			for (num3 = -18; (float)num3 <= 18f; num3 += 3)
			{
				enemyBullet3 = SaitamaUtil.GetEnemyBullet();
				enemyBullet3.transform.position = base.transform.position;
				component3 = enemyBullet3.GetComponent<EnemyBullet>();
				component3.bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				component3.hitDepth = 0.1f;
				component3.bulletAngle = angle3 + (float)num3;
				component3.verocityScalar = 0.065f;
				component3.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
		if (this.wave1Counter == this.wave1Interval + 5)
		{
			angle4 = SaitamaUtil.getAngle(base.transform.position);
			for (num4 = -24; (float)num4 <= 24f; num4 += 4)
			{
				enemyBullet4 = SaitamaUtil.GetEnemyBullet();
				enemyBullet4.transform.position = base.transform.position;
				component4 = enemyBullet4.GetComponent<EnemyBullet>();
				component4.bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				component4.hitDepth = 0.1f;
				component4.bulletAngle = angle4 + (float)num4;
				component4.verocityScalar = 0.06f;
				component4.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
    }

    /// <summary>
    /// Fixed 360-frame cycle. Unlike wave 1, the cycle length does not depend on the loop count.
    /// </summary>
    protected override void AttackWave2()
    {
        this.AttackWave2MoveEbifurai();
        this.AttackWave2Shoot();
        this.wave2Counter++;
        if (this.wave2Counter >= 360)
        {
            this.wave2Counter = 0;
            this.wave2Loop++;
        }
    }

    protected void AttackWave2MoveEbifurai()
    {
    }

    protected void AttackWave2Shoot()
    {
        float angle;
		int num;
		GameObject enemyBullet;
		EnemyBullet component;
		float angle2;
		int num2;
		GameObject enemyBullet2;
		EnemyBullet component2;
		// A 24-bullet ring spaced 15 degrees apart, starting 7 degrees off the aimed angle. The
		// frame-180 ring starts at 8 degrees and uses the opposite angle change and spin sign, so
		// the two rings mirror each other.
		if (this.wave2Counter == 60)
		{
			angle = SaitamaUtil.getAngle(base.transform.position);
			for (num = 7; num <= 360; num += 15)
			{
				enemyBullet = SaitamaUtil.GetEnemyBullet();
				enemyBullet.transform.position = base.transform.position;
				component = enemyBullet.GetComponent<EnemyBullet>();
				component.bulletType = EnemyBullet.BULLET_TYPE.REPLICATE04;
				component.hitDepth = 0.1f;
				component.bulletAngle = angle + (float)num;
				component.verocityScalar = 0.1f;
				component.bulletAngleNewDiff = 150f;
				component.bulletAngleNewDiffSpeed = -1f;
				component.verocityScalarNew = 0.03f;
				component.frameReplicate = 5;
				component.frameBulletStop = 15;
				component.frameBulletAccel = 15;
				component.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
				component.pictureNew = EnemyBullet.BULLET_PICTURE.LASER_RED;
			}
		}
		if (this.wave2Counter == 180)
		{
			angle2 = SaitamaUtil.getAngle(base.transform.position);
			for (num2 = 8; num2 <= 360; num2 += 15)
			{
				enemyBullet2 = SaitamaUtil.GetEnemyBullet();
				enemyBullet2.transform.position = base.transform.position;
				component2 = enemyBullet2.GetComponent<EnemyBullet>();
				component2.bulletType = EnemyBullet.BULLET_TYPE.REPLICATE04;
				component2.hitDepth = 0.1f;
				component2.bulletAngle = angle2 + (float)num2;
				component2.verocityScalar = 0.1f;
				component2.bulletAngleNewDiff = -150f;
				component2.bulletAngleNewDiffSpeed = 1f;
				component2.verocityScalarNew = 0.03f;
				component2.frameReplicate = 5;
				component2.frameBulletStop = 15;
				component2.frameBulletAccel = 15;
				component2.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
				component2.pictureNew = EnemyBullet.BULLET_PICTURE.LASER_RED;
			}
		}
    }

    protected override void DestroyMode01()
    {
        float num;
		GameObject original;
		GameObject gameObject;
		GameObject original2;
		GameObject gameObject2;
		GameObject original3;
		GameObject gameObject3;
		GameObject original4;
		GameObject gameObject4;
		GameObject original5;
		GameObject gameObject5;
		// Bullets are cleared on the first destroy frame, before any effects spawn.
		if (this.counterDestroyMode01 == 0)
		{
			this.deleteAllEnemyBullet();
		}
		if (this.counterDestroyMode01 == 1)
		{
			CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.DISAPPER;
		}
		if (this.counterDestroyMode01 == 59)
		{
			CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.APPEAR;
		}
		// Small bursts come every 5 frames from 0 to 30, which is 7 bursts. The else chain then
		// only reaches frames 40, 60, 80, 100 and 120, since frame 20 is already taken here.
		if (this.counterDestroyMode01 <= 30 && this.counterDestroyMode01 % 5 == 0)
		{
			original = base.fadeawayEnemySky;
			gameObject = (GameObject)Object.Instantiate(original);
			gameObject.transform.position = base.transform.position + Vector3.right * Random.Range(-2f, 2f) + Vector3.up * Random.Range(-1f, 1f);
			// The effect scale grows with the frame. Frame 30 gives 1 + 30 * 0.03 = 1.9.
			gameObject.GetComponent<FadeawayEnemySky>().setParam(1f + (float)this.counterDestroyMode01 * 0.03f, 0.8f);
			gameObject.GetComponent<Animator>().speed = 2f;
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			gameObject.GetComponent<FadeawayEnemy>().revengeMax = 5;
			gameObject.GetComponent<FadeawayEnemy>().revengeInterval = 8;
			gameObject.GetComponent<FadeawayEnemy>().coinCountBase = 1;
			gameObject.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			gameObject.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
			gameObject.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo();
		}
		else if (this.counterDestroyMode01 <= 120 && this.counterDestroyMode01 % 20 == 0)
		{
			original2 = base.fadeawayEnemySky;
			gameObject2 = (GameObject)Object.Instantiate(original2);
			gameObject2.transform.position = base.transform.position + Vector3.right * Random.Range(-2f, 2f) + Vector3.up * Random.Range(-1f, 1f);
			gameObject2.GetComponent<FadeawayEnemySky>().setParam(1f + (float)this.counterDestroyMode01 * 0.02f, 1.2f);
			gameObject2.GetComponent<Animator>().speed = 1.2f;
			gameObject2.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			gameObject2.GetComponent<FadeawayEnemy>().revengeMax = 10;
			gameObject2.GetComponent<FadeawayEnemy>().revengeInterval = 5;
			gameObject2.GetComponent<FadeawayEnemy>().coinCountBase = 4;
			gameObject2.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			gameObject2.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
			gameObject2.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo();
		}
		else if (this.counterDestroyMode01 == 150)
		{
			original3 = base.fadeawayEnemySky;
			gameObject3 = (GameObject)Object.Instantiate(original3);
			gameObject3.transform.position = base.transform.position;
			gameObject3.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
			gameObject3.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			gameObject3.GetComponent<FadeawayEnemy>().revengeMax = 15;
			gameObject3.GetComponent<FadeawayEnemy>().revengeInterval = 1;
			gameObject3.GetComponent<FadeawayEnemy>().coinCountBase = 3;
			gameObject3.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			gameObject3.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
			gameObject3.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
			GameManagerSe.soundBossDestroy();
		}
		if (this.counterDestroyMode01 >= 120 && this.counterDestroyMode01 < 240)
		{
			// Alpha falls linearly from 1 at frame 120 to 1/120 at frame 239. The object is
			// destroyed at frame 240, before the alpha would reach zero.
			num = (float)(240 - this.counterDestroyMode01) / 120f;
			this.transformMadam.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, num);
			this.transformWing.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, num);
			this.transformEbifurai.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, num);
		}
		if (this.counterDestroyMode01 == 90)
		{
			original4 = base.itemBomb;
			gameObject4 = (GameObject)Object.Instantiate(original4);
			gameObject4.transform.position = base.transform.position;
		}
		if (this.counterDestroyMode01 == 120)
		{
			original5 = base.itemLife;
			gameObject5 = (GameObject)Object.Instantiate(original5);
			gameObject5.transform.position = base.transform.position;
		}
		// The stage flag is set before Destroy, on the last frame this method runs.
		if (this.counterDestroyMode01 == 240)
		{
			GameManagerStageX5C.isDestroyedMadam = true;
			Object.Destroy(base.gameObject);
		}
		this.counterDestroyMode01++;
    }
}
