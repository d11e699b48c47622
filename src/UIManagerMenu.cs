using UnityEngine;

/// <summary>
/// The main menu. multiplayer calls it through Instance when a room connects, so the race starts,
/// and when a room attempt ends while in the menu, so the menu shows again.
/// </summary>
public class UIManagerMenu : MonoBehaviour
{
    public static UIManagerMenu Instance;
    public GameObject menu;

    void Awake()
    {
        Instance = this;
    }

    public void multiplayerbaslat()
    {
        // 3 means in a race: multiplayer then sends the rival's leave events to velocitytest.
        PlayerPrefs.SetInt("multiplayeroyunmu", 3);
        menu.SetActive(false);
    }

    public void multiplayerkontrol()
    {
        menu.SetActive(true);
    }
}
