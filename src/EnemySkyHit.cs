/*
 * Kills the player when it enters or remains inside this trigger. The name of the parent object,
 * or this object when there is no parent, goes to the debug canvas first. Both handlers apply the
 * same two checks and do the same work.
 */
using UnityEngine;

public class EnemySkyHit : MonoBehaviour
{

    protected void OnTriggerStay2D(Collider2D collision)
    {
        // ノータイムで判定すると、ステージ移動時の処理によって、ステージが元の位置に戻るときの判定に引っかかって、瞬間的に自機が存在してしまう
        if (Time.frameCount <= 5)
        {
            // Time.frameCount counts from application start, not from scene load, so this guard
            // covers only the first five frames of the run.
            return;
        }

        if (collision.tag != "Player")
        {
            return;
        }

        if (this.transform.parent != null)
        {
            // The logged name identifies which object caused the death.
            CanvasDebug.EnqueueDebug("Sky Hit : " + this.transform.parent.gameObject.name);
        }
        else
        {
            CanvasDebug.EnqueueDebug("Sky Hit : " + this.gameObject.name);
        }

        // OnTriggerStay2D fires on each physics step while overlapping, so this can be called on
        // several consecutive frames.
        SaitamaUtil.DestroyPlayer();

    }

    protected void OnTriggerEnter2D(Collider2D collision)
    {
        // ノータイムで判定すると、ステージ移動時の処理によって、ステージが元の位置に戻るときの判定に引っかかって、瞬間的に自機が存在してしまう
        if (Time.frameCount <= 5)
        {
            return;
        }

        if (collision.tag != "Player")
        {
            return;
        }

        if (this.transform.parent != null)
        {
            CanvasDebug.EnqueueDebug("Sky Hit : " + this.transform.parent.gameObject.name);
        }
        else
        {
            CanvasDebug.EnqueueDebug("Sky Hit : " + this.gameObject.name);
        }

        SaitamaUtil.DestroyPlayer();

    }
}
