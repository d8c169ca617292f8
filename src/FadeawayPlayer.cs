/*
 * Moves a sprite in a straight line at velocity per rendered frame toward angle degrees, where 270
 * is straight down. Its scale and alpha pulse on a 60-frame sine cycle, and it destroys itself
 * after 3 seconds.
 */
using UnityEngine;
using System.Security.Permissions;

public class FadeawayPlayer : MonoBehaviour
{
    private const float SCALE_BASE = 0.35f;
    private const float COLOR_SCALE = 0.125f;
    /// <summary>
    /// Fixed RGB tint and base alpha, given as fractions from 0 to 1.
    /// </summary>
    private const float backColorR = 0.8828125f;
    private const float backColorG = 0.75f;
    private const float backColorB = 0.203125f;
    private const float backColorA = 0.765625f;

    private float velocity = 0.02f;
    private float angle = 270;

    /// <summary>
    /// Sets speed and direction; the change applies from the next Update onward.
    /// </summary>
    public void setParam(float _velocity, float _angle){
        this.velocity = _velocity;
        this.angle = _angle;
    }

    // Use this for initialization
    void Start()
    {
        Destroy(this.gameObject, 3f);
    }

    // Update is called once per frame
    void Update()
    {
        //移動
        this.transform.position = new Vector3(this.transform.position.x + this.velocity * Mathf.Cos(this.angle * Mathf.PI / 180f), 
                                              this.transform.position.y + this.velocity * Mathf.Sin(this.angle * Mathf.PI / 180f),0);

        // sin(frameCount * π / 30) repeats every 60 frames, so the scale swings between 0.33 and
        // 0.37. Because it uses the global Time.frameCount, all instances pulse in step.
        this.transform.localScale = new Vector3(SCALE_BASE + Mathf.Sin(Time.frameCount * Mathf.PI / 30) * 0.02f,
                                                SCALE_BASE + Mathf.Sin(Time.frameCount * Mathf.PI / 30) * 0.02f, 0);

        // Alpha swings between 0.765625 - 0.125 = 0.640625 and 0.890625, opposite in phase to the
        // scale.
        this.GetComponent<SpriteRenderer>().color = new Color(backColorR, backColorG, backColorB , backColorA - Mathf.Sin(Time.frameCount * Mathf.PI / 30) * COLOR_SCALE);
    }
}
