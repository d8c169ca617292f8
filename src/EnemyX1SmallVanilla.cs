/*
 * Sets up a car enemy facing right or left from its child objects: child 0 is the shoot point, its
 * child 0 is the body, and child 1 is the sign. The sprites and the shoot offset are chosen from
 * typeDirection. No movement is applied here. Each frame it fires through the subclass until its
 * life reaches zero, and it is destroyed below y = -6.
 */
using UnityEngine;

public abstract class EnemyX1SmallVanilla : EnemySmall
{
    public enum TYPE_DIRECTION
    {
        RIGHT,
        LEFT
    }

    public TYPE_DIRECTION typeDirection;

    protected Transform transformShoot;

    protected Transform transformShii;

    protected Transform transformAds;

    public int frameQuickDestroy01;

    protected GameObject itemBomb;

    /// <summary>
    /// When set, Start loads the bomb item prefab; otherwise itemBomb stays null.
    /// </summary>
    public bool hasBomb;

    protected const float SUPPRESS_POS = -2f;

    protected void Start()
    {
        base.Start();
        // These child indices must match the prefab's hierarchy, or GetChild will throw.
        transformShoot = base.transform.GetChild(0);
        transformShii = base.transform.GetChild(0).GetChild(0);
        transformAds = base.transform.GetChild(1);
        if (hasBomb)
        {
            itemBomb = (GameObject)Resources.Load("Prefabs/Item/ItemBomb");
        }
        // Each facing loads its own three sprites. The shoot point sits 2 units to that side and
        // 0.6 units up.
        switch (typeDirection)
        {
            case TYPE_DIRECTION.RIGHT:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Vanilla/EnemyVanillaRightCar");
                transformShii.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Vanilla/EnemyVanillaRightBody");
                transformAds.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Vanilla/EnemyVanillaRightAds");
                transformShoot.localPosition = new Vector3(2f, 0.6f);
                break;
            case TYPE_DIRECTION.LEFT:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Vanilla/EnemyVanillaLeftCar");
                transformShii.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Vanilla/EnemyVanillaLeftBody");
                transformAds.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemySmall/Vanilla/EnemyVanillaLeftAds");
                transformShoot.localPosition = new Vector3(-2f, 0.6f);
                break;
        }
    }

    public override void StgFixedUpdate()
    {
        // The early return means a defeated enemy neither shoots nor checks its position on that
        // frame.
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
            return;
        }
        ShootBullet();
        CheckScrollOut();
    }

    private void CheckScrollOut()
    {
        if (base.transform.position.y < -6f)
        {
            Object.Destroy(base.gameObject);
        }
    }

    protected abstract void ShootBullet();

    protected abstract void DestroyMySelf();
}
