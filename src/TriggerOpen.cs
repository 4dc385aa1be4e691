using UnityEngine;

public class TriggerOpen : MonoBehaviour
{
    public GameObject targetObj;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        // Only objects tagged Player or chair press the plate, and targetObj must carry OpenDoor.
        if(other.tag=="Player"||other.tag=="chair")
        {
            Debug.Log("btn pressed");
            targetObj.GetComponent<OpenDoor>().open = true;
            
        }
         
    }
    /// <summary>
    /// Any collider leaving clears open, with no tag check.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        Debug.Log("btn un pressed");
        targetObj.GetComponent<OpenDoor>().open = false;
    }
}
