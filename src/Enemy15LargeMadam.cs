/*
 * Controls the attack cycle and the death sequence of the large Madam enemy. AttackWave runs wave
 * 1 for six loops, each a counter cycle of wave1Interval + 160 calls. In each loop the Ebifurai
 * transform rotates through a fixed arc while aimed red fans fire, and the opening volley window
 * lengthens by four calls per loop. Afterwards it runs wave 2, a 360-call cycle that fires two
 * rings of REPLICATE04 bullets with mirrored turning. DestroyMode01 steps on the base class's
 * counterDestroyMode01 to clear bullets, burst coin effects, drop bomb and life items and fade the
 * three sprites, then flags the stage manager and destroys the object.
 */
using UnityEngine;

public class Enemy15LargeMadam : EnemyX5LargeMadam {

    /// <summary>
    /// Calls made within the current wave-1 cycle; reset to 0 once it reaches wave1Interval + 160.
    /// </summary>
    private int wave1Counter = 0;
    /// <summary>
    /// Number of completed wave-1 cycles. Values 0 to 5 keep wave 1 running, and 6 or more switches
    /// to wave 2.
    /// </summary>
    private int wave1Loop = 0;
    /// <summary>
    /// Calls made within the current 360-call wave-2 cycle.
    /// </summary>
    private int wave2Counter = 0;
    /// <summary>
    /// Number of completed wave-2 cycles.
    /// </summary>
    private int wave2Loop = 0;
    /// <summary>
    /// Last counter value of the opening fan window, and the base for the three later fans. The
    /// initial 12 equals the formula 12 + wave1Loop * 4 at loop 0.
    /// </summary>
    private int wave1Interval = 12;

    protected override void AttackWave() {
        // These are two separate ifs. On the call where AttackWave1 raises wave1Loop from 5 to 6,
        // AttackWave2 also runs in that same call.
        if (wave1Loop <= 5) {
            AttackWave1();
        }
        if(wave1Loop >= 6){
            AttackWave2();
        }
    }

    protected override void AttackWave1() {
        // Moving and shooting read wave1Counter before the increment, so they see 0 through
        // wave1Interval + 159 in each cycle.
        AttackWave1MoveEbifurai();
        AttackWave1Shoot();
        wave1Counter++;
        // Cycle length grows with each loop: 172 calls at loop 0 (interval 12), then 176, 180,
        // 184, 188, and 192 at loop 5 (interval 32). The Keshitobe sound plays only when the sixth
        // cycle finishes. The new interval is computed after the reset, so it first applies to the
        // next cycle.
        if (wave1Counter >= (wave1Interval + 160)) {
            wave1Counter = 0;
            if (wave1Loop == 5) {
                GameManagerSe.SoundKeshitobe();
            }
            wave1Loop++;
            wave1Interval = 12 + wave1Loop * 4;
        }
    }

    protected void AttackWave1MoveEbifurai() {
        // Counts 0 to 30 sweep the angle from 165 down to -60 at 7.5 degrees per call. Counts 31
        // to 90 continue from -60 at 2.25 per call, reaching -60 - 60 * 2.25 = -195 at 90. After
        // 90 the angle holds until the counter resets, when it jumps back to 165.
        if (wave1Counter <= 30) {
            this.transformEbifurai.localEulerAngles = Vector3.forward * (165 - wave1Counter * 7.5f);
        }
        if (wave1Counter > 30 && wave1Counter <= 90) {
            this.transformEbifurai.localEulerAngles = Vector3.forward * (-60 - (wave1Counter - 30) * 2.25f);
        }
    }

