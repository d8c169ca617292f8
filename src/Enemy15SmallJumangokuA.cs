/*
 * Gives an EnemyX5SmallJumangokuA 180 life and replaces its firing schedule and defeat animation.
 * ShootBullet reads the inherited stgFrameCount and shootDirection. At fixed frames it runs a fan
 * burst, fires a gobo cannon, or zeroes the shared bulletCounter that paces the next burst. Inside
 * a burst, bulletCounter spaces the volleys and sets each volley's emitter offset and speed.
 * DestoryMySelf runs over 21 calls: it fades three sprites, removes the hit object and spawns
 * three coin effects before destroying the object.
 */
using UnityEngine;

public class Enemy15SmallJumangokuA : EnemyX5SmallJumangokuA
{
    private const int ENEMY_LIFE = 180;

    protected void Start() 
    {
        enemyRemainLife = ENEMY_LIFE;
        base.Start();
    }

    protected override void ShootBullet()
    {
        // RIGHT timeline: bursts run at frames 60–89, 180–239, 360–389 and 420–479, with gobo
        // shots at 120 (right) and 300 (left); LEFT swaps the sides. Each burst after the first
        // starts with a bulletCounter reset on its first frame. The reset is checked before the
        // burst, so that frame fires at counter 0.
        switch (shootDirection)
        {
            case SHOOT_DIRECTION.RIGHT:
                // No reset comes before this first burst, so it starts from whatever bulletCounter
                // holds at frame 60.
                if (stgFrameCount >= 1 * 60 && stgFrameCount < 1 * 60 + 30) { ShootBulletRight(); }
                if (stgFrameCount == 1 * 60 + 60) { ShootGoboRight(); }
                if (stgFrameCount == 1 * 60 + 60 + 60    ) { bulletCounter = 0; }
                if (stgFrameCount >= 1 * 60 + 60 + 60    
                    && stgFrameCount < 3 * 60 + 60) { ShootBulletLeft(); }
                if (stgFrameCount == 3 * 60 + 60 + 60) { ShootGoboLeft(); }
                if (stgFrameCount == 3 * 60 + 60 + 60 + 60) { bulletCounter = 0; }
                if (stgFrameCount >= 3 * 60 + 60 + 60 + 60
                    && stgFrameCount < 3 * 60 + 60 + 60 + 60 + 30) { ShootBulletRight(); }
                if (stgFrameCount == 3 * 60 + 60 + 60 + 60 + 60) { bulletCounter = 0; }
                if (stgFrameCount >= 3 * 60 + 60 + 60 + 60 + 60
                    && stgFrameCount < 3 * 60 + 60 + 60 + 60 + 60 + 60) { ShootBulletLeft(); }

                break;

            case SHOOT_DIRECTION.LEFT:
                if (stgFrameCount >= 1 * 60 && stgFrameCount < 1 * 60 + 30) { ShootBulletLeft(); }
                if (stgFrameCount == 1 * 60 + 60) { ShootGoboLeft(); }
                if (stgFrameCount == 1 * 60 + 60 + 60) { bulletCounter = 0; }
                if (stgFrameCount >= 1 * 60 + 60 + 60
                    && stgFrameCount < 3 * 60 + 60) { ShootBulletRight(); }
                if (stgFrameCount == 3 * 60 + 60 + 60) { ShootGoboRight(); }
                if (stgFrameCount == 3 * 60 + 60 + 60 + 60) { bulletCounter = 0; }
                if (stgFrameCount >= 3 * 60 + 60 + 60 + 60
                    && stgFrameCount < 3 * 60 + 60 + 60 + 60 + 30) { ShootBulletLeft(); }
                if (stgFrameCount == 3 * 60 + 60 + 60 + 60 + 60) { bulletCounter = 0; }
                if (stgFrameCount >= 3 * 60 + 60 + 60 + 60 + 60
                    && stgFrameCount < 3 * 60 + 60 + 60 + 60 + 60 + 60) { ShootBulletRight(); }

                break;
        }
    }

    private void ShootGoboRight()
    {
        // Falls back to the left cannon when the right one is null, so the shot still happens
        // while either cannon remains.
        if (cannonRight != null) { cannonRight.isFired = true; }
        else if (cannonLeft != null) { cannonLeft.isFired = true; }
    }

