/*
 * A button click plays the menu click clip on the assigned source.
 */
using UnityEngine;

public class SoundEffectsMenu : MonoBehaviour
{
    public AudioSource src;
    public AudioClip menu_click;

    public void Button()
    {

        src.clip = menu_click;
        src.Play();
        
    }
}
