/*
 * A small enemy that, while inside a vertical band of the screen, fires three aimed fan volleys in
 * each 144-step cycle while its child sprite jitters. When destroyed, it fades out over 20 calls
 * with staged explosion effects. ShootBullet drives the firing cycle through bulletCounter and
 * aimAngle and hands each volley to ShootBulletUnit. DestroyMySelf advances destroyCounter, spawns
 * effects through GenerateFadeout and removes the object on step 20.
 */
using UnityEngine;
public class Enemy24SmallVanilla : EnemyX1SmallVanilla {

    protected const int ENEMY_LIFE = 400;

    protected GameObject enemyBullet24Vanilla01;

    /// <summary>
    /// Position within the 144-step firing cycle (0 to 143); it only advances on calls where the
    /// enemy is inside the firing band.
    /// </summary>
    protected int bulletCounter;

    /// <summary>
    /// Direction captured at step 0 of each cycle, so all three volleys of a cycle share one aim
    /// even if the target moves.
    /// </summary>
    protected float aimAngle;

    protected int destroyCounter;

    protected void Start()
    {
        base.Start();
        this.enemyRemainLife = ENEMY_LIFE;
        this.enemyBullet24Vanilla01 = Resources.Load("Prefabs/EnemyBullet/EnemyBullet24Vanilla01") as GameObject;
    }
    protected override void ShootBullet()
    {
        // The enemy fires only below y 4.5 and at or above SUPPRESS_POS; outside that band the
        // call returns before bulletCounter moves, so the cycle pauses rather than resets.
        if (gameObject.transform.position.y > 4.5f) return;
        if (gameObject.transform.position.y < SUPPRESS_POS) return;

        if (bulletCounter == 0)
        {
            aimAngle = SaitamaUtil.getAngle(transformShoot.position);
        }
        // Steps 0 to 60 are the active phase: the sprite shakes on every call and volleys go out
        // at steps 0, 30 and 60; steps 61 to 143 are a quiet gap of 83 calls.
        if (bulletCounter <= 60)
        {
            MoveAnimation();
            if (bulletCounter % 30 == 0)
            {
                ShootBulletUnit();
            }
        }
        bulletCounter++;
        // Wrapping at 144 makes the next call step 0, which re-aims.
        if (bulletCounter >= 144)
        {
            bulletCounter = 0;
        }

    }
    private void ShootBulletUnit()
    {
        // Each volley is 37 bullets at speed 0.05: 19 VANILLA01 bullets every 10 degrees across
        // aimAngle plus or minus 90, then two NORMAL fans of 9 each at offsets 12 to 92 and -12 to
        // -92, sitting 2 degrees off the first fan's lines.
        for (int i = -90; i <= 90; i += 10)
        {
            GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = transformShoot.position;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.VANILLA01;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = aimAngle + i;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
        }
        for (int i = 12; i <= 92; i += 10)
        {
            GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = transformShoot.position;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = aimAngle + i;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
        }
        for (int i = -12; i >= -92; i -= 10)
        {
            GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();
            enemyBullet.transform.position = transformShoot.position;
            enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
            enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
            enemyBullet.GetComponent<EnemyBullet>().bulletAngle = aimAngle + i;
            enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 0.05f;
            enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_BLUE);
        }
    }

    protected void MoveAnimation()
    {
        // NextDouble is in [0,1), so each offset lies in [-0.25, 0.25); only the child
        // transformShii moves, so the enemy's own position is untouched.
        float x = ((float)rnd.NextDouble() - 0.5f) * 0.5f;
        float y = ((float)rnd.NextDouble() - 0.5f) * 0.5f;
        transformShii.localPosition = new Vector3(x, y, 0);
    }

    protected override void DestroyMySelf()
    {
        // Alpha falls by 0.05 per step, for example 0.5 at step 10 and 0 at step 20, when the
        // object is destroyed.
        destroyCounter++;

        GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1f - (0.05f * destroyCounter));

        if (destroyCounter == 1)
        {
            deleteAllEnemyBullet();
        }
        // Explosions spread outward in pairs: at the centre on step 2, then plus or minus 1 unit
        // on step 5, 2 units on step 10 and 3 units on step 20, each with a sound.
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
        if (destroyCounter == 18 && hasBomb == true)
        {
            GameObject bomb = Instantiate(itemBomb);
            bomb.transform.position = transformShoot.position;
        }
        if (destroyCounter == 20)
        {
            GenerateFadeout(Vector3.right * 3);
            GenerateFadeout(Vector3.left * 3);
            GameManagerSe.soundPoyo();

            // The quick-kill text appears only if stgFrameCount at the final step is no later than
            // frameQuickDestroy01.
            if (stgFrameCount <= frameQuickDestroy01)
            {
                EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK01;
                EnemyQuick.instance.gameObject.SetActive(true);
            }

            Destroy(gameObject);
            return;
        }
    }

    protected void GenerateFadeout(Vector3 pos)
    {
        GameObject fadeaway = Instantiate(fadeawayEnemyGround);
        // Both the offset pos and a random vertical jitter in [-0.5, 0.5) are rotated by the
        // enemy's rotation; for example, pos = right * 2 with no rotation lands 2 units right and
        // up to half a unit above or below.
        fadeaway.transform.position = gameObject.transform.position + Quaternion.Euler(gameObject.transform.eulerAngles) * pos + Quaternion.Euler(gameObject.transform.eulerAngles) * Vector3.up * ((float)rnd.NextDouble() * 1f - 0.5f);
        // Parenting to the background manager's transform instead of the enemy means destroying
        // the enemy does not take the effect with it.
        fadeaway.transform.parent = BackGroundManager.instance.transform;


        fadeaway.GetComponent<FadeawayEnemy>().revengeMax = 3;
        fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 1;
        fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1.5f;
        fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 5f;
        fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
    }
}
