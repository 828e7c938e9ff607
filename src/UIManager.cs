using UnityEngine;

/// <summary>
/// The gameplay UI: the held-key drop button, the level-failed and level-complete screens, the
/// hint panel, and the hand button that raycasthit acts on.
/// </summary>
public class UIManager : MonoBehaviour
{
    public static UIManager instance;
    public GameObject HandDrop;
    public GameObject levelfailedpanel;
    public GameObject levelcompletepanel;
    public GameObject hint3panel;

    void Awake()
    {
        instance = this;
    }

    public void LevelFailed()
    {
        levelfailedpanel.SetActive(true);
    }

    public void LevelComplete()
    {
        levelcompletepanel.SetActive(true);
    }

    public void hint3()
    {
        hint3panel.SetActive(true);
    }

    // Hand button: the interact press, acted on by raycasthit in its next Update.
    public void handbtn()
    {
        raycasthit.handcheck = true;
    }
}
