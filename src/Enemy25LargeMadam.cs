/*
 * Runs a boss's two attack patterns and its death sequence as counters that advance once per call.
 * AttackWave sends control to the first pattern for six cycles, whose volley window lengthens each
 * cycle, and then to the second pattern, which repeats every 360 calls. The first pattern turns
 * the transformEbifurai child through a full sweep each cycle. Both patterns spawn bullets from
 * SaitamaUtil.GetEnemyBullet, aimed with SaitamaUtil.getAngle of the boss position. DestroyMode01
 * plays a 240-step sequence of bursts, item drops and fades, then sets
 * GameManagerStageX5C.isDestroyedMadam and destroys the object.
 */
using UnityEngine;

public class Enemy25LargeMadam : EnemyX5LargeMadam
{
    /// <summary>
    /// Position within the current wave 1 cycle, running from 0 to wave1Interval + 119 and reset to
    /// 0 when the cycle ends.
    /// </summary>
    private int wave1Counter;
    /// <summary>
    /// Number of finished wave 1 cycles. Values 0 to 5 keep wave 1 running, and 6 hands control to
    /// wave 2.
    /// </summary>
    private int wave1Loop;
    /// <summary>
    /// Length of the aimed-volley window at the start of each wave 1 cycle. The whole cycle lasts
    /// this plus 120 calls, so the first cycle takes 132.
    /// </summary>
    private int wave1Interval = 12;

    /// <summary>
    /// Position within the fixed 360-call wave 2 cycle.
    /// </summary>
    private int wave2Counter;
    private int wave2Loop;

    protected override void AttackWave()
    {
        if (this.wave1Loop <= 5)
        {
            this.AttackWave1();
        }
        // This is a separate check rather than an else. On the call that finishes the sixth wave 1
        // cycle, wave1Loop becomes 6 inside AttackWave1, so AttackWave2 also runs in that same
        // call.
        if (this.wave1Loop >= 6)
        {
            this.AttackWave2();
        }
    }

    protected override void AttackWave1()
    {
        this.AttackWave1MoveEbifurai();
        this.AttackWave1Shoot();
        this.wave1Counter++;
        // Example: with wave1Loop at 0 the interval is 12, so the cycle ends when the counter
        // reaches 132.
        if (this.wave1Counter >= this.wave1Interval + 120)
        {
            this.wave1Counter = 0;
            // This sound plays only at the end of the last of the six cycles, just before control
            // passes to wave 2.
            if (this.wave1Loop == 5)
            {
                GameManagerSe.SoundKeshitobe();
            }
            this.wave1Loop++;
            // The interval is recomputed after the increment. Loops 1 to 5 give 16, 20, 24, 28 and
            // 32, which lengthens both the volley window and the cycle.
            this.wave1Interval = 12 + this.wave1Loop * 4;
        }
    }

    protected void AttackWave1MoveEbifurai()
    {
        // Turns the child from 165 to -60 degrees over counts 0 to 30, at 7.5 degrees per count.
        if (this.wave1Counter <= 30)
        {
            this.transformEbifurai.localEulerAngles = Vector3.forward * (165f - (this.wave1Counter * 7.5f));
        }
        // Continues from -62.25 at count 31 to -195 at count 90, at 2.25 degrees per count. Since
        // -195 is the same heading as 165, the 360-degree sweep ends where the next cycle starts.
        // Past count 90 the angle is left unchanged.
        if (this.wave1Counter > 30 && this.wave1Counter <= 90)
        {
            this.transformEbifurai.localEulerAngles = Vector3.forward * (-60f - (this.wave1Counter - 30) * 2.25f);
        }
    }

