/*
 * Gathers static helpers used across the game: angle and distance math against the player, and the
 * player's position with fixed fallbacks when no player instance exists. It also holds the
 * player-death and game-over steps, access to the bullet pools, and bulk actions on tagged enemies
 * and enemy bullets. The player and enemy pool GameObjects are looked up by name on first use and
 * cached in static fields, so later calls skip the scene search.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.SceneManagement;

public static class SaitamaUtil
{
  /// <summary>
  /// Set on the first GetPlayerBullet or GetEnemyBullet call. Being static, the cached value is
  /// kept between calls instead of being searched for again.
  /// </summary>
  private static GameObject poolBulletPlayer = null;
  private static GameObject poolBulletEnemy = null;
  private static GameObject frameManager = null;

  //  位置と角度(B->Aの角度) 弾と自機の方向調整用
  //  返却値は度数角(-180～180)
  public static float getAngle(Vector2 bulletPos, Vector2 aimPos)
  {
    // Atan2 gives radians in -π..π for the vector from bulletPos to aimPos. For example, bullet
    // (0,0) and aim (0,-1) give -π/2, returned as -90 degrees.
    float angle = Mathf.Atan2(
      aimPos.y - bulletPos.y,
      aimPos.x - bulletPos.x
    );
    return (angle * 180.0f / Mathf.PI);
  }
  //  位置と角度(B->Aの角度) 弾と自機の方向調整用
  //  返却値は度数角(-180～180)
  public static float getAngle(Vector3 bulletPos, Vector3 aimPos)
  {
    float angle = Mathf.Atan2(
      aimPos.y - bulletPos.y,
      aimPos.x - bulletPos.x
    );
    return (angle * 180.0f / Mathf.PI);
  }

  //  位置とプレイヤーの距離
  public static float getDistaneFromPlayer(Vector3 enemyPos)
  {
    // With no player instance, a fixed distance of 10 is returned instead of reading a transform.
    if (PlayerManager.instance == null) return 10.0f;

    Vector3 playerPos = PlayerManager.instance.transform.position;
    return Vector3.Distance(playerPos, enemyPos);
  }

  //  プレイヤーの位置を取得(X軸)
  public static float GetPlayerPosX()
  {
    // Fallback coordinate while no player instance exists; the Y counterpart below returns -3.
    if (PlayerManager.instance == null) return -1.5f;
    return PlayerManager.instance.transform.position.x;
  }
  //  プレイヤーの位置を取得(Y軸)
  public static float GetPlayerPosY()
  {
    if (PlayerManager.instance == null) return -3.0f;
    return PlayerManager.instance.transform.position.y;
  }

  //  位置と自機に対しての角度を返却 弾と自機の方向調整用
  //  返却値は度数角(-180～180)
  public static float getAngle(Vector2 bulletPos)
  {
    // Fallback when no player exists: 270 degrees points straight down, the same direction as -90.
    if (PlayerManager.instance == null) return 270.0f;

    Vector3 playerPos = PlayerManager.instance.transform.position;
    float angle = Mathf.Atan2(
      playerPos.y - bulletPos.y,
      playerPos.x - bulletPos.x
    );
    return (angle * 180.0f / Mathf.PI);
  }

  //  位置と自機に対しての角度を返却 弾と自機の方向調整用
  //  返却値は度数角(-180～180)
  public static float getAngle(Vector3 bulletPos)
  {
    if (PlayerManager.instance == null) return 270.0f;

    Vector3 playerPos = PlayerManager.instance.transform.position;
    float angle = Mathf.Atan2(
      playerPos.y - bulletPos.y,
      playerPos.x - bulletPos.x
    );
    return (angle * 180.0f / Mathf.PI);
  }

  //  自機破壊
  public static void DestroyPlayer()
  {
    // Each guard returns early and leaves the player alive: an active barrier, a cleared stage, or
    // the tutorial scene.
    if (PlayerManager.isBarriered == true) return;
    if (PlayerManager.isCleared == true) return;
    if (SceneManager.GetActiveScene().name == SaveData.SCENE_TUTORIAL_PLAY) return;
    PlayerManager.DestroyMyself();
  }

  //  自機死亡時の動き
  public static void StopForGameOver()
  {
    // Sets the shared stop flag before the game-over countdown starts; RestartForGameOver clears
    // the same flag.
    FrameManager.isStop = true;
    CanvasGameOver.StartCountDown();
  }

  //  自機死亡時の動き
  public static void RestartForGameOver()
  {
    FrameManager.isStop = false;
  }

  //  自機の弾(エフェクト用)
  public static GameObject GetPlayerBulletFadeAway(Vector3 pos)
  {
    // The fade-away pool may return null. The position is set only when a bullet was obtained, and
    // the null is passed on to the caller.
    GameObject bullet = PoolBulletFadeaway.GetObject();
    if (null != bullet){
      bullet.transform.position = pos;
    }
    return bullet;
  }

  //  自機の弾(プレイヤー用)
  public static GameObject GetPlayerBullet(Vector3 pos)
  {
    // Looked up by name on first use. The scene must hold an object with this name that carries
    // PoolBulletPlayer, and its GetObject result, possibly null, is returned.
    if (null == poolBulletPlayer){
      poolBulletPlayer = GameObject.Find("ObjectPoolBulletPlayer");
    }
    return poolBulletPlayer.GetComponent<PoolBulletPlayer>().GetObject(pos);
  }
  //  敵機の弾
  public static GameObject GetEnemyBullet()
  {
    if (null == poolBulletEnemy){
      poolBulletEnemy = GameObject.Find("ObjectPoolBulletEnemy");
    }
    return poolBulletEnemy.GetComponent<PoolBulletEnemy>().GetObject();
  }
  //  フレーム管理者へGameObjectを登録
  public static void RegisterGameObject(GameObject obj)
  {
    // PoolBulletPlayer calls this once for each bullet it creates.
    FrameManager.AddFrameControllList(obj);
  }
  //  プレイヤークリアフラッグを設定
  public static void SetPlayerFlagCleared()
  {
    PlayerManager.isCleared = true;
  }
  //  敵弾を削除
  public static void DeleteAllEnemyBullet()
  {
    // FindGameObjectsWithTag returns only active objects, so only live enemy bullets are switched
    // off.
    var objects = GameObject.FindGameObjectsWithTag("BulletEnemy");
    foreach(GameObject obj in objects)
    {
      obj.gameObject.SetActive(false);
    }
  }
  //  木人形をスクリーン内のみ50ダメージ
  public static void DamageAllEnemy()
  {
    // Each object tagged EnemySmall must carry an EnemySmall component. Only those inside the
    // camera view lose 50 life; off-screen ones are untouched.
    var objects = GameObject.FindGameObjectsWithTag("EnemySmall");
    foreach(GameObject obj in objects)
    {
      if (obj.GetComponent<EnemySmall>().CheckCameraInside()){
        obj.GetComponent<EnemySmall>().DecreaseEnemyLife(50);
      }
    }
  }
}
