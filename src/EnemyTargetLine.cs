using UnityEngine;

/// <summary>
/// ロックカーソルのエフェクト
/// </summary>
public class EnemyTargetLine : MonoBehaviour
{
	/// <summary>
	/// アニメーションのカウンタ
	/// </summary>
	private int animationCounter;

	/// <summary>
	/// 初期スケール
	/// </summary>
	private Vector3 initialScale;

	// Use this for initialization
	void Start ()
	{
		// This captures the prefab scale before shrinking; later frames scale from it.
		initialScale = this.transform.localScale;
		Destroy (this.gameObject, 2.0f);

	}
	
	// Update is called once per frame
	void Update ()
	{
		animationCounter++;

		// The lock sound plays once, on the first rendered frame.
		if(animationCounter == 1) GameManagerSe.soundLock();

		//初めのうちはカーソルを小さく
		if (animationCounter <= 30) {
			// Shrinks from 1.145x at frame 1 to 1.0x at frame 30, then stays put.
			this.transform.localScale = initialScale * (1.15f - 0.005f * animationCounter);
		}

		if (animationCounter > 100) {
			// Fades from alpha 0.95 at frame 101 to 0 at frame 120. Values after 120 go negative,
			// and the object is also destroyed at 2 s.
			this.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.05f * (120 - animationCounter));
		}
		
	}
}
