/*
 * Drives the built Game.dll end to end. Each case writes input lines to a new process's stdin,
 * then checks what it prints and, in some cases, the PlayerPrefs.txt it leaves behind. Run first
 * writes or deletes that file, so saved state never carries over from an earlier case.
 */
using System.Diagnostics;
using Xunit;

// Each test runs the game as a fresh process in this folder, from its own PlayerPrefs.txt or none.
public class Jobs
{
    static string Run(string input, string prefs = null)
    {
        if (prefs == null) File.Delete("PlayerPrefs.txt"); else File.WriteAllText("PlayerPrefs.txt", prefs);
        var game = Process.Start(new ProcessStartInfo("dotnet", "Game.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
        game.StandardInput.Write(input);
        // Closing stdin makes ReadLine return null, which ends the game's loop so it saves and
        // exits; without this, ReadToEnd would block.
        game.StandardInput.Close();
        // Reading all output before WaitForExit keeps a full output pipe from stalling the child
        // process.
        var output = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        return output;
    }

    [Theory]
    [InlineData("MainMenu Play\n", "MainMenu plays\nLoading scene Story\n")]
    [InlineData("MainMenu MoreGame\n", "MainMenu plays\nOpening market://search?q=pub:Sample+Studio+Inc.\n")]
    [InlineData("MainMenu Setting\nMainMenu OKSetting\n", "MainMenu plays\nSettingPanel shown\nMainMenu plays\nSettingPanel hidden\n")]
    [InlineData("MainMenu OnClickSoundsbtn\nMainMenu Play\nMainMenu OnClickSoundsbtn\nMainMenu Play\n",
        "SoundButton shows sound_off\nLoading scene Story\nSoundButton shows sound_on\nMainMenu plays\nLoading scene Story\n")]
    [InlineData("MainMenu OnClickMusicbtn\nMainMenu OnClickMusicbtn\n",
        "MusicButton shows music_off\nMusic volume 0\nMusicButton shows music_on\nMusic volume 0.7\n")]
    [InlineData("LevelSelect OnClickback\n", "LevelSelect plays\nLoading scene MainMenu\nAd shown\n")]
    [InlineData("Plate OnTriggerEnter Player\nPlate OnTriggerEnter Chair\nPlate OnTriggerExit Player\nPlate OnTriggerEnter Box\nPlate OnTriggerExit Box\nPlate OnTriggerExit Chair\n",
        "btn pressed\nDoorPanel hidden\nbtn pressed\nbtn un pressed\nDoorPanel shown\n")]
    public void TapsAndSteps(string input, string printed) => Assert.EndsWith(printed, Run(input));

    [Fact]
    public void RateSavesAndOpensTheStorePage()
    {
        Assert.EndsWith("MainMenu plays\nOpening market://details?id=com.example.hauntedhouse\n", Run("MainMenu Rate\n"));
        Assert.Contains("Rated=1", File.ReadAllText("PlayerPrefs.txt"));
    }

    [Fact]
    public void SavedUnlockOpensLevels()
    {
        var output = Run("", "unlock=2");
        // With unlock=2 saved, Lock0 to Lock2 are hidden at startup before the story text, and
        // Lock3 is never mentioned.
        Assert.Contains("2\nLock0 hidden\nLock1 hidden\nLock2 hidden\nStory", output);
        Assert.DoesNotContain("Lock3", output);
    }

    [Fact]
    public void OnlyOpenLevelsLoad()
    {
        Assert.EndsWith("LevelSelect plays\nLoading scene loading\nLevelSelect plays\nLocked\n",
            Run("LevelSelect Selectedlevel 1\nLevelSelect Selectedlevel 2\n", "unlock=1"));
        Assert.Contains("selectedlevel=1", File.ReadAllText("PlayerPrefs.txt"));
    }

    [Fact]
    public void StoryIsTypedLetterByLetter()
    {
        var story = "It was a dark night.";
        // Builds one expected line per prefix, from "Story: I" to the whole sentence, so 20 lines
        // for its 20 characters.
        var typed = string.Concat(story.Select((_, i) => $"Story: {story[..(i + 1)]}\n"));
        Assert.Contains($"Story: \nMusic volume 0.7\n{typed}OkButton shown\n", Run(""));
    }
}
