/*
 * Gives a sub-unit 100 life after base setup, and on destruction spawns a sky-dust effect with
 * four silver coin bases, shifted 1.5 units away from its side, then removes itself.
 */
using UnityEngine;

public class Enemy12SmallLineMusashinoSub : EnemyX2SmallLineMusashinoSub
{
    protected const int ENEMY_LIFE = 100;

    protected void Start()
    {
        base.Start();

        // This is set after base.Start, so it overrides any life that base.Start assigned.
        enemyRemainLife = ENEMY_LIFE;
    }

    protected override void DestroyMySelf()
    {
        // コインを出す
        GameObject fadeaway = Instantiate(fadeawayEnemySky);
        // RIGHT shifts the effect left and LEFT shifts it right; any other modePos leaves it at
        // the position Instantiate gave it.
        switch (modePos)
        {
            case MODE_POS.RIGHT:
                fadeaway.transform.position = transform.position + Vector3.left * 1.5f;
                break;
            case MODE_POS.LEFT:
                fadeaway.transform.position = transform.position + Vector3.right * 1.5f;
                break;
        }
        fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
        fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
        fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
        fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
        GameManagerSe.soundPoyo();

        // 自身を破壊
        Destroy(this.gameObject);
    }
}
