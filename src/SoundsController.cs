/*
 * Plays five sound effects on request, each from its own AudioSource on this GameObject, chosen by
 * position once at startup.
 */
using UnityEngine;

public class SoundsController : MonoBehaviour
{
    public void PlayClick()
    {
        MAIN_MainClick.Play();
    }
    public void PlayDelete()
    {
        GAME_Delete.Play();
    }
    public void PlayWarning()
    {
        MENU_Warning.Play();
    }
    public void PlayCamera()
    {
        GAME_Camera.Play();
    }
    public void PlayGame()
    {
        MENU_MainMenu.Play();
    }
    void Start()
    {
        // Which sound each method plays depends on the order of the AudioSource components on the
        // GameObject; with fewer than five, indexing throws here, and a Play method called before
        // Start meets a null field.
        MAIN_MainClick = GetComponents<AudioSource>()[0];
        MENU_MainMenu = GetComponents<AudioSource>()[1];
        GAME_Delete = GetComponents<AudioSource>()[2];
        MENU_Warning = GetComponents<AudioSource>()[3];
        GAME_Camera = GetComponents<AudioSource>()[4];
    }
    private AudioSource GAME_Camera;
    private AudioSource MAIN_MainClick;
    private AudioSource MENU_MainMenu;
    private AudioSource GAME_Delete;
    private AudioSource MENU_Warning;
}
