/*
 * An abstract large boss with 1000 life and a 70-second limit. StgFixedUpdate runs a scripted
 * entry keyed on stgFrameCount: it slides in from the left, fires an early wave, switches the info
 * panels and shows the target. At frame 720 it drops the barrier and enters MODE01. In MODE01 each
 * frame does one of three things, in priority order: play the death sequence, retreat once time
 * runs out, or run a 1400-frame attack cycle. Subclasses supply the waves, sub spawning, movement
 * and counter resets through the abstract methods. Both exits show CanvasResult and destroy the
 * object.
 */
using UnityEngine;

public abstract class EnemyX2LargeLineMusashino : EnemyLarge {
    /// <summary>
    /// Renderers of the first nine children. All nine are faded together in DestroyMode01, so
    /// children 0–8 must each carry a SpriteRenderer.
    /// </summary>
    protected SpriteRenderer[] spriteList;

    protected GameObject enemyRightSub;
    protected GameObject enemyRightSubActive;
    protected GameObject enemyLeftSub;
    protected GameObject enemyLeftSubActive;

    /// <summary>
    /// counterMode01 is the position in the attack cycle and wraps at 1400. counterDestroyMode01
    /// counts frames since the death sequence began.
    /// </summary>
    protected int counterMode01;
    protected int counterDestroyMode01;

