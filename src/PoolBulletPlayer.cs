/*
 * Keeps a fixed set of inactive player bullet objects and hands them out one at a time. Start
 * picks the prefab, the pool size and a four-row offset table from the active scene and the saved
 * shot type, then builds the pool. GetObject activates the first idle bullet and places it at the
 * next row's offset from the given position. It also sets the bullet's angle from that row.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Assertions;

public class PoolBulletPlayer : MonoBehaviour {

  /// <summary>
  /// Pool sizes per shot type. GetObject returns null once this many bullets are active at once, so
  /// the count caps how many player bullets can be live together.
  /// </summary>
  private const int BULLET_SHOOT_MAX_LINNER = 20;
  private const int BULLET_SHOOT_MAX_WIDE = 22;

  private int poolBulletMax;
  private GameObject playerBullet;
  private List<GameObject> poolObjectList;
  private GameObject poolObject;

  /// <summary>
  /// Rows of {x offset, y offset, angle in degrees}. GetObject cycles through exactly four rows, so
  /// each table must keep four entries.
  /// </summary>
  private float[][] playerBulletArray;
  /// <summary>
  /// Row used by the last bullet handed out. It starts at 0 and is advanced before use, so the
  /// first bullet takes row 1.
  /// </summary>
  private int playerBulletArrayIndex;

  private void Start() {
    // Only the battle scene reads the saved shot type; any other scene gets the wide setup.
    switch (SceneManager.GetActiveScene().name) {
      case "StageBattle":
      switch (SaveDataManager.saveData.typeShot) {
        case SaveData.TYPE_SHOT.LINNER:
        playerBullet = (GameObject)Resources.Load("Prefabs/Player/PlayerBulletLinner");
        poolBulletMax = BULLET_SHOOT_MAX_LINNER;
        playerBulletArray = new float[][]{
          new float[]{-0.4f, -0.2f, 90.0f},
          new float[]{-0.1f, 0.4f, 90.0f},
          new float[]{0.1f, 0.4f, 90.0f},
          new float[]{0.4f, -0.2f, 90.0f}
        };
        break;
        // A saved shot type other than LINNER falls through to the wide setup.
        default:
        case SaveData.TYPE_SHOT.WIDE:
        playerBullet = (GameObject)Resources.Load("Prefabs/Player/PlayerBulletWide");
        poolBulletMax = BULLET_SHOOT_MAX_WIDE;
        playerBulletArray = new float[][]{
          new float[]{-0.4f, -0.2f, 105.0f},
          new float[]{-0.1f, 0.4f, 95.0f},
          new float[]{0.1f, 0.4f, 85.0f},
          new float[]{0.4f, -0.2f, 75.0f}
        };
        break;
      }
      break;

      default:
      playerBullet = (GameObject)Resources.Load("Prefabs/Player/PlayerBulletWide");
      poolBulletMax = BULLET_SHOOT_MAX_WIDE;
      playerBulletArray = new float[][]{
        new float[]{-0.4f, -0.2f, 105.0f},
        new float[]{-0.1f, 0.4f, 95.0f},
        new float[]{0.1f, 0.4f, 85.0f},
        new float[]{0.4f, -0.2f, 75.0f}
      };
      break;
    }

    // The list must exist before CreatePool fills it, and GetObject relies on both having run in
    // Start.
    poolObjectList = new List<GameObject>();
    CreatePool();
  }

  private void CreatePool() {
    for (int i = 0; i < poolBulletMax; ++i) {
      GameObject newObject = Instantiate(playerBullet);
      newObject.SetActive(false);
      poolObjectList.Add(newObject);
      // Bullets become children of the pool object in the hierarchy.
      newObject.transform.parent = transform;
      newObject.name = "PlayerBullet";
      // Each pooled bullet is also handed to the frame manager through SaitamaUtil.
      SaitamaUtil.RegisterGameObject(newObject.gameObject);
    }
  }

  public GameObject GetObject(Vector3 pos) {
    foreach(GameObject ob in poolObjectList) {
      if (ob.activeSelf == false) {
        // Cycles 0→1→2→3→0. With the LINNER table the first call uses row 1, placing the bullet
        // 0.1 left and 0.4 up at 90 degrees; the next call uses row 2. The index moves only when a
        // free bullet is found.
        playerBulletArrayIndex = (playerBulletArrayIndex + 1) % 4;
        ob.SetActive(true);
        ob.transform.position = new Vector3(
          pos.x + playerBulletArray[playerBulletArrayIndex][0],
          pos.y + playerBulletArray[playerBulletArrayIndex][1],
          pos.z
        );
        ob.GetComponent<PlayerBullet>().setBulletAngle(playerBulletArray[playerBulletArrayIndex][2]);
        return ob;
      }
    }
    // Reached when every pooled bullet is active. The caller gets null and no bullet is placed.
    return null;
  }
}
