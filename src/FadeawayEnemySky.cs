/*
 * A sky remnant that fires revenge bullets and drops coins each tick, then destroys itself after
 * destroyTime seconds, 1.5 by default.
 */
using UnityEngine;


public class FadeawayEnemySky : FadeawayEnemy
{
    private float destroyTime = 1.5f;

    /// <summary>
    /// destroyTime only has an effect if this runs before Start, which reads it once. The z scale
    /// is set to 0.
    /// </summary>
    public void setParam(float scale, float destroyTime){
        this.destroyTime = destroyTime;
        this.transform.localScale = new Vector3(scale, scale, 0);
    }

    // Use this for initialization
    protected new void Start()
    {
        base.Start();
        // Schedules removal once, using whatever destroyTime holds at this point.
        Destroy(this.gameObject, destroyTime);
    }

    // Update is called once per frame
    public override void StgFixedUpdate()
    {
        ShootRevenge();
        GenerateCoin();
    }
}
