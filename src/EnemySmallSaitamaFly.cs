/*
 * An enemy that flies along an elliptical arc. Like the upward-floating variant, it pauses to drop
 * gold coins each time its life is used up, at most MAX_STOP_COUNT times. moveMode, which
 * setMoveMode can also set, chooses the step run each tick. The away step advances the arc angle,
 * and checkScrollOut destroys the enemy once that angle passes 360. Player bullet hits lower its
 * life, and every two hits become a silver coin.
 */
using System;
using UnityEngine;


public class EnemySmallSaitamaFly : EnemySmall
{
    private const int ENEMY_LIFE = 50;
    private const int STOP_FRAME = 45; //隊列を崩した後に止まる
    private const int MAX_STOP_COUNT = 5;
    private const int MODE_AWAY = 1;
    private const int MODE_DAMEGED = 2;

    /// <summary>
    /// Ellipse centre (posCenterX, 9) with radii 1 and 10. Angle 180 puts the enemy at (-1, 9),
    /// angle 270 at (0, -1) and angle 360 at (1, 9), so it dives down and climbs back up on the
    /// right.
    /// </summary>
    private float posCenterX ;
    private float posCenterY = 9f;
    private float lengthX = 1f;
    private float lengthY = 10f;
    private float posAngle = 210f;
    private float posAngleInit = 180f;
    /// <summary>
    /// Degrees per away tick. Going from 180 past 360 takes 546 ticks: 0.33 * 546 = 180.18.
    /// </summary>
    private float posAngleVelocity = 0.33f;

    private int moveMode = MODE_AWAY;
    // delay検出用バレットカウント
    private int countBullet;
    private GameObject saitamaCount;
    private int frameStop;
    private int frameMove;
    private int stopCount;
    private Animator animator;

    /// <summary>
    /// Takes the raw mode number. A value other than MODE_AWAY or MODE_DAMEGED matches no case in
    /// StgFixedUpdate, so no movement step runs.
    /// </summary>
    public void setMoveMode(int _moveMode){
        this.moveMode = _moveMode;
    }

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
        //Damege終了
        if (enemyRemainLife <= 0 && moveMode == MODE_AWAY && stopCount < MAX_STOP_COUNT)
        {
            // Unlike the upward-floating variant, stopCount is not raised here but on the first
            // damaged frame in moveDameged.
            enemyRemainLife = ENEMY_LIFE;
            moveMode = MODE_DAMEGED;
            frameStop = 0;
        }

        // Delay検出
        if (countBullet >= 2)
        {
            countBullet = countBullet - 2;
            GenerateCoin(EnemyCoin.COIN_PICTURE.SILVER);
        }

        switch (moveMode)
        {
            case MODE_AWAY:
                moveAway();
                break;
            case MODE_DAMEGED:
                moveDameged();
                break;
        }

        checkScrollOut();

    }

    private void moveAway()
    {
        frameMove++;

        // The angle is computed from frameMove rather than added to, and frameMove only advances
        // while away. A stop therefore freezes the arc, and the arc resumes from the same point
        // afterward.
        posAngle = posAngleInit + posAngleVelocity * frameMove;

        // Converts degrees to radians for the cosine and sine of the ellipse.
        this.transform.position = new Vector3(posCenterX + lengthX * Mathf.Cos(posAngle * Mathf.PI / 180f), posCenterY + lengthY * Mathf.Sin(posAngle * Mathf.PI / 180f), 0);
    }

    private void moveDameged()
    {
        if(frameStop == 0)
        {
            this.GetComponent<Animator>().SetTrigger("isDamaged");

            // The first stop makes stopCount 1, so it shows popup sprite 00 and passes 1 to the
            // sound.
            stopCount++;

            GameObject countDisplay = UnityEngine.Object.Instantiate<GameObject>(saitamaCount);
            countDisplay.transform.position = this.transform.position + Vector3.up * 0.2f;
            countDisplay.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Saitama/enemySaitamaCount" + (stopCount - 1).ToString("00"));

            GameManagerSe.soundPoyo(stopCount);
        }

        // As in the upward-floating variant, this fires on frames 1, 6, …, 46, giving 10 gold
        // coins per stop.
        if(frameStop % 5 == 1)
        {
            GenerateCoin(EnemyCoin.COIN_PICTURE.GOLD);
        }
        if(frameStop > STOP_FRAME)
        {
            moveMode = MODE_AWAY;
        }

        frameStop++;
    }

    private void GenerateCoin(EnemyCoin.COIN_PICTURE picture)
    {
        float randRange = (float)(rnd.NextDouble()) * 0.4f - 0.2f; //-0.2 ~ 0.2
        
        GameObject bullet = PoolBulletCoin.GetObject();
        bullet.transform.position = this.transform.position + Vector3.right * randRange;
        bullet.GetComponent<EnemyCoin>().velocityY = (float)(rnd.NextDouble()) * 0.01f - 0.005f;
        bullet.GetComponent<EnemyCoin>().setPicture(picture);
    }

    protected void OnTriggerEnter2D(Collider2D collision)
    {
        // 相手がバレットでない場合
        if (collision.tag != "BulletPlayer") return;

        enemyRemainLife -= 1;
        countBullet += 1;
        SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
    }

    private void checkScrollOut()
    {
        //画面外にきたら消滅
        if (posAngle > 360)
        {
            // Reached once the arc angle passes 360, the upper right end of the path.
            Destroy(this.gameObject);
        }
    }
}
