/*
 * Runs the game's own tick. On every physics step, unless isStop is set, it calls StgFixedUpdate
 * on each listed active object and then increments that object's stgFrameCount. Objects join
 * through AddFrameControllList, which must not run before Start has created the list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FrameManager : MonoBehaviour
{
    private static List<GameObject> frameControllList;

    public static bool isStop;
    
    // Use this for initialization
    private void Start()
    {
        isStop = false;
        frameControllList = new List<GameObject>();
    }

    public static void AddFrameControllList(GameObject obj)
    {
        frameControllList.Add(obj);
    }

    // Update is called once per frame
    private void FixedUpdate()
    {
        // ゲームを停止する
        if(isStop){
            return;
        }

        // Unity's overloaded null check also matches destroyed objects, so they are pruned before
        // the loop.
        frameControllList.RemoveAll(p => null == p);
        
        // すべてのGameObjectを更新する
        foreach (GameObject obj in frameControllList)
        {
            // フレーム生存していない場合処理をスルーする
            if (!obj.activeSelf)
            {
                // An inactive object is skipped, so its stgFrameCount stays frozen until it is
                // active again.
                continue;
            }

            // Each listed object needs a MonoBehaviourEx component. The count is raised after the
            // update, so an object's first StgFixedUpdate sees its starting count.
            obj.GetComponent<MonoBehaviourEx>().StgFixedUpdate();
            obj.GetComponent<MonoBehaviourEx>().stgFrameCount++;
        }
    }
}
