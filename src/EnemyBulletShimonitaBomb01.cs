/*
 * Drives a bomb bullet that flies straight, parks, and then becomes a larger falling bomb. Start
 * loads the EnemyBulletShimonitaBomb02 prefab, builds the velocity and scale, and registers the
 * object with SaitamaUtil. The bomb moves only before step 60 and sits still from step 60 to step
 * 89. At step 90 it instantiates the prefab at its own position with the same scale and destroys
 * itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using TMPro;

public class EnemyBulletShimonitaBomb01 : MonoBehaviourEx
{
    protected GameObject enemyBulletShimonitaBomb02;

    public float hitDepth = 0.12f;
    public float verocityScalar = 1.0f;
    public float bulletAngle = 270;
    public float scale = 1;

    protected Vector3 bulletVelocity = Vector3.zero;

    // Start is called before the first frame update
    protected void Start()
    {
        enemyBulletShimonitaBomb02 = (GameObject)Resources.Load("Prefabs/EnemyBullet/EnemyBulletShimonitaBomb02");
        InitialCalculate();
        SaitamaUtil.RegisterGameObject(this.gameObject);
    }

    /// <summary>
    /// Out-of-bounds and hit checks keep running while the bomb is parked.
    /// </summary>
    public override void StgFixedUpdate()
    {
        if(stgFrameCount < 60)
        {
            FixedUpdateNormal();
        }
        if(stgFrameCount == 90)
        {
            GenerateLargeBullet();
        }

        CheckDestroyBullet();
        CheckPlayerHit();
    }

    protected void InitialCalculate()
    {
        bulletVelocity = new Vector3(Mathf.Cos(bulletAngle / 180.0f * Mathf.PI), Mathf.Sin(bulletAngle / 180.0f * Mathf.PI), 0);
        bulletVelocity.Normalize();
        bulletVelocity *= verocityScalar;
        transform.eulerAngles = new Vector3(0, 0, bulletAngle);
        // Unlike EnemyBullet, this also applies scale.
        transform.localScale = Vector3.one  * scale;
    }

    protected void FixedUpdateNormal()
    {
        transform.position += bulletVelocity;
    }

    protected void GenerateLargeBullet()
    {
        // Scale is set right after Instantiate, and Unity runs the new object's Start later, so
        // that Start sees the copied scale.
        GameObject bulletGameObj = Instantiate(enemyBulletShimonitaBomb02);
        bulletGameObj.transform.position = this.transform.position;
        bulletGameObj.GetComponent<EnemyBulletShimonitaBomb02>().scale = scale;
        Destroy(this.gameObject);
    }

    protected void CheckDestroyBullet()
    {
        float absX = Mathf.Abs(transform.position.x);
        float absY = Mathf.Abs(transform.position.y);
        if (absX > 3.3f || absY > 6 )
        {
            this.gameObject.SetActive(false);
        }
    }

    protected void CheckPlayerHit()
    {
        float distanceFromPlayer = SaitamaUtil.getDistaneFromPlayer(this.transform.position);
        if (distanceFromPlayer > hitDepth)
        {
            return;
        }
        SaitamaUtil.DestroyPlayer();
    }
}
