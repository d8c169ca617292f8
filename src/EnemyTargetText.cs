using UnityEngine;

/// <summary>
/// ロック時のXMLテキストエフェクト
/// </summary>
public class EnemyTargetText : MonoBehaviour
{
	// アニメーションのカウンタ
	private int animationCounter;
	
	// Use this for initialization
	void Start ()
	{
		// Frame-counted fade like EnemyTargetLine. Its timing depends on frame rate, unlike the 2
		// s lifetime.
		Destroy (this.gameObject, 2.0f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		animationCounter++;
		// XMLテキストはだんだん薄く
		if (animationCounter > 100) {
			// Alpha is 0.05 × (120 - frame), which reaches 0 at frame 120.
			this.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.05f * (120 - animationCounter));
		}
	}
}
