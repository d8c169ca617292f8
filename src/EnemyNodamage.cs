/*
 * Makes an enemy immune to player bullets. Each hit spawns the bullet fade effect set to its
 * no-damage animation and then removes the bullet. Every fifteenth hit also drops a silver coin
 * from the shared coin pool near the point of impact.
 */
using UnityEngine;
using System;

public class EnemyNodamage : MonoBehaviour
{
    /// <summary>
    /// Seeded with 0, so every instance draws the same sequence of coin offsets.
    /// </summary>
    private System.Random rnd = new System.Random(0);
    private int countDamage = 0;

    private const int COUNT_GENERATE_COIN = 15;

    protected void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag != "BulletPlayer")
        {
            return;
        }

        GameObject fadeway = SaitamaUtil.GetPlayerBulletFadeAway(collision.transform.position);
        fadeway.GetComponent<PlayerBulletFedeAway>().typeAnimation = PlayerBulletFedeAway.TYPE_ANIMATION.NO_DAMAGE;

        this.countDamage += 1;
        if (countDamage >= COUNT_GENERATE_COIN)
        {
            // Subtracting instead of resetting keeps the count consistent: at 15 it returns to 0,
            // and the next coin needs 15 more hits.
            countDamage -= COUNT_GENERATE_COIN;
            GenerateCoinSilver(collision.transform.position);
       
        }

        collision.gameObject.GetComponent<PlayerBullet>().DestoryBullet();
    }

    private void GenerateCoinSilver(Vector3 pos) {
        // Horizontal offset lies in [-0.2, 0.2); the vertical speed set below lies in [-0.005,
        // 0.005).
        float r3 = (float)this.rnd.NextDouble() * 0.4f - 0.2f;

        GameObject coin = PoolBulletCoin.GetObject();
        coin.transform.position = pos + Vector3.right * r3;
        coin.GetComponent<EnemyCoin>().velocityY = (float)this.rnd.NextDouble() * 0.01f - 0.005f;
        coin.GetComponent<EnemyCoin>().setPicture(EnemyCoin.COIN_PICTURE.SILVER);
    }


}
