using UnityEngine;

/// <summary>
/// The mission map's sound settings, 1 on and 0 off. They start from the saved settings, on
/// where none is saved.
/// </summary>
public static class MyAudioSettings
{
    public static int soundEffects = PlayerPrefs.HasKey("SoundEffects") ? PlayerPrefs.GetInt("SoundEffects") : 1;
    public static int background = PlayerPrefs.HasKey("BackgroundSound") ? PlayerPrefs.GetInt("BackgroundSound") : 1;

    /// <summary>
    /// Saves the flipped setting and returns it. SoundOnOff ("ON" or "OFF") follows it, for the
    /// menu zombie.
    /// </summary>
    public static int ToggleSaveSoundEffectsSettings()
    {
        int value = soundEffects == 1 ? 0 : 1;
        PlayerPrefs.SetInt("SoundEffects", value);
        PlayerPrefs.SetString("SoundOnOff", value == 1 ? "ON" : "OFF");
        PlayerPrefs.Save();
        return value;
    }

    public static int ToggleSaveBackgroundSoundSettings()
    {
        int value = background == 1 ? 0 : 1;
        PlayerPrefs.SetInt("BackgroundSound", value);
        PlayerPrefs.Save();
        return value;
    }
}