    protected abstract void AttackWave1();
    protected abstract void AttackWave2();
    protected abstract void AttackWave3();
    protected abstract void AttackWave4();
    protected abstract void GenerateSub();
    protected abstract void ResetAllCounter();
    protected abstract void MoveAround();
    // Start is called before the first frame update
    protected void Start() {
        base.Start();
        ENEMY_LIFE_01 = 1000;
        ENEMY_LIFE_02 = 0;
        ENEMY_LIFE_03 = 0;
        // Times are in seconds and converted to frames below: 70 × 60 = 4200 frames of attack
        // before the retreat.
        ENEMY_TIME_01 = 70;
        ENEMY_TIME_02 = 0;
        ENEMY_TIME_03 = 0;
        enemyRemainLife = ENEMY_LIFE_01;
        enemyRemainTimeFrame = ENEMY_TIME_01 * 60;
        modeAttack = MODE_ATTACK.NULL;
        // Starts off to the left. MoveCenter adds 0.01 per frame while x < 0, and only during the
        // first 600 frames.
        this.transform.position = new Vector3(-6.1f, 4.02f, 0f);

        spriteList = new SpriteRenderer[9];
        for (int i = 0; i < spriteList.Length; i++) {
            spriteList[i] = this.transform.GetChild(i).GetComponent<SpriteRenderer>();
        }
    }
    public override void StgFixedUpdate() {
        UpdateBossLifeInfo();
        // At 60 frames per second: the navigation text hides at 9 s and the boss panel appears at
        // 10 s.
        if (stgFrameCount == 9 * 60) {
            CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.DISAPPER;
        }
        if (stgFrameCount == 10 * 60) {
            CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.APPEAR;
        }
        if (stgFrameCount <= 10 * 60) {
            MoveCenter();
        }
        // Wave 3 already fires during the first 360 frames, while the boss is still sliding in and
        // before MODE01 exists.
        if (stgFrameCount <= 6 * 60) {
            this.AttackWave3();
        }
        if (stgFrameCount >= 10 * 60 && stgFrameCount < 12 * 60) {
            DisplayTarget();
        }
        // Until this frame modeAttack is NULL, so the switch below does nothing.
        if (stgFrameCount == 12 * 60) {
            isBarriered = false;
            modeAttack = MODE_ATTACK.MODE01;
        }
        switch (modeAttack) {
            case MODE_ATTACK.MODE01:
                // Death takes precedence over the timeout, and the timeout over attacking.
                if (enemyRemainLife <= 0) {
                    DestroyMode01();
                } else if (enemyRemainTimeFrame <= 0) {
                    MoveAway();
                } else {
                    // GenerateSub is called on every attack frame from frame 900 on, so any limit
                    // on repeated spawning belongs to the override.
                    if (stgFrameCount >= 15 * 60) {
                        GenerateSub();
                    }
                    if (stgFrameCount >= 30 * 60) {
                        MoveAround();
                    }
                    // Cycle layout: frames 0–599 run wave 1, 600–900 run wave 2, and 900–1290 run
                    // waves 3 and 4 together (21.5 × 60 = 1290). Frames 1291–1399 are quiet. The
                    // bounds are inclusive, so frame 900 runs waves 2, 3 and 4.
                    if (counterMode01 < 10 * 60) {
                        AttackWave1();
                    }
                    if (counterMode01 >= 10 * 60 && counterMode01 <= 15 * 60) {
                        AttackWave2();
                    }
                    if (counterMode01 >= 15 * 60 && counterMode01 <= 21.5 * 60) {
                        AttackWave3();
                    }
                    if (counterMode01 >= 15 * 60 && counterMode01 <= 21.5 * 60) {
                        AttackWave4();
                    }
                    // The clock only runs while attacking, so it stops counting once death or
                    // retreat begins.
                    enemyRemainTimeFrame--;
                    counterMode01++;
                    // Subclass counters are reset before counterMode01, so every wave restarts
                    // together with the next cycle.
                    if (counterMode01 == 1400) {
                        ResetAllCounter();
                        counterMode01 = 0;
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Passes fixed offset vectors to the inherited DisplayTarget overload. It is called during
    /// frames 600–719.
    /// </summary>
    protected void DisplayTarget() {
        this.DisplayTarget(
            new Vector3(0.28f, -0.1f, 0f),
            new Vector3(1.8f, 0.4f, 0f),
            Vector3.down * 1.3f);
    }
    private void MoveCenter() {
        if (this.transform.position.x < 0f) {
            this.transform.position += Vector3.right * 0.01f;
        }
    }
    /// <summary>
    /// Moves right at 0.04 per frame. From x=0 that takes 300 frames to reach 12, and then the run
    /// is marked cleared just as on a defeat.
    /// </summary>
    private void MoveAway() {
        this.transform.position += Vector3.right * 0.04f;
        if (this.transform.position.x >= 12f) {
            CanvasResult.CanvasAppear();
            SaitamaUtil.SetPlayerFlagCleared();
            Destroy(this.gameObject);
        }
    }
    /// <summary>
    /// Death timeline: frame 0 sets the cleared flag, frame 1 removes small enemies and frame 2
    /// removes bullets. Explosions come every 5 frames up to 30 at double animation speed, then
    /// every 20 frames (40–120) at 1.2 speed, and on frame 150 a single big effect plays with the
    /// boss-destroy sound. The sprites fade over frames 120–239, and the object is destroyed at
    /// frame 240.
    /// </summary>
    protected void DestroyMode01() {
        if (counterDestroyMode01 == 0) {
            SaitamaUtil.SetPlayerFlagCleared();
        }
        if (counterDestroyMode01 == 1) {
            deleteAllEnemySmall();
        }
        if (counterDestroyMode01 == 2) {
            deleteAllEnemyBullet();
        }
        if (counterDestroyMode01 <= 30 && counterDestroyMode01 % 5 == 0) {
            GameObject fadeaway = Instantiate<GameObject>(fadeawayEnemySky);
            // Random offset of x in [−1, 1) and y in [−0.5, 0.5) around the boss.
            fadeaway.transform.position = this.transform.position + Vector3.right * ((float)rnd.NextDouble() * 2f - 1f) + Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
            fadeaway.GetComponent<Animator>().speed = 2f;
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundPoyo();
        } else if (counterDestroyMode01 <= 2 * 60 && counterDestroyMode01 % 20 == 0) {
            GameObject fadeaway = Instantiate<GameObject>(fadeawayEnemySky);
            fadeaway.transform.position = this.transform.position + Vector3.right * ((float)rnd.NextDouble() * 2f - 1f) + Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
            fadeaway.GetComponent<Animator>().speed = 1.2f;
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundPoyo();
        } else if (counterDestroyMode01 == 2.5f * 60) {
            GameObject fadeaway = Instantiate<GameObject>(fadeawayEnemySky);
            fadeaway.transform.position = this.transform.position;
            fadeaway.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundBossDestroy();
        }
        if (counterDestroyMode01 >= 2f * 60 && counterDestroyMode01 < 4f * 60) {
            // alpha = (240 − c) / 120. For example, c=120 gives 1, c=180 gives 0.5 and c=239 gives
            // about 0.008.
            float alpha = (4f * 60 - counterDestroyMode01) / 2f / 60;
            foreach (SpriteRenderer sprite in this.spriteList) {
                sprite.color = new Color(1f, 1f, 1f, alpha);
            }
        }
        if (counterDestroyMode01 == 4f * 60) {
            CanvasResult.CanvasAppear();
            Destroy(this.gameObject);
        }
        counterDestroyMode01++;
    }
    /// <summary>
    /// The bonus is parented to the boss so it follows its movement. The position is set in world
    /// space, 1 unit below the boss.
    /// </summary>
    protected void GenerateSaitamaBonus() {
        GameObject saitamaBonus = Instantiate(enemySaitamaBonus);
        saitamaBonus.transform.parent = this.transform;
        saitamaBonus.transform.position = this.transform.position + Vector3.down * 1f;
    }
}
