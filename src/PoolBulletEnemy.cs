/*
 * Keeps a fixed pool of 512 enemy bullets created in Start. GetObject hands out the first inactive
 * one, or a shared dummy when none are free, and GetBulletCount reports how many are active. The
 * state belongs to the instance, so callers need a reference to this component, and its Start must
 * have run before either method is called.
 */
using System.Collections.Generic;
using UnityEngine;

public class PoolBulletEnemy : MonoBehaviour
{
    const int POOL_MAX = 512;

    GameObject bulletEnemy;
    GameObject bulletEnemyDummy;
    List<GameObject> poolObjectList;
    GameObject poolObject;

    void Start()
    {
        bulletEnemy = (GameObject)(Resources.Load("Prefabs/EnemyBullet/EnemyBullet"));
        bulletEnemyDummy = (GameObject)Instantiate(Resources.Load("Prefabs/EnemyBullet/EnemyBulletDummy"));
        bulletEnemyDummy.name = "EnemyBulletDummy";
        bulletEnemyDummy.transform.parent = this.transform;
        poolObjectList = new List<GameObject>();

        CreatePool();
    }

    void CreatePool()
    {
        //プール生成
        for (int i = 0; i < POOL_MAX; i += 1)
        {
            GameObject newObject = Instantiate(bulletEnemy);
            newObject.SetActive(false);

            //リストに追加
            poolObjectList.Add(newObject);
            newObject.transform.parent = this.transform;
            newObject.name = "EnemyBullet";

            SaitamaUtil.RegisterGameObject(newObject.gameObject);
        }
    }

    //ゲームオブジェクト取得
    public GameObject GetObject()
    {
        // Scans in list order, taking up to 512 checks when most bullets are in flight.
        foreach (GameObject gameObject in poolObjectList)
        {
            if (gameObject.activeSelf == false)
            {
                gameObject.SetActive(true);
                // Reset after activation so a recycled bullet starts with fresh parameters.
                gameObject.GetComponent<EnemyBullet>().ResetAllParam();
                return gameObject;
            }
        }
        // A single dummy instance is shared by every caller that finds the pool full.
        return bulletEnemyDummy;
    }

    public int GetBulletCount()
    {
        // Checks every pooled object on each call. The dummy is not in the list, so the result
        // ranges from 0 to 512.
        int count = 0;
        foreach (GameObject gameObject in poolObjectList)
        {
            if (gameObject.activeSelf == true)
            {
                count++;
            }
        }

        return count;
    }

}
