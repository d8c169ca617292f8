/*
 * A tutorial ground enemy with 250 life that fires the same bursts as its sibling Vanilla enemy
 * and adds a timing reward. The sprites and shoot-point side follow typeDirection. Each update
 * either advances the staged death sequence or fires and checks for scrolling off the bottom.
 * Firing uses a 150-step counter that fixes the aim at step 120 and sprays 5 jittered bullets on
 * each of steps 121 to 149. If the 20-step death sequence ends by frame frameQuickDestroy01, it
 * shows the quick-kill display and sets a flag on the tutorial manager.
 */
using UnityEngine;

public class EnemyTutorialSmallVanilla02 : EnemySmall
{
    public TYPE_DIRECTION typeDirection;
    protected Transform transformShoot;
    protected Transform transformShii;
    protected Transform transformAds;

    /// <summary>
    /// This is the stage-frame limit for the quick-kill reward, compared with stgFrameCount on the
    /// final death step. With the default of 0, the reward needs a frame count of 0 or less.
    /// </summary>
    public int frameQuickDestroy01 = 0;

    public enum TYPE_DIRECTION
    {
        RIGHT = 0,
        LEFT = 1
    }

    protected const float SUPPRESS_POS = -2;
    protected const int ENEMY_LIFE = 250;

    protected const float BULLET_SHOOT_X = 0.7f;
    protected const float BULLET_SHOOT_Y = 0.5f;

    protected const float RANDOM_RANGE_ANGLE = 12;
    protected const float RANDOM_RANGE_SPEED = 0.005f;

    protected int destroyCounter = 0;

    protected int bulletIntervalMod;

    protected int bulletCounter = 119;

    protected float aimAngle = 270;

    protected int BULLET_INTERVAL = 90;

    // Use this for initialization
    protected void Start()
    {
        base.Start();
        enemyRemainLife = ENEMY_LIFE;
        // Needs child 0 with its own child 0, and child 1, each with a SpriteRenderer. GetChild
        // throws if any is missing.
        transformShoot = transform.GetChild(0);
        transformShii = transform.GetChild(0).GetChild(0);
        transformAds = transform.GetChild(1);

        switch (typeDirection)
        {
            case TYPE_DIRECTION.RIGHT:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Vanilla/EnemyVanillaRightCar");
                transformShii.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Vanilla/EnemyVanillaRightBody");
                transformAds.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Vanilla/EnemyVanillaRightAds");

                // The shoot point goes 2 units toward the side given by typeDirection and 0.6
                // units up. Aim and bullet spawn both use it.
                transformShoot.localPosition = new Vector3(2.0f, 0.6f, 0);
                break;
            case TYPE_DIRECTION.LEFT:

                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Vanilla/EnemyVanillaLeftCar");
                transformShii.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Vanilla/EnemyVanillaLeftBody");
                transformAds.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Vanilla/EnemyVanillaLeftAds");

                transformShoot.localPosition = new Vector3(-2.0f, 0.6f, 0);
                break;
        }
    }

    //Stage上で行う処理
    public override void StgFixedUpdate()
    {
        if (enemyRemainLife <= 0)
        {
            // Returning here keeps the enemy from firing or scrolling out while the 20-call death
            // schedule runs.
            DestroyMySelf();
            return;
        }

        ShootBullet();
        CheckScrollOut();

    }

    //弾発射
    protected void ShootBullet()
    {

        // Outside y in [-2, 5], the counter does not advance, so the cycle resumes where it paused
        // once the enemy is back in range.
        if (transform.position.y > 5)
            return;

        if (transform.position.y < SUPPRESS_POS)
            return;

        // Because the counter starts at 119, the second in-range call fixes aimAngle and the third
        // begins the burst. The aim stays fixed for the whole burst.
        if (bulletCounter == 120)
            aimAngle = SaitamaUtil.getAngle(transformShoot.position);

        if (bulletCounter > 120)
        {
            MoveAnimation();
            for (int i = 0; i < 5; i++)
            {
                // Adds a random offset in [-12, 12) degrees around the fixed aim.
                float bulletAngle = aimAngle + (((float)rnd.NextDouble() * 24) - RANDOM_RANGE_ANGLE);
                // Speed rises across the burst, from about 0.032 at step 121 to about 0.040 at
                // step 149, with ±0.005 jitter on each bullet.
                float bulletSpeed = ((float)bulletCounter / 150 * 0.04f) + ((float)(rnd.NextDouble() * 0.01f)) - RANDOM_RANGE_SPEED;

                GameObject bullet = SaitamaUtil.GetEnemyBullet();
                bullet.transform.position = transformShoot.position;

                bullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                bullet.GetComponent<EnemyBullet>().hitDepth = 0.12f;

                bullet.GetComponent<EnemyBullet>().bulletAngle = bulletAngle;
                bullet.GetComponent<EnemyBullet>().verocityScalar = bulletSpeed;

                bullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_BLUE);
            }
        }

