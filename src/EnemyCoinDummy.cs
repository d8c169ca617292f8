using UnityEngine;

/// <summary>
/// Coin that never moves or scores, since its per-tick update does nothing.
/// </summary>
public class EnemyCoinDummy:EnemyCoin
{
    ///<summary>
    ///ダミー
    ///</summary>
    public override void StgFixedUpdate()
    {
    }
}
