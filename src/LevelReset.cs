/*
 * Reloads the first currently loaded scene when this UI object is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LevelReset : MonoBehaviour, IPointerClickHandler
{
	#region IPointerClickHandler implementation
	public void OnPointerClick (PointerEventData data)
	{
		// GetSceneAt indexes the loaded scenes, not the build settings list.
		SceneManager.LoadScene(SceneManager.GetSceneAt(0).name);

	}
	#endregion

	// Update is called once per frame
	void Update () {
	
	}
}
