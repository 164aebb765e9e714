/*
 * Drives the game from typed lines and prints what is active on screen. Start resets the Engine,
 * sets the PlayerPrefs file, registers the scenes and loads scene 0. After that, each line goes to
 * Execute, which dispatches on the first word and the word count. Clicks and shots run as the
 * action of an Engine.Frame call, while escape and tap pass input to the Engine and then run a
 * bare frame. Shoot and Show locate objects through Zombies, CurrentWeapon and Find, which search
 * Engine.Objects.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The player's side: clicks, keys, taps and shots as typed commands, and what the screen shows.</summary>
public static class Host
{
    /// <summary>Reads PlayerPrefs from the file, where one is named, and loads the first scene.</summary>
    public static void Start(string prefsFile)
    {
        Engine.Reset();
        // prefsFile is null when Program was not given a --prefs pair.
        PlayerPrefs.UseFile(prefsFile);
        // Register gives index 0 to the menu, which LoadScene(0) then builds.
        Scenes.Register();
        Engine.LoadScene(0);
    }

    /// <summary>
    /// A known word with the wrong word count or an unparsable number prints unknown command. For
    /// shoot, &amp;&amp; binds tighter than ||, so two words, or three ending in head, are
    /// accepted. wait parses with the invariant culture, so 0.5 works in any locale.
    /// </summary>
    public static void Execute(string line)
    {
        // Runs of spaces make no empty words; a blank line has no words and is ignored.
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length == 0 ? "" : words[0];
        if (command == "")
            return;
        if (command == "click" && words.Length == 2)
            Engine.Frame(() => Click(words[1]));
        else if (command == "key" && words.Length == 2 && words[1] == "escape")
        {
            Engine.Press(KeyCode.Escape);
            Engine.Frame();
        }
        else if (command == "tap" && words.Length == 1)
        {
            // Screen centre: an 801 by 600 screen gives (400.5, 300, 0).
            Engine.Tap(new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
            Engine.Frame();
        }
        else if (command == "shoot" && (words.Length == 2 || words.Length == 3 && words[2] == "head") && int.TryParse(words[1], out int n))
            Engine.Frame(() => Shoot(n, words.Length == 3));
        else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            Engine.Run(seconds);
        else if (command == "show" && words.Length == 1)
            Show();
        else if (command == "prefs" && words.Length == 1)
            Console.WriteLine(string.Join(Environment.NewLine, PlayerPrefs.Entries()));
        else
            Console.WriteLine("unknown command: " + line.Trim());
    }

    /// <summary>A press on the active button of that name; a disabled or non-interactable one does nothing.</summary>
    static void Click(string name)
    {
        // Handler names repeat across dialogs, such as Menu_Btn_Clicked, so only an object active
        // in the hierarchy counts; objects of that name without a Button are passed over.
        Button button = Engine.Objects.Where(o => o.name == name && o.activeInHierarchy)
            .Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null);
        if (button == null)
            Console.WriteLine("no active button: " + name);
        else if (button.enabled && button.interactable)
        {
            try
            {
                // Btn's listeners call handlers through reflection, which wraps a handler's
                // exception in TargetInvocationException; printing the inner one keeps the command
                // loop going.
                button.onClick.Invoke();
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
        }
    }

    /// <summary>The current weapon fires once at the n-th active zombie still standing, at its body or its head.</summary>
    static void Shoot(int n, bool head)
    {
        ZombiCtrlScript[] zombies = Zombies();
        PlayerWeapons weapons = Find<PlayerWeapons>();
        // n counts from 1, so shoot 1 hits zombies[0]; 0 or a number beyond the standing count
        // only prints a message.
        if (weapons == null || n < 1 || n > zombies.Length)
        {
            Console.WriteLine("no zombie " + n);
            return;
        }
        ZombiCtrlScript zombie = zombies[n - 1];
        // A head shot aims at the Head child carrying shoot_head, so ApplyDamage reaches that
        // object rather than the body; an empty magazine makes Fire return without effect.
        CurrentWeapon(weapons).Fire(head ? zombie.gameObject.GetComponentInChildren<shoot_head>().gameObject : zombie.gameObject);
    }

    public static ZombiCtrlScript[] Zombies()
    {
        // Dead zombies drop out, so numbers shift: after zombie 1 dies, the former zombie 2
        // becomes 1. Zombies in inactive groups or spots are not counted.
        return Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<ZombiCtrlScript>()).Where(z => z != null && z.life > 0).ToArray();
    }

    public static WeaponBehavior CurrentWeapon(PlayerWeapons weapons)
    {
        // childNum indexes weaponOrder directly; Scenes leaves slots 0 and 1 empty and starts at
        // 2, the M1911.
        return weapons.weaponOrder[weapons.childNum].GetComponent<WeaponBehavior>();
    }

    public static T Find<T>()
    {
        // Inactive objects are searched too; without a match the result is default(T).
        return Engine.Objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    /// <summary>The scene, its open panels, dialogs and pop-ups, buttons, texts and sliders, then the player.</summary>
    static void Show()
    {
        GameObject[] shown = Engine.Objects.Where(o => o.activeInHierarchy).ToArray();
        Console.WriteLine("scene: " + Engine.SceneName);
        Console.WriteLine("screens: " + string.Join(", ", shown.Where(o => new[] { "Panel", "Dialog", "Canvas", "Popup" }.Any(o.name.EndsWith)).Select(o => o.name)));
        Console.WriteLine("buttons: " + string.Join(", ", shown.Where(o => o.GetComponent<Button>() != null)
            .Select(o => o.GetComponent<Button>().enabled && o.GetComponent<Button>().interactable ? o.name : o.name + " (off)")));
        foreach (GameObject o in shown)
        {
            if (o.GetComponent<Text>() != null)
                Console.WriteLine("text " + o.name + ": " + o.GetComponent<Text>().text);
            if (o.GetComponent<Slider>() != null)
                Console.WriteLine("slider " + o.name + ": " + o.GetComponent<Slider>().value.ToString("0.00", CultureInfo.InvariantCulture));
        }
        FPSPlayer player = Find<FPSPlayer>();
        // The menu scene has no FPSPlayer, so output stops after the sliders.
        if (player == null)
            return;
        WeaponBehavior weapon = CurrentWeapon(player.GetComponent<PlayerWeapons>());
        // Rounds in the magazine, then the reserve: the M1911 starts at 10/150.
        Console.WriteLine("player: position " + player.transform.position + ", hit points " + player.hitPoints
            + ", weapon " + weapon.name + " " + weapon.bulletsLeft + "/" + weapon.ammo);
        Console.WriteLine("kills " + ZombiCtrlScript.noOfDeath + ", cash " + ZombiCtrlScript.noOfCash + ", zombies standing " + Zombies().Length);
    }
}
