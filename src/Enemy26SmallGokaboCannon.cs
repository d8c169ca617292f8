/*
 * A cannon enemy with 200 life and its own laser prefab. On death it sets revenge and coin values
 * on a spawned fade effect, plays a sound and destroys itself.
 */
using UnityEngine;

public class Enemy26SmallGokaboCannon : EnemyX6SmallGokaboCannon
{
    protected const int ENEMY_LIFE = 200;
    protected const int BULLET_INTERVAL = 20;
    protected const float SUPPRESS_RANGE = 2.5f;
    protected const float SUPPRESS_POS_Y = -1.0f;

    protected int bulletIntervalMod;

    // Use this for initialization
    protected void Start()
    {
        base.Start();
        // Set after base.Start, so this value wins over anything the base assigns there.
        enemyRemainLife = ENEMY_LIFE;

        enemyGoboLaser = (GameObject)Resources.Load("Prefabs/Enemy6/Enemy26GoboLaser");
    }

    protected override void DestroyMySelf()
    {
        GameObject effect = GameObject.Instantiate(fadeawayEnemySky);
        effect.transform.position = transform.position;

        // Revenge and coin settings go onto the spawned effect rather than this object, because
        // this object is destroyed at the end of the method.
        effect.GetComponent<FadeawayEnemy>().revengeMax = 10;
        effect.GetComponent<FadeawayEnemy>().revengeInterval = 1;
        effect.GetComponent<FadeawayEnemy>().revengeVerocity = 0.03f;

        effect.GetComponent<FadeawayEnemy>().coinCountBase = 4;
        effect.GetComponent<FadeawayEnemy>().coinRangeMin = 1.0f;
        effect.GetComponent<FadeawayEnemy>().coinRangeMax = 4.0f;
        effect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

        GameManagerSe.soundPoyo();

        GameObject.Destroy(this.gameObject);
    }
}
