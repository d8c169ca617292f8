/// <summary>
/// A barrier that attaches itself under the player, follows its position each tick and deactivates
/// once PlayerManager.isBarriered is false; a bomb reactivates it.
/// </summary>
public class PlayerManagerBarrier : MonoBehaviourEx
{
	public static PlayerManagerBarrier instance;

	private void Start()
	{
		SaitamaUtil.RegisterGameObject(base.gameObject);
		instance = base.GetComponent<PlayerManagerBarrier>();
		base.transform.parent = PlayerManager.instance.transform;
	}

	public override void StgFixedUpdate()
	{
		base.transform.position = base.transform.parent.position;
		if (!PlayerManager.isBarriered)
		{
			base.gameObject.SetActive(false);
		}
	}
}