        bulletCounter++;

        if (bulletCounter >= 150)
        {
            bulletCounter = 0;
        }
    }

    //アニメーションを動かす
    protected void MoveAnimation()
    {
        // The jitter is in [-0.25, 0.25) on each axis. It moves only the child sprite under the
        // shoot point.
        float randomX = (((float)rnd.NextDouble() - 0.5f) * 0.5f);
        float randomY = (((float)rnd.NextDouble() - 0.5f) * 0.5f);

        transformShii.localPosition = new Vector3(randomX, randomY, 0);
    }

    //自滅攻撃
    protected void DestroyMySelf()
    {
        // Alpha falls 0.05 per call and reaches 0 on call 20, when the object is destroyed. Only
        // the root sprite fades.
        destroyCounter++;

        GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1.0f - destroyCounter * 0.05f);

        if (destroyCounter == 1)
        {
            deleteAllEnemyBullet();
        }

        // One effect appears at the centre on step 2, then pairs at ±1, ±2 and ±3 units on steps
        // 5, 10 and 20, each step with a sound.
        if (destroyCounter == 2)
        {
            GenerateFadeout(Vector3.zero);
            GameManagerSe.soundPoyo();
        }

        if (destroyCounter == 5)
        {
            GenerateFadeout(Vector3.right);
            GenerateFadeout(Vector3.left);
            GameManagerSe.soundPoyo();
        }
        if (destroyCounter == 10)
        {
            GenerateFadeout(Vector3.right * 2);
            GenerateFadeout(Vector3.left * 2);
            GameManagerSe.soundPoyo();
        }
        if (destroyCounter == 20)
        {
            GenerateFadeout(Vector3.right * 3);
            GenerateFadeout(Vector3.left * 3);
            GameManagerSe.soundPoyo();
            // The test runs at step 20. The frame compared is therefore the one at which the fade
            // ends, 20 calls after life ran out, not the frame of the killing hit.
            if(stgFrameCount <= frameQuickDestroy01)
            {
            	EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK01;
            	EnemyQuick.instance.gameObject.SetActive(true);           	
            	GameManagerTutorial11.isQuickVanilla = true;            	
            }

            Destroy(gameObject);
        }

    }

    //破壊演出生成
    protected void GenerateFadeout(Vector3 pos)
    {
        GameObject destroy = Instantiate(fadeawayEnemyGround);
        // The offset and a random up shift in [-0.5, 0.5) are rotated by the enemy's rotation
        // before they are added to its position.
        destroy.transform.position = transform.position + Quaternion.Euler(transform.eulerAngles) * pos + Quaternion.Euler(transform.eulerAngles) * Vector3.up * (float)(rnd.NextDouble() * 1.0f - 0.5f);
        // The effect is parented to the background manager's transform, so it moves with that
        // transform once the enemy is destroyed.
        destroy.transform.parent = BackGroundManager.instance.transform;
        destroy.GetComponent<FadeawayEnemy>().coinCountBase = 1;
        destroy.GetComponent<FadeawayEnemy>().coinRangeMin = 1.5f;
        destroy.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
        destroy.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
    }

    //プレイヤー機が責任をもって視野外消去
    void CheckScrollOut()
    {
        // Scrolling below y = -6 removes the object without the death sequence, so no effects,
        // coins or quick-kill check follow.
        if (transform.position.y < -6.0f)
            Destroy(gameObject);
    }

}
