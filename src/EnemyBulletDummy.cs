/*
 * Bullet whose per-step update does nothing: no movement, culling or hit test.
 */
using UnityEngine;

public class EnemyBulletDummy : EnemyBullet
{
    public override void StgFixedUpdate()
    {
    }
}
