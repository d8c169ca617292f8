/*
 * Base for a destructible green cannon; subclasses supply the shooting and the destruction
 * sequence. Each fixed step it does one of three things: runs that sequence, flags destruction
 * when life runs out, or checks scroll-out and then shoots.
 */
using UnityEngine;


public abstract class EnemyX3SmallTakasakiCannonGreenA : EnemySmall
{
    protected const int FRAME_QUICK_DESTROY01 = 2370;
    protected const int FRAME_QUICK_DESTROY02 = 1890;
    protected const int FRAME_QUICK_DESTROY03 = 1410;

    protected GameObject itemBomb;
    protected const float SUPPRESS_POS_TOP = 5f;
    protected const float SUPPRESS_POS_BOTTOM = -2f;

    protected const float CANNON_LENGTH = 1.4f;

    protected const int CANNON_ANGLE = 12;

    protected float timeFromStart = 0f;

    protected int bulletCounter = 0;

    protected bool isDestroyed = false;
    protected int destroyCounter;

    protected Vector3 POS_RIGHT = new Vector3(0.42f, -0.7f, 0f);
    protected Vector3 POS_LEFT = new Vector3(-0.42f, -0.7f, 0f);

    protected new void Start()
    {
        base.Start();
        // Loaded at start for subclasses to use; Resources.Load gives null if the path does not
        // resolve.
        itemBomb = (GameObject)Resources.Load("Prefabs/Item/ItemBomb");        
    }

    public override void StgFixedUpdate()
    {
        if (isDestroyed)
        {
            DestroyMySelf();
            return;
        }

        // Reaching zero life only sets the flag and skips shooting. DestroyMySelf starts on the
        // next step and is then called on every later step.
        if(enemyRemainLife <= 0)
        {
            isDestroyed = true;
            return;
        }


        checkScrollOut();

        ShootBullet();
    }
    
    protected void checkScrollOut()
    {
        if (this.transform.position.y < -6f)
        {
            Destroy(this.gameObject);
        }
    }

    protected abstract void ShootBullet();
    protected abstract void DestroyMySelf();
}
