/*
 * Keeps a fixed pool of 128 coin objects created once in Start. GetObject hands out the first
 * inactive object, or one shared dummy object when all of them are in use. The pool never grows,
 * and an object counts as free again once it is deactivated. The state is static, so GetObject
 * needs Start to have run first.
 */
using System.Collections.Generic;
using UnityEngine;

public class PoolBulletCoin : MonoBehaviour
{
    const int POOL_MAX = 128;

    static GameObject enemyCoin;
    static GameObject enemyCoinDummy;
    static List<GameObject> poolObjectList;
    static GameObject poolObject;

    void Start()
    {
        enemyCoin = (GameObject)(Resources.Load("Prefabs/EnemyCoin/EnemyCoin"));
        // The dummy is returned when the pool is exhausted, so callers never get null but may all
        // receive this same object.
        enemyCoinDummy = (GameObject)Instantiate(Resources.Load("Prefabs/EnemyCoin/EnemyCoinDummy"));
        enemyCoinDummy.name = "EnemyCoinDummy";
        enemyCoinDummy.transform.parent = this.transform;
        poolObjectList = new List<GameObject>();
        poolObjectList = new List<GameObject>();

        CreatePool();
    }

    void CreatePool()
    {
        //プール生成
        for (int i = 0; i < POOL_MAX; i += 1)
        {
            GameObject newObject = Instantiate(enemyCoin);
            // Deactivated on creation so GetObject treats it as free.
            newObject.SetActive(false);

            //リストに追加
            poolObjectList.Add(newObject);
            newObject.transform.parent = this.transform;
            newObject.name = "EnemyCoin";

            SaitamaUtil.RegisterGameObject(newObject.gameObject);
        }
    }

    //ゲームオブジェクト取得
    public static GameObject GetObject()
    {
        // A linear scan in which the first free object wins, taking up to 128 checks per call.
        foreach (GameObject gameObject in poolObjectList)
        {
            if (gameObject.activeSelf == false)
            {
                gameObject.SetActive(true);
                // Parameters are reset after activation so a reused coin does not carry state from
                // its last use.
                gameObject.GetComponent<EnemyCoin>().ResetAllParam();
                return gameObject;
            }
        }
        return enemyCoinDummy;
    }

}
