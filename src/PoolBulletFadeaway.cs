/*
 * Keeps a fixed static pool of 36 player fade-away bullets created in Start. GetObject returns the
 * first inactive one, or a shared dummy once all are active. The pool never grows, and a bullet is
 * free again once it is deactivated. GetObject needs Start to have run first.
 */
using System.Collections.Generic;
using UnityEngine;

public class PoolBulletFadeaway : MonoBehaviour
{
    const int POOL_MAX = 36;

    static GameObject playerBulletFedeAway;
    static GameObject playerBulletFedeAwayDummy;
    static List<GameObject> poolObjectList;

    void Start()
    {
        playerBulletFedeAway = (GameObject)(Resources.Load("Prefabs/Player/PlayerBulletFedeAway"));
        playerBulletFedeAwayDummy = (GameObject)Instantiate(Resources.Load("Prefabs/Player/PlayerBulletFedeAwayDummy"));
        playerBulletFedeAwayDummy.name = "PlayerBulletFedeAwayDummy";
        playerBulletFedeAwayDummy.transform.parent = this.transform;
        poolObjectList = new List<GameObject>();
        CreatePool();
    }

    void CreatePool()
    {
        //プール生成
        for (int i = 0; i < POOL_MAX; i += 1)
        {
            GameObject newObject = Instantiate(playerBulletFedeAway);
            // During creation, each bullet is reset while it is still active, before it is
            // deactivated at the end of the loop. The reset is repeated on every later hand-out.
            newObject.GetComponent<PlayerBulletFedeAway>().ResetAllParam();
            newObject.transform.parent = this.transform;
            SaitamaUtil.RegisterGameObject(newObject.gameObject);
            newObject.name = "PlayerBulletFedeAway";
            newObject.SetActive(false);
            //リストに追加
            poolObjectList.Add(newObject);
        }
    }

    //ゲームオブジェクト取得
    public static GameObject GetObject()
    {
        // A linear scan in which the first inactive bullet wins, taking up to 36 checks per call.
        foreach (GameObject gameObject in poolObjectList)
        {
            if (gameObject.activeSelf == false)
            {
                gameObject.SetActive(true);
                gameObject.GetComponent<PlayerBulletFedeAway>().ResetAllParam();
                return gameObject;
            }
        }
        // Every caller gets the same dummy when all 36 bullets are active.
        return playerBulletFedeAwayDummy;
    }
}
