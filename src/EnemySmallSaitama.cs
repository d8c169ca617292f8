/*
 * An enemy that floats upward. Each time its life runs out, it stops for a while and drops gold
 * coins, up to MAX_STOP_COUNT times. Player bullet hits lower enemyRemainLife and add to
 * countBullet, and every two hits become one silver coin on a later tick. StgFixedUpdate switches
 * stateMove from AWAY to DAMAGED when life is gone and refills the life. moveDameged switches back
 * to AWAY after STOP_FRAME ticks. Start counts the enemy in save data and loads the popup prefab
 * shown at each stop.
 */
using System;
using UnityEngine;

public class EnemySmallSaitama : EnemySmall
{
    private enum STATE_MOVE
    {
        AWAY,
        DAMAGED
    }

    private static float SPEED_MOVE_UP = 0.015f;
    private const int ENEMY_LIFE = 50;

    private const int STOP_FRAME = 45; //隊列を崩した後に止まる
    /// <summary>
    /// After five stops the entry condition in StgFixedUpdate fails, so the enemy keeps moving up
    /// however low its life goes.
    /// </summary>
    private const int MAX_STOP_COUNT = 5;
//-------------
    // ボスキャラの現在の移動モード
    private STATE_MOVE stateMove;
    // delay検出用バレットカウント
    private int countBullet;
    private GameObject saitamaCount;
    private int stopFrame;
    private int stopCount;
    private Animator animator;

    private void Start()
    {
        base.Start();

        enemyRemainLife = ENEMY_LIFE;

        SaveDataManager.saveData.countSaitamaStage++;

        //EnemyCommonSaitamaCount
        saitamaCount = (GameObject)Resources.Load("Prefabs/EnemyCommon/EnemyCommonSaitamaCount");
    }

    public override void StgFixedUpdate()
    {

        // 動き終了
        if (enemyRemainLife <= 0 && stateMove == STATE_MOVE.AWAY && stopCount < MAX_STOP_COUNT)
        {
            // The count is raised before the first damaged frame, so the first stop shows popup
            // index 00 and passes 1 to the sound.
            stopCount++;
            enemyRemainLife = ENEMY_LIFE;
            stateMove = STATE_MOVE.DAMAGED;
            stopFrame = 0;
        }

        // Delay検出
        if (countBullet >= 2)
        {
            // At most one silver coin is made per tick, and extra hits carry over. For example, 5
            // hits in one tick give one coin now with 3 left over, one coin on the next tick, and
            // 1 hit kept.
            countBullet = countBullet - 2;
            GenerateCoin(EnemyCoin.COIN_PICTURE.SILVER);
        }

        switch (this.stateMove)
        {
            case STATE_MOVE.AWAY:
                moveAway();
                break;
            case STATE_MOVE.DAMAGED:
                moveDameged();
                break;
        }
    }

    private void moveAway()
    {
        this.transform.position += Vector3.up * SPEED_MOVE_UP;
    }

    private void moveDameged()
    {
        if(stopFrame == 0)
        {
            this.GetComponent<Animator>().SetTrigger("isDamaged");

            GameObject countDisplay = UnityEngine.Object.Instantiate<GameObject>(saitamaCount);
            countDisplay.transform.position = this.transform.position + Vector3.up * 0.2f;
            // stopCount - 1 is written as two digits, so stops one to five load sprites 00 to 04.
            countDisplay.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Saitama/enemySaitamaCount" + (stopCount - 1).ToString("00"));

            GameManagerSe.soundPoyo(stopCount);
        }

        // Fires on stopFrame 1, 6, …, 46. Because AWAY is only set once stopFrame passes 45, each
        // stop drops 10 gold coins.
        if(stopFrame % 5 == 1)
        {
            GenerateCoin(EnemyCoin.COIN_PICTURE.GOLD);
        }
        if(stopFrame > STOP_FRAME)
        {
            stateMove = STATE_MOVE.AWAY;
        }

        stopFrame++;
    }

    private void GenerateCoin(EnemyCoin.COIN_PICTURE picture)
    {
        // The horizontal spawn offset lies in [-0.2, 0.2).
        float randRange = (float)(rnd.NextDouble()) * 0.4f - 0.2f; //-0.2 ~ 0.2
        
        GameObject bullet = PoolBulletCoin.GetObject();
        bullet.transform.position = this.transform.position + Vector3.right * randRange;
        // velocityY moves the coin sideways; the drift lies in [-0.005, 0.005) per tick.
        bullet.GetComponent<EnemyCoin>().velocityY = (float)(rnd.NextDouble()) * 0.01f - 0.005f;
        bullet.GetComponent<EnemyCoin>().setPicture(picture);
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        // 相手がバレットでない場合
        if (collision.tag != "BulletPlayer") return;

        // Hits taken while DAMAGED also lower the refilled life, so the next stop can come sooner
        // once the enemy is back in AWAY.
        enemyRemainLife -= 1;
        countBullet += 1;
        SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
    }
}
