/*
 * Base for a green cannon with no life check. Each fixed step it removes itself once below y -6,
 * then calls the subclass's ShootBullet. Because Destroy is deferred, that call still runs in the
 * step of removal.
 */
using UnityEngine;


public abstract class EnemyX3SmallTakasakiCannonGreenB : EnemySmall
{

    protected const float SUPPRESS_POS_TOP = 5f;
    protected const float SUPPRESS_POS_BOTTOM = -2f;

    protected Vector3 POS_RIGHT = new Vector3(0.42f, -0.7f, 0f);
    protected Vector3 POS_LEFT = new Vector3(-0.42f, -0.7f, 0f);
       
    public override void StgFixedUpdate()
    {
        CheckScrollOut();

        ShootBullet();
    }

    protected void CheckScrollOut()
    {
        if (this.transform.position.y < -6f)
        {
            Destroy(this.gameObject);
        }
    }
    
    protected abstract void ShootBullet();
}
