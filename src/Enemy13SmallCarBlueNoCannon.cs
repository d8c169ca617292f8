/*
 * Sets life to 8 after base start-up and, on death, leaves a ground wreck effect with silver coins
 * and plays a sound.
 */
using UnityEngine;

public class Enemy13SmallCarBlueNoCannon: EnemyX3SmallCarBlueNoCannon
{
    protected const int ENEMY_LIFE = 8;

    // Start is called before the first frame update
    protected void Start()
    {
        base.Start();
        this.enemyRemainLife = ENEMY_LIFE;
    }

    override protected void DestroyMySelf()
    {
        GameObject fadeEnemy = Instantiate(fadeawayEnemyGround);
        fadeEnemy.transform.position = transform.position;
        // The effect takes this car's own parent, so it moves with whatever the car was attached
        // to.
        fadeEnemy.transform.parent = transform.parent;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinCountBase = 1;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinRangeMax = 4;
        fadeEnemy.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;

        GameManagerSe.soundPoyo();
        Destroy(gameObject);
    }
}
