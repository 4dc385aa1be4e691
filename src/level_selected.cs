/*
 * Level select screen. It unlocks buttons up to the saved unlock count, and for an unlocked level
 * it stores the choice statically and in PlayerPrefs, then loads the loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class level_selected : MonoBehaviour
{   public static   int level;
    public static int unlocklevels;

	public GameObject[] locks;
	
	void Start()
	{
		unlocklevels = PlayerPrefs.GetInt("unlock", 0);
		Cursor.visible = true;
	
		Debug.Log(PlayerPrefs.GetInt("unlock", 0));

		// The bound is inclusive: a saved value of 0 still unlocks the first level, and 2 unlocks
		// levels 0 through 2.
		for (int u = 0; u <= unlocklevels; u++)
		{
            locks[u].SetActive(false);
			 locks[u].transform.parent.GetComponent<Button>().interactable = true;

		}
	}
	
	void Update()
	{
	
	
	}

    public void Selectedlevel(int lvl)
    {
        if (MainMenuManager.sound)
        {
			gameObject.GetComponent<AudioSource>().Play();
        }
      
		// A level counts as unlocked when its lock object is hidden.
		if (locks[lvl].activeSelf==false)
	{
		level = lvl;
		 
			PlayerPrefs.SetInt("selectedlevel", lvl);
		 
		 
		SceneManager.LoadScene("loading");
	}
		else
		{
			print("Locked");

		}
		
		
	}

	

	public void OnClickback()
	{

        if (MainMenuManager.sound)
        {
			gameObject.GetComponent<AudioSource>().Play();
        }
       
		
			SceneManager.LoadScene("MainMenu");
		
		UtilityAds.ShowAds();

	}
}
