/*
 * On Start, registers the object, publishes it as the static instance and tints the first child's
 * sprite with backGroundColor.
 */
using UnityEngine;

public abstract class BackGroundManager : MonoBehaviourEx
{

    public static BackGroundManager instance;

    public static Color backGroundColor;

    protected void Start()
    {
        SaitamaUtil.RegisterGameObject(gameObject);

        instance = GetComponent<BackGroundManager>();

        transform.GetChild(0).GetComponent<SpriteRenderer>().color = backGroundColor;
    }
}
