// Does Unity's part for the scripts: builds the scenes' objects, sends Start and Update, and passes
// each input line `OBJECT MESSAGE [ARGUMENT]` on as a tap or a trigger.
using UnityEngine;
using UnityEngine.UI;

// Every object goes through Make into one name-keyed dictionary. Send walks that dictionary for
// Start and Update, and each input line finds its receiver and any object argument there. After
// Start and after every line, frames run until no coroutine waits.
var objects = new Dictionary<string, GameObject>();
GameObject Make(string name, string tag = null) => objects[name] = new GameObject(name) { tag = tag };
Sprite[] Sprites(params string[] names) => names.Select(name => new Sprite { name = name }).ToArray();

var menu = Make("MainMenu");
menu.AddComponent<AudioSource>();
var manager = menu.AddComponent<MainMenuManager>();
manager.settingPanel = Make("SettingPanel");
// Set directly so the panel starts hidden without printing anything, since SetActive prints only
// on a change.
manager.settingPanel.activeSelf = false;
manager.sounds = Make("SoundButton").AddComponent<Image>();
manager.musics = Make("MusicButton").AddComponent<Image>();
manager.soundoff = Sprites("sound_on", "sound_off");
manager.musiconoff = Sprites("music_on", "music_off");
var music = Make("Music");
music.AddComponent<AudioSource>();
music.AddComponent<Sound>();
var levels = Make("LevelSelect");
levels.AddComponent<AudioSource>();
// Makes Level0 to Level4, each with a child Lock0 to Lock4, so locks[i] belongs to level i.
levels.AddComponent<level_selected>().locks = Enumerable.Range(0, 5).Select(i =>
{
    var level = Make("Level" + i);
    level.AddComponent<Button>();
    var padlock = Make("Lock" + i);
    padlock.transform.parent = level.transform;
    return padlock;
}).ToArray();
var story = Make("Story");
story.AddComponent<Text>().text = "It was a dark night.";
var typing = story.AddComponent<LetterTyping>();
typing.MyText = story.GetComponent<Text>();
typing.OkBtn = Make("OkButton");
typing.OkBtn.activeSelf = false;
Make("Door").AddComponent<OpenDoor>().door = Make("DoorPanel");
Make("Plate").AddComponent<TriggerOpen>().targetObj = objects["Door"];
Make("Player", "Player").AddComponent<Collider>();
Make("Chair", "chair").AddComponent<Collider>();
Make("Box").AddComponent<Collider>();

void Send(string message) { foreach (var item in objects.Values) item.SendMessage(message); }
void RunFrames() { do Send("Update"); while (MonoBehaviour.Frame(.02f)); }

Send("Start");
RunFrames();
for (string line; (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Two words send no argument. A number such as 1 goes as an int, and any other word goes as
    // the Collider of the object with that name, such as Player.
    object argument = words.Length < 3 ? null
        : int.TryParse(words[2], out var number) ? number : objects[words[2]].GetComponent<Collider>();
    objects[words[0]].SendMessage(words[1], argument);
    RunFrames();
}
// Saved only once, after input ends, which is where the tests find PlayerPrefs.txt.
PlayerPrefs.Save();