    protected void AttackWave1Shoot()
    {
        float volleyAngle;
		int volleyOffset;
		GameObject volleyObject;
		EnemyBullet volleyBullet;
		float fan12Angle;
		int fan12Offset;
		GameObject fan12Object;
		EnemyBullet fan12Bullet;
		float fan18Angle;
		int fan18Offset;
		GameObject fan18Object;
		EnemyBullet fan18Bullet;
		float fan24Angle;
		int fan24Offset;
		GameObject fan24Object;
		EnemyBullet fan24Bullet;
		// Fires on every fourth count up to the interval. The count is read before the increment,
		// so interval 12 gives volleys at 0, 4, 8 and 12, and interval 32 gives nine volleys. Each
		// volley is 17 bullets from -40 to +40 degrees in 5-degree steps.
		if (this.wave1Counter <= this.wave1Interval && this.wave1Counter % 4 == 0)
		{
			// The aim is read again for every volley, so later volleys follow changes in the angle
			// that getAngle returns.
			volleyAngle = SaitamaUtil.getAngle(base.transform.position);
			for (volleyOffset = -40; volleyOffset <= 40; volleyOffset += 5)
			{
				volleyObject = SaitamaUtil.GetEnemyBullet();
				volleyObject.transform.position = base.transform.position;
				volleyBullet = volleyObject.GetComponent<EnemyBullet>();
				volleyBullet.bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				volleyBullet.hitDepth = 0.1f;
				volleyBullet.bulletAngle = volleyAngle + volleyOffset;
				volleyBullet.verocityScalar = 0.1f;
				volleyBullet.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
		// Three fans fire on the counts 3, 4 and 5 past the interval, just after the volley
		// window. Each fan has 13 bullets. Each one is wider than the last (steps of 2, 3 and 4
		// degrees, spanning ±12, ±18 and ±24) and slower (0.07, 0.065, 0.06).
		if (this.wave1Counter == this.wave1Interval + 3)
		{
			fan12Angle = SaitamaUtil.getAngle(base.transform.position);
			for (fan12Offset = -12; fan12Offset <= 12f; fan12Offset += 2)
			{
				fan12Object = SaitamaUtil.GetEnemyBullet();
				fan12Object.transform.position = base.transform.position;
				fan12Bullet = fan12Object.GetComponent<EnemyBullet>();
				fan12Bullet.bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				fan12Bullet.hitDepth = 0.1f;
				fan12Bullet.bulletAngle = fan12Angle + fan12Offset;
				fan12Bullet.verocityScalar = 0.07f;
				fan12Bullet.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
		if (this.wave1Counter == this.wave1Interval + 4)
		{
			fan18Angle = SaitamaUtil.getAngle(base.transform.position);
			for (fan18Offset = -18; fan18Offset <= 18f; fan18Offset += 3)
			{
				fan18Object = SaitamaUtil.GetEnemyBullet();
				fan18Object.transform.position = base.transform.position;
				fan18Bullet = fan18Object.GetComponent<EnemyBullet>();
				fan18Bullet.bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				fan18Bullet.hitDepth = 0.1f;
				fan18Bullet.bulletAngle = fan18Angle + fan18Offset;
				fan18Bullet.verocityScalar = 0.065f;
				fan18Bullet.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
		if (this.wave1Counter == this.wave1Interval + 5)
		{
			fan24Angle = SaitamaUtil.getAngle(base.transform.position);
			for (fan24Offset = -24; fan24Offset <= 24f; fan24Offset += 4)
			{
				fan24Object = SaitamaUtil.GetEnemyBullet();
				fan24Object.transform.position = base.transform.position;
				fan24Bullet = fan24Object.GetComponent<EnemyBullet>();
				fan24Bullet.bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
				fan24Bullet.hitDepth = 0.1f;
				fan24Bullet.bulletAngle = fan24Angle + fan24Offset;
				fan24Bullet.verocityScalar = 0.06f;
				fan24Bullet.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
			}
		}
    }

    protected override void AttackWave2()
    {
        this.AttackWave2MoveEbifurai();
        this.AttackWave2Shoot();
        this.wave2Counter++;
        // Unlike wave 1, this cycle length is fixed at 360 calls.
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
        float ringAngle;
		int ringOffset;
		GameObject ringObject;
		EnemyBullet ringBullet;
		float mirrorAngle;
		int mirrorOffset;
		GameObject mirrorObject;
		EnemyBullet mirrorBullet;
		// At count 60 this fires a full ring with offsets 7 to 352 in 15-degree steps. That gives
		// 24 REPLICATE04 bullets that start as large red circles and carry LASER_RED as
		// pictureNew, along with the timing values below.
		if (this.wave2Counter == 60)
		{
			ringAngle = SaitamaUtil.getAngle(base.transform.position);
			for (ringOffset = 7; ringOffset <= 360; ringOffset += 15)
			{
				ringObject = SaitamaUtil.GetEnemyBullet();
				ringObject.transform.position = base.transform.position;
				ringBullet = ringObject.GetComponent<EnemyBullet>();
				ringBullet.bulletType = EnemyBullet.BULLET_TYPE.REPLICATE04;
				ringBullet.hitDepth = 0.1f;
				ringBullet.bulletAngle = ringAngle + ringOffset;
				ringBullet.verocityScalar = 0.1f;
				ringBullet.bulletAngleNewDiff = 150f;
				ringBullet.bulletAngleNewDiffSpeed = -1f;
				ringBullet.verocityScalarNew = 0.03f;
				ringBullet.frameReplicate = 5;
				ringBullet.frameBulletStop = 15;
				ringBullet.frameBulletAccel = 15;
				ringBullet.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
				ringBullet.pictureNew = EnemyBullet.BULLET_PICTURE.LASER_RED;
			}
		}
		// At count 180 a second ring of 24 bullets fires, with offsets starting at 8 instead of 7.
		// The signs of bulletAngleNewDiff and bulletAngleNewDiffSpeed are reversed against the
		// first ring, and all other values are equal.
		if (this.wave2Counter == 180)
		{
			mirrorAngle = SaitamaUtil.getAngle(base.transform.position);
			for (mirrorOffset = 8; mirrorOffset <= 360; mirrorOffset += 15)
			{
				mirrorObject = SaitamaUtil.GetEnemyBullet();
				mirrorObject.transform.position = base.transform.position;
				mirrorBullet = mirrorObject.GetComponent<EnemyBullet>();
				mirrorBullet.bulletType = EnemyBullet.BULLET_TYPE.REPLICATE04;
				mirrorBullet.hitDepth = 0.1f;
				mirrorBullet.bulletAngle = mirrorAngle + mirrorOffset;
				mirrorBullet.verocityScalar = 0.1f;
				mirrorBullet.bulletAngleNewDiff = -150f;
				mirrorBullet.bulletAngleNewDiffSpeed = 1f;
				mirrorBullet.verocityScalarNew = 0.03f;
				mirrorBullet.frameReplicate = 5;
				mirrorBullet.frameBulletStop = 15;
				mirrorBullet.frameBulletAccel = 15;
				mirrorBullet.setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
				mirrorBullet.pictureNew = EnemyBullet.BULLET_PICTURE.LASER_RED;
			}
		}
    }

    protected override void DestroyMode01()
    {
        float alpha;
		GameObject smallBurst;
		GameObject largeBurst;
		GameObject finalBurst;
		GameObject bombItem;
		GameObject lifeItem;
		// Each step is keyed to counterDestroyMode01, which is incremented once at the end of each
		// call. Bullets are cleared at 0, the boss text is hidden at 1, navigation text is shown
		// at 59, items drop at 90 and 120, and the object is removed at 240.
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
		// Counts 0 to 30 in steps of 5 give seven small bursts, sized 1.0 to 1.9. This branch is
		// checked first, so counts 0 and 20 never reach the large-burst branch. The large branch
		// therefore fires only at 40, 60, 80, 100 and 120, sized 1.8 to 3.4.
		if (this.counterDestroyMode01 <= 30 && this.counterDestroyMode01 % 5 == 0)
		{
			smallBurst = Object.Instantiate(base.fadeawayEnemySky);
			// Scatters each burst up to 2 units sideways and 1 unit vertically from the boss.
			smallBurst.transform.position = base.transform.position + Vector3.right * Random.Range(-2f, 2f) + Vector3.up * Random.Range(-1f, 1f);
			smallBurst.GetComponent<FadeawayEnemySky>().setParam(1f + this.counterDestroyMode01 * 0.03f, 0.8f);
			smallBurst.GetComponent<Animator>().speed = 2f;
			smallBurst.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			smallBurst.GetComponent<FadeawayEnemy>().revengeMax = 5;
			smallBurst.GetComponent<FadeawayEnemy>().revengeInterval = 8;
			smallBurst.GetComponent<FadeawayEnemy>().coinCountBase = 1;
			smallBurst.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			smallBurst.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
			smallBurst.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo();
		}
		else if (this.counterDestroyMode01 <= 120 && this.counterDestroyMode01 % 20 == 0)
		{
			largeBurst = Object.Instantiate(base.fadeawayEnemySky);
			largeBurst.transform.position = base.transform.position + Vector3.right * Random.Range(-2f, 2f) + Vector3.up * Random.Range(-1f, 1f);
			largeBurst.GetComponent<FadeawayEnemySky>().setParam(1f + this.counterDestroyMode01 * 0.02f, 1.2f);
			largeBurst.GetComponent<Animator>().speed = 1.2f;
			largeBurst.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			largeBurst.GetComponent<FadeawayEnemy>().revengeMax = 10;
			largeBurst.GetComponent<FadeawayEnemy>().revengeInterval = 5;
			largeBurst.GetComponent<FadeawayEnemy>().coinCountBase = 4;
			largeBurst.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			largeBurst.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
			largeBurst.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo();
		}
		else if (this.counterDestroyMode01 == 150)
		{
			finalBurst = Object.Instantiate(base.fadeawayEnemySky);
			finalBurst.transform.position = base.transform.position;
			finalBurst.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
			finalBurst.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			finalBurst.GetComponent<FadeawayEnemy>().revengeMax = 15;
			finalBurst.GetComponent<FadeawayEnemy>().revengeInterval = 1;
			finalBurst.GetComponent<FadeawayEnemy>().coinCountBase = 3;
			finalBurst.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			finalBurst.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
			finalBurst.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
			GameManagerSe.soundBossDestroy();
		}
		if (this.counterDestroyMode01 >= 120 && this.counterDestroyMode01 < 240)
		{
			// The int difference divided by the float 120f gives float division, so the three
			// sprites fade together. For example, alpha is 1.0 at 120, 0.5 at 180 and about 0.008
			// at 239.
			alpha = (240 - this.counterDestroyMode01) / 120f;
			this.transformMadam.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alpha);
			this.transformWing.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alpha);
			this.transformEbifurai.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alpha);
		}
		if (this.counterDestroyMode01 == 90)
		{
			bombItem = Object.Instantiate(base.itemBomb);
			bombItem.transform.position = base.transform.position;
		}
		if (this.counterDestroyMode01 == 120)
		{
			lifeItem = Object.Instantiate(base.itemLife);
			lifeItem.transform.position = base.transform.position;
		}
		if (this.counterDestroyMode01 == 240)
		{
			// The stage flag is set before the object is destroyed. The trailing increment still
			// runs in this call.
			GameManagerStageX5C.isDestroyedMadam = true;
			Object.Destroy(base.gameObject);
		}
		this.counterDestroyMode01++;
    }
}