    private void ShootGoboLeft()
    {
        if (cannonLeft != null) { cannonLeft.isFired = true; }
        else if (cannonRight != null) { cannonRight.isFired = true; }
    }

    private void ShootBulletRight()
    {
        // Only counters 0 to 20 fire, on multiples of 4: six volleys at 0, 4, 8, 12, 16 and 20.
        // Later calls in a window only advance the counter, so a 30-frame window covers a whole
        // burst.
        if (bulletCounter <= 20)
        {
            if (bulletCounter % 4 == 0)
            {
                GameManagerSe.soundShortBomb();
                // The emitter moves along x by 2*(counter-10)/20: -1 at counter 0, -0.6 at 4, 0 at
                // 10 and +1 at 20.
                Vector3 pos = transform.position + Vector3.right * 2 * (bulletCounter - 10) / 20;
                float angle = SaitamaUtil.getAngle(pos);
                // Five bullets from -60 to +60 degrees in 30 degree steps around the getAngle
                // result for the emitter point. Speed rises from 0.05 at counter 0 to 0.07 at 20.
                for (float i = -60; i <= 60; i += 30)
                {
                    GameObject obj = SaitamaUtil.GetEnemyBullet();
                    obj.transform.position = pos;
                    obj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                    obj.GetComponent<EnemyBullet>().hitDepth = 0.12f; // 当たり判定
                    obj.GetComponent<EnemyBullet>().bulletAngle = angle + i;
                    obj.GetComponent<EnemyBullet>().verocityScalar = 0.05f + bulletCounter * 0.001f;
                    obj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
                }
            }
        }
        bulletCounter++;
    }


    private void ShootBulletLeft()
    {
        // Same counter gating, emitter sweep, five-bullet fan and speed ramp as ShootBulletRight.
        if (bulletCounter <= 20)
        {
            if (bulletCounter % 4 == 0)
            {
                GameManagerSe.soundShortBomb();
                Vector3 pos = transform.position + Vector3.right * 2 * (bulletCounter - 10) / 20;
                float angle = SaitamaUtil.getAngle(pos);
                for (float i = -60; i <= 60; i += 30)
                {
                    GameObject obj = SaitamaUtil.GetEnemyBullet();
                    obj.transform.position = pos;
                    obj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                    obj.GetComponent<EnemyBullet>().hitDepth = 0.12f; // 当たり判定
                    obj.GetComponent<EnemyBullet>().bulletAngle = angle + i;
                    obj.GetComponent<EnemyBullet>().verocityScalar = 0.05f + bulletCounter * 0.001f;
                    obj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE_LARGE);
                }
            }
        }
        bulletCounter++;
    }

    protected override void DestoryMySelf()
    {

        // Alpha drops by 1/20 per call: 0.5 at counter 10 and 0 at 20, the call that destroys the
        // object.
        float destroyAlpha = 1 - destroyCounter / 20f;
        sprite01.color = new Color(1, 1, 1, destroyAlpha);
        sprite02.color = new Color(1, 1, 1, destroyAlpha);
        sprite03.color = new Color(1, 1, 1, destroyAlpha);

        if (destroyCounter == 0)
        {
            // The hit object is removed on the first call.
            Destroy(gameObjectSkyHit.gameObject);
        }
        if (destroyCounter == 1)
        {
            // Coin effects come at count 1 (half a unit left), count 4 (half a unit right) and
            // count 10 (a sky effect at the centre with two base coins).
            GameObject fadeaway = Instantiate(fadeawayEnemyDust);
            fadeaway.transform.position = transform.position + Vector3.right * -0.5f;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 6;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            GameManagerSe.soundPoyo();
        }
        if (destroyCounter == 4)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemyDust);
            fadeaway.transform.position = transform.position + Vector3.right * 0.5f;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 6;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

            GameManagerSe.soundPoyo();
        }
        if (destroyCounter == 10)
        {
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position + Vector3.zero;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 6;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            GameManagerSe.soundPoyo();
        }
        if (destroyCounter >= 20)
        {
            Destroy(gameObject);
        }
        destroyCounter++;
    }
}
