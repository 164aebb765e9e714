/*
 * Drives the Menu scene from a fresh launch and covers the first-start defaults, the level list,
 * the menu panels and the sound and music switches. It also covers the mission map with its
 * dialogs and locked missions, the loading of Gameplay and the menu ambience. Tests act through
 * Host commands or a direct button press. They read back PlayerPrefs, shown objects, sprite names,
 * audio state and the printed sound and ad lines. Some call Host.Start again inside a test and
 * then write PlayerPrefs before any frame runs, so the menu reads those values.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The main menu, its level list and the mission map.</summary>
public class MenuTests : GameTest
{
    /// <summary>
    /// Finds a level button in the main menu's level list by its number, starting from Level0.
    /// </summary>
    static Button Level(int mission)
    {
        return Obj("Level" + mission).GetComponent<Button>();
    }

    [Fact]
    public void FirstStartWritesTheDefaultsAndOpensTheUnlockedLevels()
    {
        // One short wait lets the menu run its first frames. With nothing saved, those frames
        // write the default settings, life, M1911 ammo and cash.
        Do("wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("SOUND"));
        Assert.Equal(1, PlayerPrefs.GetInt("MUSIC"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelsUnlocked"));
        Assert.Equal(1, PlayerPrefs.GetInt("unlockPoint"));
        Assert.Equal(200, PlayerPrefs.GetFloat("player_life_1"));
        Assert.Equal(150, PlayerPrefs.GetInt("m1911_1_ammo"));
        Assert.True(PlayerPrefs.HasKey("player_cash_1"));
        Assert.Equal(1, PlayerPrefs.GetInt("FirstTimeSetGunValue"));
        // With one level unlocked, only Level0 can be pressed and only it animates.
        Assert.True(Level(0).interactable && Level(0).GetComponent<Animator>().enabled);
        Assert.False(Level(1).interactable || Level(1).GetComponent<Animator>().enabled);

        // LevelsUnlocked is set after the relaunch but before any frame runs, so the buttons are
        // set up with 3. Levels 0 to 2 open, and of these only Level2 animates.
        Host.Start(null);
        PlayerPrefs.SetInt("LevelsUnlocked", 3);
        Do("wait 0.1");
        Assert.True(Level(0).interactable && Level(1).interactable && Level(2).interactable);
        Assert.False(Level(3).interactable);
        Assert.False(Level(1).GetComponent<Animator>().enabled);
        Assert.True(Level(2).GetComponent<Animator>().enabled);
    }

    [Fact]
    public void MenuPanelsOpenAndClose()
    {
        // Each menu button opens its panel and its back or exit button closes it. Play also hides
        // EnvironmentAndZombies while the level list is open.
        Do("click Btn_Play_Pressed");
        Assert.True(Shown("LevelsPanel"));
        Assert.False(Shown("EnvironmentAndZombies"));
        Do("click Btn_Play_Back_Pressed");
        Assert.False(Shown("LevelsPanel"));
        Assert.True(Shown("EnvironmentAndZombies"));

        Do("click Btn_Settings_Pressed");
        Assert.True(Shown("SettingsPanel"));
        Do("click Btn_Settings_Exit_Pressed", "click Btn_Help_Pressed");
        Assert.False(Shown("SettingsPanel"));
        Assert.True(Shown("HelpPanel"));
        Do("click Btn_Help_Exit_Pressed");
        Assert.False(Shown("HelpPanel"));

        // Opening the quit panel asks for an interstitial ad. No closes the panel without
        // quitting, and Yes requests quit.
        Do("click Btn_Quit_Pressed");
        Assert.True(Shown("QuitPanel"));
        Assert.Contains("ads: interstitial asked for", Output);
        Do("click Btn_Quit_No_Pressed");
        Assert.False(Shown("QuitPanel"));
        Assert.False(Engine.QuitRequested);
        Do("click Btn_Quit_Pressed", "click Btn_Quit_Yes_Pressed");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void SoundAndMusicButtonsSwapAndSave()
    {
        // Press runs onClick without a frame. So the sound buttons swap, AudioListener.volume
        // changes and SOUND is saved within the click itself.
        AudioSource music = Obj("BackgroundMusic").GetComponent<AudioSource>();
        Do("click Btn_Settings_Pressed");
        Press("Btn_SoundOff_Pressed");
        Assert.True(Shown("Btn_SoundOn_Pressed"));
        Assert.False(Shown("Btn_SoundOff_Pressed"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("SOUND"));
        Press("Btn_SoundOn_Pressed");
        Assert.True(Shown("Btn_SoundOff_Pressed"));
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("SOUND"));

        // The music buttons stop and restart BackgroundMusic and save MUSIC as 0 or 1.
        Do("click Btn_MusicOff_Pressed");
        Assert.True(Shown("Btn_MusicOn_Pressed"));
        Assert.False(music.isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("MUSIC"));
        Do("click Btn_MusicOn_Pressed");
        Assert.True(music.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("MUSIC"));
    }

    [Fact]
    public void ALevelButtonLoadsGameplayOnItsPointAfterTheAd()
    {
        // A level button asks for an ad and sets SelectedLevel at once. Gameplay loads only
        // between 1.9 and 2.1 s later, with the player exactly on that level's point.
        PlayerPrefs.SetInt("LevelsUnlocked", 2);
        Do("click Btn_Play_Pressed", "click Level1", "wait 1.9");
        Assert.Equal(1, GUIController.SelectedLevel);
        Assert.Contains("ads: interstitial asked for", Output);
        Assert.Equal("Menu", Engine.SceneName);
        Do("wait 0.2");
        Assert.Equal("Gameplay", Engine.SceneName);
        Assert.Equal(0f, DistanceTo(1));
    }

    [Fact]
    public void MissionMapSwitchesCanvasesAndToggleDialogs()
    {
        // While the settings dialog is open, the Play button is disabled. Closing the dialog with
        // the same button enables Play again within 0.6 s. The help dialog disables its own button
        // in the same way.
        Do("click setting_Btn_Clicked");
        Assert.True(Shown("SettingDialog"));
        Assert.False(Obj("Play_Btn_Clicked").GetComponent<Button>().enabled);
        Do("click setting_Btn_Clicked", "wait 0.6");
        Assert.False(Shown("SettingDialog"));
        Assert.True(Obj("Play_Btn_Clicked").GetComponent<Button>().enabled);
        Do("click help_Btn_Clicked");
        Assert.True(Shown("HelpDialog"));
        Assert.False(Obj("help_Btn_Clicked").GetComponent<Button>().enabled);
        Do("click help_Exit_Btn_Clicked", "wait 0.6");
        Assert.False(Shown("HelpDialog"));
        Assert.True(Obj("help_Btn_Clicked").GetComponent<Button>().enabled);

        // Play fades out for about 1.6 s before the mission map replaces the menu canvas. By 0.4 s
        // later, the stamp sound has played once and zoozooo at least three times.
        Do("click Play_Btn_Clicked");
        Assert.True(Shown("FadeOut(Clone)"));
        Do("wait 1.6");
        Assert.True(Shown("MissionCanvas"));
        Assert.False(Shown("MenuCanvas"));
        Do("wait 0.4");
        Assert.True(Heard("stamp") == 1 && Heard("zoozooo") >= 3);
        // Back and the escape key both return from the map to the menu after the same 1.6 s.
        Do("click Back_Btn_Clicked", "wait 1.6");
        Assert.True(Shown("MenuCanvas"));
        Assert.False(Shown("MissionCanvas"));
        Do("click Play_Btn_Clicked", "wait 1.6", "key escape", "wait 1.6");
        Assert.True(Shown("MenuCanvas"));
    }

    [Fact]
    public void AnUnlockedMissionLoadsWithItsPresetAndALockedOneDoesNot()
    {
        // With unlockPoint at 2, mission 2 shows the unlock sprite and mission 3 the locked one,
        // and mission 1's button animates.
        PlayerPrefs.SetInt("unlockPoint", 2);
        PlayerPrefs.SetFloat("player_cash_2", 300);
        Do("click Play_Btn_Clicked", "wait 1.6");
        Assert.Equal("unlock", Obj("mission_2_Btn_Clicked").GetComponent<Image>().sprite.name);
        Assert.Equal("locked", Obj("mission_3_Btn_Clicked").GetComponent<Image>().sprite.name);
        Assert.True(Obj("mission_1_Btn_Clicked").GetComponent<Animator>().enabled);

        // A locked mission only plays the locked sound; no loading starts.
        Do("click mission_3_Btn_Clicked");
        Assert.Equal(1, Heard("mission locked"));
        Assert.False(Shown("LoadingImage"));

        // An unlocked mission hides the map and shows the loading image. It sets its preset kill
        // count, the cash from player_cash_2 and the wave index before Gameplay loads.
        Do("click mission_2_Btn_Clicked");
        Assert.Equal(1, Heard("mission start"));
        Assert.True(Shown("LoadingImage"));
        Assert.False(Shown("MissionCanvas"));
        Assert.Equal(9, ZombiCtrlScript.noOfDeath);
        Assert.Equal(300, ZombiCtrlScript.noOfCash);
        Assert.Equal(1, moveTONextPoint.index);
        // Within 0.03 s the map has grown, the loading bar is part-filled and the text starts with
        // "Loading.". Gameplay loads by 0.08 s, and 0.1 s later the player is on Point2 with
        // mission 2's zombies out and mission 0's not.
        Do("wait 0.03");
        Assert.True(Obj("Map").transform.localScale.x > 1);
        Assert.InRange(Obj("LoadingBar").GetComponent<Slider>().value, 0.3f, 0.9f);
        Assert.StartsWith("Loading.", Text("LoadingText"));
        Do("wait 0.05");
        Assert.Equal("Gameplay", Engine.SceneName);
        Do("wait 0.1");
        Assert.Equal(0, DistanceTo(2), 3);
        Assert.True(Spot(2, 0).activeInHierarchy);
        Assert.False(Spot(0, 0).activeInHierarchy);

        // Mission 6 adds the sniper, not the shotgun; mission 9 starts on its own wave point.
        Host.Start(null);
        PlayerPrefs.SetInt("unlockPoint", 10);
        Do("click Play_Btn_Clicked", "wait 1.6", "click mission_6_Btn_Clicked", "wait 0.2");
        Assert.True(Gun("Sniper").haveWeapon && Shown("Sniper"));
        Assert.False(Gun("Shotgun").haveWeapon);
        // Escape and then home return to the menu, from which the map is opened again to pick
        // mission 9.
        Do("key escape", "click home_Btn_Clicked", "wait 0.1", "click Play_Btn_Clicked", "wait 1.6", "click mission_9_Btn_Clicked");
        Assert.Equal(11, moveTONextPoint.index);
        Assert.Equal(104, ZombiCtrlScript.noOfDeath);
    }

    [Fact]
    public void MissionMapSoundButtonsToggleSaveAndSwapSprites()
    {
        // Host.Start relaunches so that the sound PlayerPrefs written next are read at start.
        // SOUND, MUSIC and SoundOnOff all off give volume 0, no BackgroundMusic and the SoundOn
        // button showing.
        Host.Start(null);
        PlayerPrefs.SetInt("SOUND", 0);
        PlayerPrefs.SetInt("MUSIC", 0);
        PlayerPrefs.SetString("SoundOnOff", "OFF");
        Do("wait 0.1");
        Assert.True(Obj("Btn_SoundOn_Pressed").activeSelf);
        Assert.False(Obj("Btn_SoundOff_Pressed").activeSelf);
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(Obj("BackgroundMusic").GetComponent<AudioSource>().isPlaying);

        // The map's sound button sets soundEffects and SoundEffects to 0, keeps SoundOnOff at OFF,
        // shows the "sound off" sprite and mutes Prisoner. A second click turns sound effects back
        // on and saves SoundOnOff as ON.
        Do("click setting_Btn_Clicked", "click sound_Btn_Clicked", "wait 0.05");
        Assert.Equal(0, MyAudioSettings.soundEffects);
        Assert.Equal(0, PlayerPrefs.GetInt("SoundEffects"));
        Assert.Equal("OFF", PlayerPrefs.GetString("SoundOnOff"));
        Assert.Equal("sound off", Obj("sound_Btn_Clicked").GetComponent<Image>().sprite.name);
        Assert.True(Obj("Prisoner").GetComponent<AudioSource>().mute);
        Do("click sound_Btn_Clicked", "wait 0.05");
        Assert.Equal(1, MyAudioSettings.soundEffects);
        Assert.Equal("ON", PlayerPrefs.GetString("SoundOnOff"));
        Assert.Equal("sound on", Obj("sound_Btn_Clicked").GetComponent<Image>().sprite.name);

        // The music button does the same for background music: it saves BackgroundSound and stops
        // or starts BackgroundMusic.
        Do("click music_Btn_Clicked", "wait 0.05");
        Assert.Equal(0, MyAudioSettings.background);
        Assert.Equal(0, PlayerPrefs.GetInt("BackgroundSound"));
        Assert.False(Obj("BackgroundMusic").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("sound off", Obj("music_Btn_Clicked").GetComponent<Image>().sprite.name);
        Do("click music_Btn_Clicked", "wait 0.05");
        Assert.Equal(1, MyAudioSettings.background);
        Assert.True(Obj("BackgroundMusic").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void MenuAmbienceFollowsTheSettingsAndTheCanvases()
    {
        // With SoundOnOff ON, the car hit plays once in the first 1.1 s and the fire is heard.
        // Once it is OFF, within 4.3 s Prisoner is muted, the volume is 0 and the car hit is not
        // heard again.
        PlayerPrefs.SetString("SoundOnOff", "ON");
        Do("wait 1.1");
        Assert.Equal(1, Heard("car hit"));
        Assert.True(Heard("burning fire") >= 1);
        Assert.False(Obj("Prisoner").GetComponent<AudioSource>().mute);
        PlayerPrefs.SetString("SoundOnOff", "OFF");
        Do("wait 4.3");
        Assert.Equal(1, Heard("car hit"));
        Assert.True(Obj("Prisoner").GetComponent<AudioSource>().mute);
        Assert.Equal(0f, AudioListener.volume);

        Assert.True(Shown("MenuParticles"));
        Assert.False(Shown("MissionParticles"));
        // The fade's alpha climbs evenly over about 1.5 s: near 0.5 at 0.75 s and 1 by 1.52 s.
        // After that the mission particles replace the menu ones.
        Do("click Play_Btn_Clicked", "wait 0.75");
        Assert.InRange(Obj("FadeOut(Clone)").GetComponent<anim_fade>().currentColor.a, 0.45f, 0.55f);
        Do("wait 0.77");
        Assert.Equal(1f, Obj("FadeOut(Clone)").GetComponent<anim_fade>().currentColor.a);
        Do("wait 0.1");
        Assert.False(Shown("MenuParticles"));
        Assert.True(Shown("MissionParticles"));
    }

    [Fact]
    public void CallLoadsTheGameplaySceneAsSoonAsItStarts()
    {
        // A call component needs no click: added to a new object, it loads Gameplay within 0.02 s.
        new GameObject("Loader").AddComponent<call>();
        Do("wait 0.02");
        Assert.Equal("Gameplay", Engine.SceneName);
    }
}
