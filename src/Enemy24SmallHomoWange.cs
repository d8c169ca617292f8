/*
 * Circles a fixed point and spirals outward, destroys the player if it comes within one unit,
 * fires a rotating volley pattern and destroys itself at frame 220. Each tick, StgFixedUpdate sets
 * the turning speed and radius from stgFrameCount. MoveRotate then places the object on the circle
 * and CheckPlayerHit tests the distance. ShootBullet passes spawn and flight angles to
 * ShootBulletUnit and advances shootAngle.
 */
using UnityEngine;

public class Enemy24SmallHomoWange : EnemyX4SmallHomoWange
{
    public ROTATE_DIRECTION rotateDirection;

    /// <summary>
    /// Center of the circle the object orbits. MoveRotate adds the angle and radius offset to it.
    /// </summary>
    private Vector3 POS_CENTER =new Vector3(0,4,0);
    private const float HIT_DEPTH = 1f;
    public enum ROTATE_DIRECTION
    {
        RIGHT,
        LEFT,
    }

    public float angle;
    private float radius = 0.1f;


    public float shootAngle;

    /// <summary>
    /// Degrees added to or taken from angle each frame.
    /// </summary>
    private float rotateAdd;

    private void Start()
    {
        base.Start();
    }

    public override void StgFixedUpdate()
    {

        // Turning speed climbs 0.3 per frame to just over 9 before frame 60, then drops 0.4 per
        // frame to just under 1 by frame 90. After that it eases down 0.01 per frame to just under
        // 0.5.
        if (stgFrameCount < 60)
        {
            if (rotateAdd <= 9)
            {
                rotateAdd += 0.3f;
            }
        }
        else if (stgFrameCount < 90)
        {
            if (rotateAdd >= 1)
            {
                rotateAdd -= 0.4f;
            }
        }
        else
        {
            if (rotateAdd >= 0.5f)
            {
                rotateAdd -= 0.01f;
            }
        }

        if (rotateDirection == ROTATE_DIRECTION.RIGHT)
        {
            angle += rotateAdd;
        }
        if (rotateDirection == ROTATE_DIRECTION.LEFT)
        {
            angle -= rotateAdd;
        }
        // Radius grows from 0 at frame 0 to 1 at frame 40 and stays 1 until frame 89, then grows
        // faster each frame. By frame 100 it has added 0.04 + 0.041 + ... + 0.05, about 0.5, so
        // the radius is about 1.5.
        if (stgFrameCount <= 40)
        {
            radius = (float)stgFrameCount / 40;
        }
        if (stgFrameCount >= 90)
        {
            radius += 0.040f + (stgFrameCount - 90) * 0.001f;
        }



        MoveRotate();
        CheckPlayerHit();

        // Counts 111, 114 and so on up to 138 are the multiples of 3 in this window, which gives
        // ten volleys.
        if (stgFrameCount >= 110 && stgFrameCount < 140)
        {
            if (stgFrameCount % 3 == 0)
            {
                ShootBullet();
            }
        }
        if (stgFrameCount == 220)
        {
            Destroy(gameObject);
        }
    }

    private void MoveRotate()
    {
        transform.position = POS_CENTER + new Vector3(
                                 Mathf.Cos(angle * Mathf.Deg2Rad) * radius,
                                 Mathf.Sin(angle * Mathf.Deg2Rad) * radius,
                                 0);
    }

    private void ShootBullet()
    {
        // Each volley spawns four bullets 90 degrees apart, 0.5 from the object, and each flies
        // 120 degrees off its spawn direction. shootAngle then moves 7 degrees in the direction
        // given by rotateDirection.
        if (rotateDirection == ROTATE_DIRECTION.RIGHT)
        {
            for (int i = 0; i < 360; i += 90)
            {
                ShootBulletUnit(shootAngle + i, shootAngle + 120+i);
            }
            shootAngle += 7;
        }
        else
        {
            for (int i = 0; i < 360; i += 90)
            {
                ShootBulletUnit(shootAngle + i, shootAngle - 120+i);
            }
            shootAngle -= 7;
        }


    }

    private void ShootBulletUnit(float bulletAngle, float bulletShootAngle)
    {
        GameObject enemyBullet = SaitamaUtil.GetEnemyBullet();

        enemyBullet.transform.position = transform.position + new Vector3(
                                             Mathf.Cos(bulletAngle * Mathf.Deg2Rad) * 0.5f,
                                             Mathf.Sin(bulletAngle * Mathf.Deg2Rad) * 0.5f,
                                             0);
        enemyBullet.GetComponent<EnemyBullet>().bulletType = EnemyBullet.BULLET_TYPE.NORMAL;
        enemyBullet.GetComponent<EnemyBullet>().hitDepth = 0.1f;
        enemyBullet.GetComponent<EnemyBullet>().bulletAngle = bulletShootAngle;
        enemyBullet.GetComponent<EnemyBullet>().verocityScalar = 2.0f / 100.0f;
        enemyBullet.GetComponent<EnemyBullet>().setBulletPicture(EnemyBullet.BULLET_PICTURE.HOMO);
    }

    protected void CheckPlayerHit()
    {
        float distancePlayer = SaitamaUtil.getDistaneFromPlayer(transform.position);
        // Contact is a plain distance check: within HIT_DEPTH, 1 unit, it calls
        // SaitamaUtil.DestroyPlayer.
        if (distancePlayer > HIT_DEPTH)
        {
            return;
        }
        SaitamaUtil.DestroyPlayer ();

    }




}
