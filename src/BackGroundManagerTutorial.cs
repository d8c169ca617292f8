using UnityEngine;

/// <summary>
/// Overrides the per-frame update with an empty body, so the base background update does not run in
/// the tutorial.
/// </summary>
public class BackGroundManagerTutorial : BackGroundManager
{

    #region メソッド
    // Update is called once per frame
    public override void StgFixedUpdate()
    {

    }
    #endregion メソッド
}
