/*
 * A small enemy that fires in three bursts, each 200 frames long with a 100-frame pause between
 * them. Each burst mixes sweeping blue lasers shot from two side offsets with alternating fans of
 * red circle bullets. ShootBullet advances the inherited bulletCounter, and it zeroes the two
 * per-wave counters at 300 and 600 so that each burst replays the same pattern. When life runs
 * out, DestoryMySelf runs a 20-frame fade that spawns staggered dust and sky effects, then removes
 * the object.
 */
using UnityEngine;

public class Enemy22SmallJumangoku : EnemyX2SmallJumangoku {
    /// <summary>
    /// Starting life. shootBulletWave02 also uses this value (120) as the last wave-counter frame
    /// on which red fans fire, so changing it changes that wave as well.
    /// </summary>
    private const int ENEMY_LIFE = 120;
    /// <summary>
    /// Frame counters for shootBulletWave01 and shootBulletWave02. They start at 0 and are reset
    /// together at bulletCounter 300 and 600.
    /// </summary>
    protected int bulletCounter01;
    protected int bulletCounter02;
    /// <summary>
    /// Frames elapsed in the death sequence. It drives the alpha fade and the timing of each
    /// effect.
    /// </summary>
    protected int destroyCounter;

    public Enemy22SmallJumangoku() { }

