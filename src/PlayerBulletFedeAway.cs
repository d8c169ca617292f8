/*
 * A short fade effect whose colour depends on typeAnimation. As stgFrameCount advances, it fades
 * in over 10 frames, then fades out while growing over 30 more, and deactivates itself after frame
 * 40. ResetAllParam returns it to frame 0, quarter scale and full transparency so it can be
 * reused.
 */
using UnityEngine;

public class PlayerBulletFedeAway : MonoBehaviourEx
{
	public enum TYPE_ANIMATION
	{
		DAMAGE,
		NO_DAMAGE,
	}
	
	public TYPE_ANIMATION typeAnimation;

	private const float colorDamageR = 0.86328125f;
	private const float colorDamageG = 0.6796875f;
	private const float colorDamageB = 0.17578125f;

	private const float colorNodamageR = 1f;
	private const float colorNodamageG = 0.96875f;
	private const float colorNodamageB = 0.875f;


	public void ResetAllParam()
	{
		this.stgFrameCount = 0;
		// Reset always restores DAMAGE, so a NO_DAMAGE effect needs typeAnimation set after this
		// call.
		this.typeAnimation = TYPE_ANIMATION.DAMAGE;
		
		base.transform.localScale = Vector3.one * 0.25f;
		base.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0f);
	}

	public override void StgFixedUpdate()
	{
		switch (this.typeAnimation)
		{
            case TYPE_ANIMATION.DAMAGE:
				if (this.stgFrameCount <= 10)
				{
					// Frames 0–10 ramp alpha from 0 to 1 at the starting quarter scale.
					float alpha = this.stgFrameCount / 10f;
					base.GetComponent<SpriteRenderer>().color = new Color(colorDamageR, colorDamageG, colorDamageB, alpha);
				}
				else if (this.stgFrameCount <= 40)
				{
					// On frames 11–40 alpha falls to 0 and scale grows to 0.5. At frame 25, for
					// example, alpha is 15/30 = 0.5 and scale is 0.5 × 0.25 + 0.25 = 0.375.
					float alpha = (40 - this.stgFrameCount) / 30f;
					float scale = (this.stgFrameCount - 10) / 30f * 0.25f + 0.25f;
					base.GetComponent<SpriteRenderer>().color = new Color(colorDamageR, colorDamageG, colorDamageB, alpha);
					base.transform.localScale = Vector3.one * scale;
				}
				else
				{
					base.gameObject.SetActive(false);
                }
				break;
            case TYPE_ANIMATION.NO_DAMAGE:
				if (this.stgFrameCount <= 10)
				{
					// Same timing as the DAMAGE branch; only the colour constants differ.
					float alpha = this.stgFrameCount / 10f;
					base.GetComponent<SpriteRenderer>().color = new Color(colorNodamageR, colorNodamageG, colorNodamageB, alpha);
				}
				else if (this.stgFrameCount <= 40)
				{
					float alpha = (40 - this.stgFrameCount) / 30f;
					float scale = (this.stgFrameCount - 10) / 30f * 0.25f + 0.25f;
					base.GetComponent<SpriteRenderer>().color = new Color(colorNodamageR, colorNodamageG, colorNodamageB, alpha);
					base.transform.localScale = Vector3.one * scale;
				}
				else
				{
					base.gameObject.SetActive(false);
                }
				break;
        }
	}
}
