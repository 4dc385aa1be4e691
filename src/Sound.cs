/*
 * Each frame copies the shared static vol into this object's AudioSource.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{
    public static float vol = .7f;

    void Update()
    {
        GetComponent<AudioSource>().volume = vol;
    }
}
