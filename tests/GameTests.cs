/*
 * Drives the game through Program.Command as a player would, then checks the scene's objects,
 * PlayerPrefs and the engine's static state. The constructor clears saved settings and the global
 * volume and reloads the splash, so each test starts the same way. Tests that need another scene
 * write the PlayerPrefs it reads, then call Engine.Load with its index.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one static state: the tests run one at a time, each from the splash with no saved settings.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	public GameTests ()
	{
		PlayerPrefs.DeleteAll();
		AudioListener.volume = 1;
		Program.Start();
	}

	static void Run (params string[] lines)
	{
		foreach (string line in lines)
			Program.Command(line);
	}

	// An object of the scene by name, shown or hidden.
	static GameObject Find (string name)
	{
		// Unlike GameObject.Find, this also returns inactive objects, and First throws when the
		// name is missing.
		return Engine.objects.First(o => o.name == name);
	}

	static int Enemies ()
	{
		return GameObject.FindGameObjectsWithTag("Enemy").Length;
	}

	static void Shoot (int count)
	{
		// Destroy takes effect at the end of each command's frame, and this loop walks an array
		// taken beforehand, so removals don't disturb it.
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy").Take(count))
			Run("destroy " + enemy.name);
	}

	[Fact]
	public void SplashFillsTheProgressBarThenLoadsTheMainMenu ()
	{
		// Run advances whole frames, so at 3 s the splash is judged by a fill range, and by 7 s
		// the menu, scene 1, has loaded.
		Run("wait 3");
		Assert.InRange(Find("ProgressBar").GetComponent<UISprite>().fillAmount, 0.4f, 0.5f);
		Assert.Equal(0, Application.loadedLevel);
		Run("wait 4");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuStartsWithTheSavedSoundAndEscapeOpensTheExitDialog ()
	{
		PlayerPrefs.SetString("SoundValue", "False");
		PlayerPrefs.SetString("MusicValue", "False");
		Engine.Load(1);
		Assert.True(Find("btnSoundOFF").activeSelf);
		Assert.False(Find("btnSoundOn").activeSelf);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, Find("MenuHandler").GetComponent<AudioSource>().volume);
		Run("key Escape");
		Assert.True(Find("ExitDialogPanel").activeSelf);
		Assert.False(Find("MainMenuPanel").activeSelf);
	}

	[Fact]
	public void SoundAndMusicButtonsSwitchTheirPairVolumeAndSavedValue ()
	{
		Engine.Load(1);
		AudioSource click = Find("ButtonSound").GetComponent<AudioSource>();
		AudioSource music = Find("MenuHandler").GetComponent<AudioSource>();
		void Click (string button, string other, string key, string value, Func<float> volume)
		{
			// The one-second wait lets the previous click's sound end (clipLength is 0.3 s), so
			// isPlaying shows that this click played it.
			Run("wait 1", "click " + button);
			Assert.True(click.isPlaying);
			Assert.False(Find(button).activeSelf);
			Assert.True(Find(other).activeSelf);
			Assert.Equal(value, PlayerPrefs.GetString(key, null));
			Assert.Equal(value == "True" ? 1 : 0, volume());
		}
		Click("btnSoundOn", "btnSoundOFF", "SoundValue", "False", () => AudioListener.volume);
		Click("btnSoundOFF", "btnSoundOn", "SoundValue", "True", () => AudioListener.volume);
		Click("btnMusicOn", "btnMusicOff", "MusicValue", "False", () => music.volume);
		Click("btnMusicOff", "btnMusicOn", "MusicValue", "True", () => music.volume);
	}

	[Fact]
	public void ExitBackMoreAndPlayButtonsDoTheirPart ()
	{
		Engine.Load(1);
		Run("click btnExit");
		Assert.True(Find("ExitDialogPanel").activeSelf);
		Assert.False(Find("MainMenuPanel").activeSelf);
		Run("click btnNo");
		Assert.False(Find("ExitDialogPanel").activeSelf);
		Assert.True(Find("MainMenuPanel").activeSelf);
		Find("SettingPanel").SetActive(true);
		Find("MainMenuPanel").SetActive(false);
		Run("click btnBack");
		Assert.False(Find("SettingPanel").activeSelf);
		Assert.True(Find("MainMenuPanel").activeSelf);
		// OpenURL only prints, so the link is read back from a captured Console.Out, which is
		// restored before asserting.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Run("click btnMore");
		Console.SetOut(console);
		Assert.Contains("open https://play.google.com/store/apps/developer", output.ToString());
		Run("click btnYes");
		Assert.True(Engine.quit);
		Run("click btnPlay");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MenuCameraDriftsTurnsBackAfter25SecondsTurnsWhenDraggedAndPansWithTheRightButton ()
	{
		Engine.Load(1);
		Transform camera = Find("MainCamera").transform;
		Run("wait 25");
		float turned = camera.position.x;
		Assert.True(turned < -12);
		Run("wait 1");
		Assert.True(camera.position.x > turned);
		Assert.Equal(0, camera.forward.x);
		Run("mousedown 0 400 240", "mousemove 420 240", "wait 0.1", "mouseup 0 420 240");
		Assert.True(camera.forward.x > 0.01f);
		Run("mousedown 1 400 240", "mousemove 400 300", "wait 0.1", "mouseup 1 400 300");
		Assert.True(camera.position.y > 10.5f);
	}

	[Fact]
	public void MenuPeopleWalkForwardAndAreGoneAfter25Seconds ()
	{
		Engine.Load(1);
		GameObject person = Find("Person1");
		Run("wait 1");
		// Person1 walks at 1.5 units a second, so after 1 s its z is near 1.5.
		Assert.InRange(person.transform.position.z, 1.4f, 1.6f);
		Run("wait 24.1");
		Assert.DoesNotContain(person, Engine.objects);
	}

	[Fact]
	public void LevelSelectionOpensTheClearedLevelsAndTheNextAndEscapeGoesBack ()
	{
		PlayerPrefs.SetInt("ClearedLevels", 2);
		Engine.Load(2);
		for (int i = 1; i <= 9; i++)
			Assert.Equal(i > 3, Find("Lock" + i).activeSelf);
		Run("key Escape");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PageArrowsTurnThePagesAndStartFromTheFirstAfterTheMenu ()
	{
		Engine.Load(1);
		Run("click btnPlay");
		Animation panel = Find("LevelsPanel").animation;
		Run("click btnRight");
		Assert.True(panel.IsPlaying("anim_p1"));
		Assert.True(Find("btnLeft").activeSelf);
		Run("click btnRight");
		Assert.True(panel.IsPlaying("anim_p2"));
		Assert.False(Find("btnRight").activeSelf);
		Run("click btnLeft");
		Assert.True(panel.IsPlaying("anim_leftp2"));
		Assert.True(Find("btnRight").activeSelf);
		Run("click btnLeft");
		Assert.True(panel.IsPlaying("anim_leftp1"));
		Assert.False(Find("btnLeft").activeSelf);
		// Going back to the menu and entering again makes the first right click play anim_p1
		// again, so the page count restarts.
		Run("click btnRight", "key Escape", "click btnPlay", "click btnRight");
		Assert.True(Find("LevelsPanel").animation.IsPlaying("anim_p1"));
	}

	[Fact]
	public void LevelButtonsLoadTheGameOnlyForAnOpenLevel ()
	{
		Engine.Load(2);
		GameObject loading = Find("Loading");
		Run("click 2");
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(loading.activeSelf);
		Run("click 1");
		Assert.True(loading.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel", 0));
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(Find("Level1").activeSelf);
	}

	[Fact]
	public void EachLevelPlacesThePlayerAndSendsItsWaves ()
	{
		// level, first enemies, the wave once fewer than two are left, the later wave 5 s after it
		foreach (int[] c in new[] { new[] { 5, 4, 2, 0 }, new[] { 6, 3, 2, 0 }, new[] { 7, 3, 2, 4 }, new[] { 8, 3, 2, 4 }, new[] { 9, 3, 3, 0 } })
		{
			PlayerPrefs.SetInt("SelectedLevel", c[0]);
			Engine.Load(3);
			Assert.Equal(Find("Level" + c[0] + "Start").transform.position, Find("Player").transform.position);
			Assert.Equal(c[1], Enemies());
			// Leaving exactly two enemies checks that the next wave waits until fewer than two are
			// left; the single shot that follows triggers it.
			Shoot(Enemies() - 2);
			Run("wait 2.5");
			Assert.Equal(2, Enemies());
			Shoot(1);
			Run("wait 0.5");
			// For level 7, two left minus one shot gives 1, plus the wave of 2 gives 3; 5 s later,
			// the wave of 4 makes 7.
			Assert.Equal(1 + c[2], Enemies());
			Run("wait 5");
			Assert.Equal(1 + c[2] + c[3], Enemies());
		}
		// Still on level 9: the first two of these rounds leave one enemy and each brings three
		// more, for 4; the third brings none, leaving 1.
		for (int wave = 2; wave <= 4; wave++)
		{
			Shoot(Enemies() - 1);
			Run("wait 0.5");
			Assert.Equal(wave <= 3 ? 4 : 1, Enemies());
		}
	}

	[Fact]
	public void PlayerHealthFallsWithHitsAndFailsTheLevelAtZero ()
	{
		Engine.Load(3);
		// The send command passes 0.25 as a float to DecreasePlayerHealth, taking health from 1 to
		// 0.75, shown as 75%.
		Run("send Player DecreasePlayerHealth 0.25");
		Assert.Equal(0.75f, Find("HealthBar").GetComponent<UISprite>().fillAmount);
		Assert.Equal("75%", Find("HealthLabel").GetComponent<UILabel>().text);
		Assert.True(Find("RedBlood").activeSelf);
		Assert.False(Find("FailedPanel").activeSelf);
		Run("send Player DecreasePlayerHealth 0.75");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Find("FailedPanel").activeSelf);
		Assert.False(Find("HudPanel").activeSelf);
	}

	[Fact]
	public void JumpButtonLiftsThePlayerWhileHeldAndLandsWhereItStood ()
	{
		Engine.Load(3);
		Transform player = Find("Player").transform;
		float ground = player.position.y;
		// press sends OnPress(true) and release sends OnPress(false). One jump lands after 0.8 s
		// (8 / 20 s up, the same down), so staying up at 1 s needs the held button to jump again.
		Run("press btnJump", "wait 0.2");
		Assert.True(player.position.y > ground);
		Run("wait 0.8");
		Assert.True(player.position.y > ground);
		Run("release btnJump", "wait 1");
		// After release, landing snaps y back exactly to the stored ground height, so Equal holds
		// without a tolerance.
		Assert.Equal(ground, player.position.y);
		Run("wait 1");
		Assert.Equal(ground, player.position.y);
	}
}
