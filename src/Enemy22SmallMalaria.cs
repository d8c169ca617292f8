/*
 * A small enemy with 18 life that fires bullets aimed by SaitamaUtil.getAngle every 120 frames.
 * The firing frame within each 120-frame cycle is randomised per instance, so a group does not
 * fire in unison. On death it leaves a small dust effect and removes itself.
 */
using UnityEngine;

public class Enemy22SmallMalaria : EnemyX2SmallMalaria {
    protected const int ENEMY_LIFE = 18;
    protected const int BULLET_INTERVAL = 120;
    protected int bulletIntervalMod;
    // Start is called before the first frame update
    protected void Start() {
        // base.Start runs first because it reseeds rnd from the spawn position. The phase drawn
        // below therefore depends on where the enemy was placed.
        base.Start();
        enemyRemainLife = ENEMY_LIFE;
        // The value is in 0–119. Firing happens when stgFrameCount mod 120 equals it; for example,
        // a value of 37 fires on frames 37, 157, 277 and so on.
        bulletIntervalMod = rnd.Next(0, BULLET_INTERVAL);
    }

    protected override void ShootBullet() {
        if (stgFrameCount % BULLET_INTERVAL == bulletIntervalMod) {
            // Every bullet in one volley shares the same position and angle. Only the speed i
            // differs, stepping by 0.01 from 0.05, so the shots spread out along a single line.
            for (float i = 0.05f; i <= 0.07f; i += 0.01f) {
                GameObject obj = SaitamaUtil.GetEnemyBullet();
                obj.transform.position = this.transform.position;
                obj.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
                obj.GetComponent<EnemyBullet>().hitDepth = 0.1f;
                obj.GetComponent<EnemyBullet>().bulletAngle = SaitamaUtil.getAngle(this.transform.position);
                obj.GetComponent<EnemyBullet>().verocityScalar = i;
                obj.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.MOKOMOKO_RED);
            }
        }
    }

    /// <summary>
    /// The dust effect appears 0.3 units above the enemy, and the object is destroyed in the same
    /// call.
    /// </summary>
    protected override void DestroyMySelf() {
        GameObject obj = Instantiate<GameObject>(fadeawayEnemyDust);
        obj.transform.position = this.transform.position + Vector3.up * 0.3f;
        obj.GetComponent<FadeawayEnemy>().revengeMax = 2;
        GameManagerSe.soundPoyo();
        Destroy(this.gameObject);
    }
}
