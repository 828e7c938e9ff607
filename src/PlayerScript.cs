using UnityEngine;

public class PlayerScript : MonoBehaviour
{

	void Start ()
	{
	
	}

	 
    /// <summary>
    /// Public so it can be called from other objects; its body does nothing.
    /// </summary>
    public void dooropen()
	{

	}
	// Update is called once per frame
	void Update () {
	
	}
}
