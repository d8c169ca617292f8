/*
 * Hand cannon that fires only while its parent body is within 1 unit of x 0, matching the parent's
 * hand-attack window.
 */
using UnityEngine;

public abstract class EnemyX3SmallYamadaHand : EnemySmall
{
    protected new void Start()
    {
        base.Start();
    }

    public override void StgFixedUpdate()
    {
        if (isStop) return;
        if (Mathf.Abs(transform.parent.position.x) > 1.0f) return;

        ShootBullet();
    }

    protected abstract void ShootBullet();
}
