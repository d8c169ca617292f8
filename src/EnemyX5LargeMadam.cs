/*
 * A single-phase boss that slides down to y = 4, shows its target marker and swaps the information
 * panels, then at frame 1200 drops its barrier and attacks in MODE01 with 600 life and 80 × 60 =
 * 4800 timer frames. Each StgFixedUpdate refreshes the boss life display first. Once life reaches
 * zero, the subclass's DestroyMode01 runs every frame instead of anything else. If the timer runs
 * out first, MoveAway lifts the boss off screen, flags GameManagerStageX5C.isDestroyedMadam, swaps
 * the panels back and destroys it. Subclasses supply the attack and destruction sequences.
 */
using UnityEngine;

public abstract class EnemyX5LargeMadam : EnemyLarge
{
    protected SpriteRenderer[] spriteList;
    protected Transform transformMadam, transformWing, transformEbifurai, transformEbifuraiShoot;
    protected GameObject itemBomb, itemLife;

    protected const float POS_Y_CENTER = 4f;
    protected int counterMode01 = 0;
    protected int counterDestroyMode01 = 0;

    protected Vector3 POS_RIGHT = new Vector3(2f, -1f, 0f);
    protected Vector3 POS_LEFT = new Vector3(-2f, -1f, 0f);

    protected abstract void DestroyMode01();
    protected abstract void AttackWave();
    protected abstract void AttackWave1();
    protected abstract void AttackWave2();

    protected void Start()
    {
        base.Start();

        ENEMY_LIFE_01 = 600;
        ENEMY_LIFE_02 = 0;
        ENEMY_LIFE_03 = 0;
        ENEMY_TIME_01 = 80;
        ENEMY_TIME_02 = 0;
        ENEMY_TIME_03 = 0;
        enemyRemainLife = ENEMY_LIFE_01;
        enemyRemainTimeFrame = ENEMY_TIME_01 * 60;
        modeAttack = MODE_ATTACK.NULL;
        // The child order is fixed: body, wing, then the object whose first child is the shooting
        // point, so reordering the prefab's children breaks these lookups.
        transformMadam = transform.GetChild(0);
        transformWing = transform.GetChild(1);
        transformEbifurai = transform.GetChild(2);
        transformEbifuraiShoot = transformEbifurai.GetChild(0);

        itemBomb = (GameObject)Resources.Load("Prefabs/Item/ItemBomb");
        itemLife = (GameObject)Resources.Load("Prefabs/Item/ItemLife");
    }

    public override void StgFixedUpdate()
    {
        UpdateBossLifeInfo();

        // Returning here means that, once life is gone, the boss no longer moves, the schedule
        // below stops and the timer stops counting down.
        if (enemyRemainLife <= 0)
        {
            DestroyMode01();
            return;
        }

        // The boss moves at most 0.035 per frame, for a total of 10.5 units within 300 frames, and
        // stops once at or below y = 4, overshooting by less than one step.
        if (stgFrameCount <= 300)
        {
            MoveCenter();
        }

        // By time, the scripted events run in this order: navigation panel in boss mode at 950,
        // marker and navigation panel leaving from 960, boss panel arriving at 1080, sound at
        // 1150, attack start at 1200.
        if (stgFrameCount == 1200)
        {
            isBarriered = false;
            modeAttack = MODE_ATTACK.MODE01;
        }

        if (stgFrameCount >= 960 && stgFrameCount <= 1120)
        {
            DisplayTarget();
        }

        if(stgFrameCount == 1150)
        {
            GameManagerSe.SoundKiero();
        }

        if(stgFrameCount == 950)
        {
            CanvasInformationNavigate.modePlay = CanvasInformationNavigate.MODE_PLAY.BOSS;
        }
        if(stgFrameCount == 960)
        {
            CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.DISAPPER;
        }
        if(stgFrameCount == 1080)
        {
            CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.APPEAR;
        }

        switch (modeAttack)
        {
            case MODE_ATTACK.MODE01:
                if (enemyRemainLife <= 0)
                {
                    DestroyMode01();
                }else if(enemyRemainTimeFrame <= 0)
                {
                    MoveAway();
                }else{
                    if(stgFrameCount >= 1200)
                    {
                        AttackWave();
                    }
                    // The timer counts down only on attacking frames; once it reaches zero,
                    // MoveAway runs on every frame that follows.
                    enemyRemainTimeFrame--;
                }
                break;
        }
    }

    protected void DisplayTarget()
    {
        DisplayTarget(Vector3.zero, new Vector3(0.8f, 0.4f, 1f), Vector3.down * 0.8f);
    }
    private void MoveCenter()
    {
        if(transform.position.y > POS_Y_CENTER)
        {
            transform.position += Vector3.down * 0.035f;
        }
    }

    private void MoveAway()
    {
        transform.position += Vector3.up * 0.035f;
        // The climb is 0.035 per frame, so from y = 4 it takes about 172 frames to pass 10 and
        // remove the boss.
        if(transform.position.y >= 10f)
        {
            GameManagerStageX5C.isDestroyedMadam = true;
            CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.DISAPPER;
            CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.APPEAR;
            Destroy(gameObject);
        }
    }
}
