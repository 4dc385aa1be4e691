using UnityEngine;

public class TriggerOpen : MonoBehaviour
{
    public GameObject targetObj;
    int pressing;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    bool Presses(Collider other) => other.tag=="Player"||other.tag=="chair";

    private void OnTriggerEnter(Collider other)
    {
        // Only objects tagged Player or chair press the plate, and targetObj must carry OpenDoor.
        if(Presses(other))
        {
            Debug.Log("btn pressed");
            pressing++;
            targetObj.GetComponent<OpenDoor>().open = true;
            
        }
         
    }
    /// <summary>
    /// Only the last Player or chair object leaving clears open.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if(Presses(other)&&--pressing==0)
        {
            Debug.Log("btn un pressed");
            targetObj.GetComponent<OpenDoor>().open = false;
        }
    }
}