    protected void AttackWave1Shoot() {
        // Every fourth call up to wave1Interval fires an 11-bullet fan from -40 to 40 degrees
        // around the player's direction. Interval 12 gives volleys at 0, 4, 8 and 12; interval 32
        // gives nine volleys.
        if (wave1Counter <= wave1Interval && wave1Counter % 4 == 0) {
            float angleToPlayer = SaitamaUtil.getAngle(this.transform.position);
            for (int angleDegree = -40; angleDegree <= 40; angleDegree += 8) {
                GameObject instance = SaitamaUtil.GetEnemyBullet();
                instance.transform.position = this.transform.position;
                instance.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                instance.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                instance.GetComponent<EnemyBullet>().bulletAngle = angleToPlayer + angleDegree;
                instance.GetComponent<EnemyBullet>().verocityScalar = 0.07f;
                instance.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }
        // Five, six and seven calls past wave1Interval, three 13-bullet fans follow, each aimed
        // afresh and each wider and slower than the one before. They span -9 to 9 in 1.5-degree
        // steps at 0.05, -12 to 12 in 2-degree steps at 0.048, and -18 to 18 in 3-degree steps at
        // 0.045.
        if (wave1Counter == (wave1Interval + 5)) {
            float angleToPlayer = SaitamaUtil.getAngle(this.transform.position);
            for (float angleDegree = -9f; angleDegree <= 9f; angleDegree += 1.5f) {
                GameObject instance = SaitamaUtil.GetEnemyBullet();
                instance.transform.position = this.transform.position;
                instance.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                instance.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                instance.GetComponent<EnemyBullet>().bulletAngle = angleToPlayer + angleDegree;
                instance.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
                instance.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }
        if (wave1Counter == (wave1Interval + 6)) {
            float angleToPlayer = SaitamaUtil.getAngle(this.transform.position);
            for (float angleDegree = -12f; angleDegree <= 12f; angleDegree += 2f) {
                GameObject instance = SaitamaUtil.GetEnemyBullet();
                instance.transform.position = this.transform.position;
                instance.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                instance.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                instance.GetComponent<EnemyBullet>().bulletAngle = angleToPlayer + angleDegree;
                instance.GetComponent<EnemyBullet>().verocityScalar = 0.048f;
                instance.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }
        if (wave1Counter == (wave1Interval + 7)) {
            float angleToPlayer = SaitamaUtil.getAngle(this.transform.position);
            for (float angleDegree = -18f; angleDegree <= 18f; angleDegree += 3f) {
                GameObject instance = SaitamaUtil.GetEnemyBullet();
                instance.transform.position = this.transform.position;
                instance.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                instance.GetComponent<EnemyBullet>().hitDepth = 0.12f;
                instance.GetComponent<EnemyBullet>().bulletAngle = angleToPlayer + angleDegree;
                instance.GetComponent<EnemyBullet>().verocityScalar = 0.045f;
                instance.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
            }
        }
    }

    protected override void AttackWave2() {
        AttackWave2MoveEbifurai();
        AttackWave2Shoot();
        // wave2Counter is read before its increment, so shooting sees 0 to 359 in each cycle.
        wave2Counter++;
        if (wave2Counter >= 360) {
            wave2Counter = 0;
            wave2Loop++;
        }
    }

    protected void AttackWave2MoveEbifurai() {
    }

    protected void AttackWave2Shoot() {
        // At 60, a 20-bullet ring is fired at angles 9, 27 ... 351 around the player's direction,
        // so the ring sits half a step off the direct aim. The values from bulletAngleNewDiff
        // onward are parameters for EnemyBullet's REPLICATE04 type, and pictureNew is its second
        // picture.
        if (wave2Counter == 60) {
            float angleToPlayer = SaitamaUtil.getAngle(this.transform.position);
            for (int angleDegree = 9; angleDegree <= 360; angleDegree += 18) {
                GameObject instance = SaitamaUtil.GetEnemyBullet();
                instance.transform.position = this.transform.position;
                instance.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE04;
                instance.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                instance.GetComponent<EnemyBullet>().bulletAngle = angleToPlayer + angleDegree;
                instance.GetComponent<EnemyBullet>().verocityScalar = 0.1f;
                instance.GetComponent<EnemyBullet>().bulletAngleNewDiff = 150f;
                instance.GetComponent<EnemyBullet>().bulletAngleNewDiffSpeed = -1f;
                instance.GetComponent<EnemyBullet>().verocityScalarNew = 0.03f;
                instance.GetComponent<EnemyBullet>().frameReplicate = 6;
                instance.GetComponent<EnemyBullet>().frameBulletStop = 15;
                instance.GetComponent<EnemyBullet>().frameBulletAccel = 15;
                instance.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
                instance.GetComponent<EnemyBullet>().pictureNew = EnemyBullet.BULLET_PICTURE.LASER_RED;
            }
        }
        // Same ring as at 60, with bulletAngleNewDiff and bulletAngleNewDiffSpeed negated to give
        // the mirror-image turn.
        if (wave2Counter == 180) {
            float angleToPlayer = SaitamaUtil.getAngle(this.transform.position);
            for (int angleDegree = 9; angleDegree <= 360; angleDegree += 18) {
                GameObject instance = SaitamaUtil.GetEnemyBullet();
                instance.transform.position = this.transform.position;
                instance.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.REPLICATE04;
                instance.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                instance.GetComponent<EnemyBullet>().bulletAngle = angleToPlayer + angleDegree;
                instance.GetComponent<EnemyBullet>().verocityScalar = 0.1f;
                instance.GetComponent<EnemyBullet>().bulletAngleNewDiff = -150f;
                instance.GetComponent<EnemyBullet>().bulletAngleNewDiffSpeed = 1f;
                instance.GetComponent<EnemyBullet>().verocityScalarNew = 0.03f;
                instance.GetComponent<EnemyBullet>().frameReplicate = 6;
                instance.GetComponent<EnemyBullet>().frameBulletStop = 15;
                instance.GetComponent<EnemyBullet>().frameBulletAccel = 15;
                instance.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED_LARGE);
                instance.GetComponent<EnemyBullet>().pictureNew = EnemyBullet.BULLET_PICTURE.LASER_RED;
            }
        }
    }

    protected override void DestroyMode01() {
        if (counterDestroyMode01 == 0) {
            deleteAllEnemyBullet();
        }
        if (counterDestroyMode01 == 1) {
            CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.DISAPPER;
        }
        if (counterDestroyMode01 == 59) {
            CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.APPEAR;
        }
        // Counts 0 to 30 in steps of 5 give seven small silver bursts at random spots within ±2
        // horizontally and ±1 vertically. Each grows with the count, since setParam's first value
        // is 1 + count * 0.03 (1.9 at 30). Because of the else-if chain, count 20 takes only this
        // branch.
        if (counterDestroyMode01 <= 30 && counterDestroyMode01 % 5 == 0) {
            GameObject spriteEffect = GameObject.Instantiate(this.fadeawayEnemySky);
            spriteEffect.transform.position = this.transform.position + Vector3.right * Random.Range(-2.0f, 2.0f) + Vector3.up * Random.Range(-1.0f, 1.0f);
            spriteEffect.GetComponent<FadeawayEnemySky>().setParam(1f + counterDestroyMode01 * 0.03f, 0.8f);
            spriteEffect.GetComponent<Animator>().speed = 2.0f;
            spriteEffect.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            spriteEffect.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            spriteEffect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            GameManagerSe.soundPoyo();
		} else if (counterDestroyMode01 <= 120 && counterDestroyMode01 % 20 == 0) {
            GameObject spriteEffect = GameObject.Instantiate(this.fadeawayEnemySky);
            spriteEffect.transform.position = this.transform.position + Vector3.right * Random.Range(-2.0f, 2.0f) + Vector3.up * Random.Range(-1.0f, 1.0f);
            spriteEffect.GetComponent<FadeawayEnemySky>().setParam(1f + counterDestroyMode01 * 0.02f, 1.2f);
            spriteEffect.GetComponent<Animator>().speed = 1.2f;
            spriteEffect.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            spriteEffect.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            spriteEffect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;            
            GameManagerSe.soundPoyo();
		} else if (counterDestroyMode01 == 150) {
            GameObject spriteEffect = GameObject.Instantiate(this.fadeawayEnemySky);
            spriteEffect.transform.position = this.transform.position;
            spriteEffect.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
            spriteEffect.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            spriteEffect.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
            spriteEffect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundBossDestroy();
		}
        // Over counts 120 to 239 all three sprites fade linearly: alpha = (240 - count) / 120, so
        // 1 at 120, 0.5 at 180 and 1/120 at 239. The float divisor keeps the division from
        // truncating to 0. The object is destroyed at 240, before alpha reaches 0.
        if (counterDestroyMode01 >= 120 && counterDestroyMode01 < 240) {
            float alpha = (240 - counterDestroyMode01) / 120f;
            this.transformMadam.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alpha);
            this.transformWing.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alpha);
            this.transformEbifurai.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alpha);
        }
        // The bomb at 90 and the life at 120 both spawn at the enemy's own position.
        if (counterDestroyMode01 == 90) {
            GameObject instanceItem = GameObject.Instantiate(this.itemBomb);
            instanceItem.transform.position = this.transform.position;
        }
        if (counterDestroyMode01 == 120) {
            GameObject instanceItem = GameObject.Instantiate(this.itemLife);
            instanceItem.transform.position = this.transform.position;
        }
        // Unity defers Destroy until the end of the frame, so the increment below still runs on
        // this call.
        if (counterDestroyMode01 == 240) {
            GameManagerStageX5C.isDestroyedMadam = true;
            GameObject.Destroy(this.gameObject);
        }
        // counterDestroyMode01 is declared in the base class. This method advances it by one per
        // call, so every threshold above counts earlier calls.
        counterDestroyMode01++;
    }
}
