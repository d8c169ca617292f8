/*
 * A concrete side piece with 100 life. On death it spawns a coin-dropping sky effect 1.5 units
 * toward x=0 (left for a right-side piece, right for a left-side piece), plays a sound and removes
 * itself in the same call.
 */
using UnityEngine;

public class Enemy22SmallLineMusashinoSub : EnemyX2SmallLineMusashinoSub {
    protected const int ENEMY_LIFE = 100;
    // Start is called before the first frame update
    protected void Start() {
        base.Start();
        enemyRemainLife = ENEMY_LIFE;
    }
    /// <summary>
    /// The base class calls this every frame while life is at or below 0. Because it destroys the
    /// object right away, the effect spawns once.
    /// </summary>
    protected override void DestroyMySelf() {
        GameObject obj = Instantiate<GameObject>(fadeawayEnemySky);
        switch (modePos) {
            case MODE_POS.RIGHT:
                obj.transform.position = this.transform.position + Vector3.left * 1.5f;
                break;
            case MODE_POS.LEFT:
                obj.transform.position = this.transform.position + Vector3.right * 1.5f;
                break;
        }
        obj.GetComponent<FadeawayEnemy>().revengeMax = 15;
        obj.GetComponent<FadeawayEnemy>().revengeInterval = 1;
        obj.GetComponent<FadeawayEnemy>().coinCountBase = 4;
        obj.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
        obj.GetComponent<FadeawayEnemy>().coinRangeMax = 4f;
        obj.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
        GameManagerSe.soundPoyo();
        Destroy(this.gameObject);
    }
}