    // Start is called before the first frame update
    protected void Start() {
        enemyRemainLife = ENEMY_LIFE;
        base.Start();
    }
    /// <summary>
    /// bulletCounter is incremented first, so the first call sees 1. Bursts fire on frames 1–199,
    /// 300–499 and 600–799. The base class switches to ESCAPE at 700, so the last burst keeps
    /// firing while the enemy rises away. The resets at 300 and 600 run on the same frame as the
    /// first shot of their burst, so each burst starts from wave counter 0.
    /// </summary>
    protected override void ShootBullet() {
        bulletCounter++;
        if (bulletCounter < 200) { shootBulletWave01(); }
        if (bulletCounter < 200) { shootBulletWave02(); }
        if (bulletCounter == 300) { bulletCounter01 = 0; bulletCounter02 = 0; }
        if (bulletCounter >= 300 && bulletCounter < 500) { shootBulletWave01(); }
        if (bulletCounter >= 300 && bulletCounter < 500) { shootBulletWave02(); }
        if (bulletCounter == 600) { bulletCounter01 = 0; bulletCounter02 = 0; }
        if (bulletCounter >= 600 && bulletCounter < 800) { shootBulletWave01(); }
        if (bulletCounter >= 600 && bulletCounter < 800) { shootBulletWave02(); }
    }
    /// <summary>
    /// Fires on wave-counter values 0, 10, … 100 (11 volleys) and then stays silent for the rest of
    /// the burst. Each volley is two mirrored pairs of lasers. For example, at c=0 the angles are
    /// 270 and 160 from the left and 270 and 380 from the right. At c=100 they are 170, 260, 370
    /// and 280, so each pair sweeps across itself.
    /// </summary>
    private void shootBulletWave01() {
        if (bulletCounter01 <= 100 && bulletCounter01 % 10 == 0) {
            GameManagerSe.soundShortBomb();
            GenerateBlueBullet(this.transform.position + LEFT_POS, 270 - bulletCounter01);
            GenerateBlueBullet(this.transform.position + LEFT_POS, 160 + bulletCounter01);
            GenerateBlueBullet(this.transform.position + RIGHT_POS, 270 + bulletCounter01);
            GenerateBlueBullet(this.transform.position + RIGHT_POS, 380 - bulletCounter01);
        }
        bulletCounter01++;
    }
    /// <summary>
    /// Each fan is made of tight clusters of five bullets, spaced 3 degrees apart, placed around
    /// group centres. At counts 0, 60 and 120 the centres are −60, −30, 0, 30 and 60 (25 bullets).
    /// At counts 30 and 90 the centres are −75 … 75 in steps of 30 (30 bullets), so these fans fill
    /// the gaps left by the previous ones.
    /// </summary>
    private void shootBulletWave02() {
        if (bulletCounter02 <= ENEMY_LIFE && bulletCounter02 % 60 == 0) {
            for (int i = -60; i <= 60; i += 30) {
                for (int j = -6; j <= 6; j += 3) {
                    GenerateRedBullet(i + j);
                }
            }
        }
        if (bulletCounter02 <= ENEMY_LIFE && bulletCounter02 % 60 == 30) {
            for (int i = -75; i <= 75; i += 30) {
                for (int j = -6; j <= 6; j += 3) {
                    GenerateRedBullet(i + j);
                }
            }
        }
        bulletCounter02++;
    }
    /// <summary>
    /// Takes an object from SaitamaUtil.GetEnemyBullet and sets it up as a fast blue laser (speed
    /// 0.07) at the given position and absolute angle.
    /// </summary>
    private void GenerateBlueBullet(Vector3 pos, float angle) {
        GameObject obj = SaitamaUtil.GetEnemyBullet();
        obj.transform.position = pos;
        obj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        obj.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        obj.GetComponent<EnemyBullet>().bulletAngle = angle;
        obj.GetComponent<EnemyBullet>().verocityScalar = 0.07f;
        obj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.LASER_BLUE);
    }
    /// <summary>
    /// Spawns at the enemy's own position. The angle is an offset added to 270, and the speed is
    /// slower (0.03) than the blue lasers.
    /// </summary>
    private void GenerateRedBullet(float angle) {
        GameObject obj = SaitamaUtil.GetEnemyBullet();
        obj.transform.position = this.transform.position;
        obj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        obj.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        obj.GetComponent<EnemyBullet>().bulletAngle = 270 + angle;
        obj.GetComponent<EnemyBullet>().verocityScalar = 0.03f;
        obj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.CIRCLE_RED);
    }

    /// <summary>
    /// The base class calls this every frame once life is at or below 0 and then returns, so this
    /// method owns the whole sequence. Alpha falls linearly: 1 at frame 0, 0.5 at frame 10, 0 at
    /// frame 20.
    /// </summary>
    protected override void DestoryMySelf() {
        float alpha = 1 - destroyCounter / 20f;
        sprite01.color = new Color(1f, 1f, 1f, alpha);
        sprite02.color = new Color(1f, 1f, 1f, alpha);
        sprite03.color = new Color(1f, 1f, 1f, alpha);
        // The child object held in gameObjectSkyHit is destroyed on the first death frame only.
        if (destroyCounter == 0) {
            Destroy(gameObjectSkyHit);
        }
        // Two small dust effects are staggered: one 0.5 to the left on frame 1 and one 0.5 to the
        // right on frame 4.
        if (destroyCounter == 1) {
            GameObject obj = Instantiate(fadeawayEnemyDust);
            obj.transform.position = this.transform.position + Vector3.right * -0.5f;
            obj.GetComponent<FadeawayEnemy>().revengeMax = 2;
            obj.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            obj.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
            obj.GetComponent<FadeawayEnemy>().coinRangeMax = 6f;
            obj.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            GameManagerSe.soundPoyo();
        }
        if (destroyCounter == 4) {
            GameObject obj = Instantiate(fadeawayEnemyDust);
            obj.transform.position = this.transform.position + Vector3.right * 0.5f;
            obj.GetComponent<FadeawayEnemy>().revengeMax = 2;
            obj.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            obj.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
            obj.GetComponent<FadeawayEnemy>().coinRangeMax = 6f;
            obj.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            GameManagerSe.soundPoyo();
        }
        // On frame 10 the larger sky effect spawns at the centre, with a higher revengeMax (5) and
        // coinCountBase (2).
        if (destroyCounter == 10) {
            GameObject obj = Instantiate(fadeawayEnemySky);
            obj.transform.position = this.transform.position;
            obj.GetComponent<FadeawayEnemy>().revengeMax = 5;
            obj.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            obj.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
            obj.GetComponent<FadeawayEnemy>().coinRangeMax = 6f;
            obj.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            GameManagerSe.soundPoyo();
        }
        // The object is removed once the fade reaches zero alpha.
        if (destroyCounter >= 20) {
            Destroy(this.gameObject);
        }
        destroyCounter++;
    }
}
