/*
 * Main menu buttons. Most play this object's click AudioSource when the static sound flag is on,
 * then load a scene, open a store page or show or hide the settings panel. The static sound and
 * music flags keep their values across scene loads. Each flag is shown by swapping a sprite, and
 * music is copied into Sound.vol every frame.
 */
using UnityEngine;
 
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour
{
    public Sprite[] soundoff;
    public Sprite[] musiconoff;
    
    public GameObject settingPanel;

    public Image sounds;
    public Image musics;

   


	void Start()
	{	
		
		Cursor.visible = true;
		// Index 0 is the "on" sprite and index 1 the "off" sprite, which matches the toggle
		// handlers below.
		sounds.sprite = soundoff[sound ? 0 : 1];
		musics.sprite = musiconoff[music ? 0 : 1];
		
	}

    public void Play()
    {
        
        if (sound)
        {
		gameObject.GetComponent<AudioSource>().Play();
        }
         
		SceneManager.LoadScene("Story");
	}


    public void Rate()
    {
        if (sound)
        {
			gameObject.GetComponent<AudioSource>().Play();
        }
        
        
		 
			 // Records the Rated key and saves it at once, before the app opens the store page.
			 PlayerPrefs.SetInt("Rated", 1);
        PlayerPrefs.Save();
        Application.OpenURL("market://details?id=com.example.hauntedhouse");
    }

     
  

	public void MoreGame()
	{
        if (sound)
        {
			gameObject.GetComponent<AudioSource>().Play();
        }
       
		 Application.OpenURL("market://search?q=pub:Sample+Studio+Inc.");
	}


	public void Setting()
	{
        if (sound)
        {
			gameObject.GetComponent<AudioSource>().Play();
        }
         
		settingPanel.SetActive(true);
	}

	public void OKSetting()
	{
        if (sound)
        {
			gameObject.GetComponent<AudioSource>().Play();
        }
        
		settingPanel.SetActive(false);
	}

    void playClickSound()
    {
    }

    public static bool music = true;
    public static bool sound = true;
    void Update()
    {
        if (music)
        {
            // This runs every frame, so a music toggle takes effect on the next frame: on gives
            // 0.7 and off gives 0.
            Sound.vol = .7f;
        }
        else
        {
            Sound.vol = 0;
        }
        
    }
    public void OnClickSoundsbtn()
    {
      
      if(sound==false)
        {
            sounds.sprite = soundoff[0];
            sound = true;
            sounds.SetNativeSize();
            
        }
        else
        {
            sounds.sprite = soundoff[1];
            sound = false;
            sounds.SetNativeSize();
            
        }
    }
    public void OnClickMusicbtn()
    {

        if (music == false)
        {
            musics.sprite = musiconoff[0];
            music = true;
            musics.SetNativeSize();
        }
        else
        {
            musics.sprite = musiconoff[1];
            music = false;
            musics.SetNativeSize();

        }
    }
}
