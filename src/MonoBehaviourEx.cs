/*
 * Abstract base requiring StgFixedUpdate and giving subclasses a shared frame counter and stop
 * flag.
 */
using UnityEngine;

public abstract class MonoBehaviourEx : MonoBehaviour
{
	public int stgFrameCount;
	
	protected bool isStop;

	public abstract void StgFixedUpdate();

	protected void isStopFlagTrue()
	{
		isStop = true;
	}

	protected void isStopFlagFalse()
	{
		isStop = false;
	}
}
