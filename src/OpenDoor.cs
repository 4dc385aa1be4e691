/*
 * Each frame hides door while open is true and shows it otherwise.
 */
using UnityEngine;

public class OpenDoor : MonoBehaviour
{
    public bool open;
    public GameObject door;

    void Update()
    {
        door.SetActive(!open);
    }
}
