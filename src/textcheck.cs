/*
 * Shows hint 3 the first time a Player-tagged collider enters this trigger, and records that under
 * onetimeforhint.
 */
using UnityEngine;

public class textcheck : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	private void OnTriggerEnter(Collider other)
	{
		if(other.transform.tag=="Player")
		{
			if (PlayerPrefs.GetInt("onetimeforhint") == 0)
			{
				UIManager.instance.hint3();
                PlayerPrefs.SetInt("onetimeforhint", 1);
            }
			}
		}
	void Update () {
	
	}
}
