/*
 * A hidden enemy whose life and score are set in the inspector. Once enemyRemainLife drops to zero
 * or below, it spawns the EnemyCommonSaitama prefab at its own position and destroys itself.
 */
using System;
using UnityEngine;

public class EnemySmallSaitamaKakure : EnemySmall
{
    public int ROW_SCORE;
    public int ENEMY_LIFE = 100;

    private GameObject enemySaitama;

	protected void Start()
    {
        base.Start();

        enemyRemainLife = ENEMY_LIFE;
        // Copies the inspector score into the inherited rowScore.
        rowScore = ROW_SCORE;

        //EnemyCommonSaitama
        enemySaitama = (GameObject)Resources.Load("Prefabs/EnemyCommon/EnemyCommonSaitama");
    }

    public override void StgFixedUpdate()
    {
        // 死亡処理
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
        }
    }

	protected void DestroyMySelf(){
        // The spawned prefab takes over this enemy's exact position before this object is removed.
        GameObject saitama = UnityEngine.Object.Instantiate<GameObject>(enemySaitama);
        saitama.transform.position = this.transform.position;

        Destroy(this.gameObject);
    }

}
