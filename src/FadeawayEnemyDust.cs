using UnityEngine;

public class FadeawayEnemyDust : FadeawayEnemy
{

    // Use this for initialization
    protected new void Start()
    {
        base.Start();
        // Removed after 2 seconds; coins and shots still owed at that point are lost.
        Destroy(this.gameObject, 2.0f);
    }

    // Update is called once per frame
    public override void StgFixedUpdate()
    {
        ShootRevenge();
        GenerateCoin();
    }
}
