using UnityEngine;

public class FadeawayEnemyGround : FadeawayEnemy
{

    // Use this for initialization
    protected new void Start()
    {
        base.Start();
    }

    // Update is called once per frame
    public override void StgFixedUpdate()
    {
        // Removed once below y = -6. Nothing remains afterwards to shoot or drop coins.
        checkScrollOut();

        ShootRevenge();
        GenerateCoin();

    }

    private void checkScrollOut()
    {
        //画面外にきたら消滅
        if (this.transform.position.y < -6f)
        {
            Destroy(this.gameObject);
        }
    }
}
