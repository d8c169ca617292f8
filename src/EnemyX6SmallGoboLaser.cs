using UnityEngine;

public abstract class EnemyX6SmallGoboLaser : EnemySmall {


	// Use this for initialization
	private void Start () {
		base.Start();
		// Starts as a thin sliver with X at 0.1 before the expansion that begins at frame 60.
		this.transform.localScale = new Vector3 (0.1f, 2, 1);
	}
	
	// Update is called once per frame
	public override void StgFixedUpdate () {
		if(stgFrameCount == 62) {
			GameManagerSe.SoundStageLayer();
		}
		
		// expand laser
		if(stgFrameCount >= 60 && stgFrameCount <= 90) {
			// Width ramps from 0 to 0.7 over frames 60 to 90. For example, frame 75 gives
			// 15/30*0.7 = 0.35.
			float scaleAimX = (float)(stgFrameCount - 60) / 30 * 0.7f;
			this.transform.localScale = new Vector3 (scaleAimX, 2, 1);
		}
		// compression laser
		if(stgFrameCount >= 170 && stgFrameCount < 180) {
			// Shrinks back to 0 over the last ten frames. Frame 175 gives 5/10*0.7 = 0.35.
			float scaleAimX = (float)(180 - stgFrameCount) / 10 * 0.7f;
			this.transform.localScale = new Vector3 (scaleAimX, 2, 1);
		}
		
		// destroying.
		if(stgFrameCount == 180) {
			GameObject.Destroy(this.transform.gameObject);
		}
	}
	
	
	
	
	// need no operation
	protected void OnTriggerEnter2D(Collider2D collision) {
	}
	
	// when hit player, Player destroyed.
	protected void OnTriggerStay2D(Collider2D collision) {
		// When shooting charging, can't destroy player
		if(stgFrameCount <= 60 + 15) {
			// No kill until frame 76, when the beam is already about half width.
			return;
		}
		
		// Hit Player!!
		if(collision.tag == "Player") {
			SaitamaUtil.DestroyPlayer();
		}
	}
}
