using UnityEngine;

/// <summary>
/// Has no behaviour. It is only a component placeholder.
/// </summary>
public class BackGroundManagerColor : MonoBehaviour
{
	// Use this for initialization
	private void Start()
	{
	}
	
	// Update is called once per frame
	private void Update()
	{
	}
}
