using UnityEngine;

public abstract class EnemyX6SmallLockPlayer : EnemySmall
{

	/// <summary>
	/// Holds the most recently started lock-on marker. It is not cleared when the marker is
	/// destroyed.
	/// </summary>
	public static EnemyX6SmallLockPlayer instance;
	
	// Use this for initialization
	protected void Start ()
	{
		base.Start();
		instance = base.GetComponent<EnemyX6SmallLockPlayer>();
	}
	
	// Update is called once per frame
	public override void StgFixedUpdate ()
	{
		// shooting charge couunt
		if(this.stgFrameCount == 0) {
			// Three lock sounds play at frames 0, 10 and 20, and the marker is removed at frame
			// 60.
			GameManagerSe.soundLock();
		}
		if(this.stgFrameCount == 0 + 10) {
			GameManagerSe.soundLock();
		}
		if(this.stgFrameCount == 0 + 20) {
			GameManagerSe.soundLock();
		}
		
		// destruct
		if(this.stgFrameCount == 60) {
			GameObject.Destroy(this.gameObject);
		}
	}
}
