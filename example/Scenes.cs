/*
 * Builds the menu and gameplay scenes in code and registers them with the Engine under indexes 0
 * and 1. Small helpers each create one thing and return it, so calls nest: Obj makes and parents
 * an object, At places it, and Btn makes a button wired by reflection to a public method named
 * like the button. Label, Clip, Clips, Source and Art fill the remaining fields. Menu and Gameplay
 * then create objects and assign their scripts' public fields to each other, so one object is
 * often shared by several scripts. Gameplay also lays out thirty zombie groups indexed by mission
 * number, filled only for the numbers in Missions.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// The two scenes, built in code as the scene files would be: objects, the scripts on them and
/// their public fields. Art is a blank placeholder with a name. Objects are made in the order
/// their Starts must run.
/// </summary>
public static class Scenes
{
    /// <summary>The mission numbers that have a zombie group and a level button.</summary>
    public static readonly int[] Missions = { 0, 1, 2, 3, 4, 5, 6, 10, 11, 12, 13, 14, 15, 20, 21, 22, 23, 24, 25, 26 };

    public static void Register()
    {
        // Index 0 is the scene Host.Start loads.
        Engine.RegisterScene(0, "Menu", Menu);
        Engine.RegisterScene(1, "Gameplay", Gameplay);
    }

    /// <summary>
    /// An active object under an inactive parent is still not active in the hierarchy: a zombie
    /// spot made active stays out of activeInHierarchy until its group is activated.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent == null ? null : parent.transform;
        o.SetActive(active);
        return o;
    }

    static GameObject At(GameObject o, float x, float y, float z)
    {
        // Returns the same object so a placement can wrap an Obj call.
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    /// <summary>A button named after the handler it calls, wired to it with the arguments it passes.</summary>
    static Button Btn(GameObject parent, object handlers, string handler, params object[] arguments)
    {
        // The object takes the handler's name, which is what Host's click command looks for unless
        // the caller renames it, as the level buttons do.
        Button button = Obj(handler, parent).AddComponent<Button>();
        // The Image lets later code fetch the button's picture, as the mission map icons do.
        button.gameObject.AddComponent<Image>();
        // The method is looked up by name on the handlers object's runtime type each time the
        // button is pressed, and called with the stored arguments, an empty array when none were
        // given; a level button passes its mission number. Exceptions from the handler arrive
        // wrapped in TargetInvocationException.
        button.onClick.AddListener(() => handlers.GetType().GetMethod(handler).Invoke(handlers, arguments));
        return button;
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        Text label = Obj(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static AudioClip Clip(string name) { return new AudioClip { name = name }; }
    /// <summary>
    /// Names count from 1: Clips("zombie attack", 3) gives zombie attack 1 to zombie attack 3.
    /// </summary>
    static AudioClip[] Clips(string name, int count) { return Enumerable.Range(1, count).Select(i => Clip(name + " " + i)).ToArray(); }
    static Sprite Art(string name) { return new Sprite { name = name }; }

    static AudioSource Source(GameObject o, string clip = null)
    {
        AudioSource source = o.AddComponent<AudioSource>();
        // A null clip name leaves the source without a clip.
        source.clip = clip == null ? null : Clip(clip);
        return source;
    }

    /// <summary>A fade-out prefab, from clear to black over its duration.</summary>
    static GameObject FadeOut(string name, float duration)
    {
        anim_fade fade = Obj(name).AddComponent<anim_fade>();
        fade.startColor = new Color(0, 0, 0, 0);
        fade.endColor = new Color(0, 0, 0, 1);
        fade.duration = duration;
        // The scene keeps what Engine.Prefab returns, not the object made above.
        return Engine.Prefab(fade.gameObject);
    }

    /// <summary>A fade-in prefab, from black to clear over its duration.</summary>
    static GameObject FadeIn(string name, float duration)
    {
        anim_fade1 fade = Obj(name).AddComponent<anim_fade1>();
        // Only the duration is set; anim_fade1 is given no colours here.
        fade.duration = duration;
        return Engine.Prefab(fade.gameObject);
    }

    static void Menu()
    {
        GameObject main = Obj("MainMenu");
        // GUIController on the root is the handler target of every main-menu button and holds the
        // panels.
        GUIController gui = main.AddComponent<GUIController>();
        GameObject music = Obj("BackgroundMusic", main);
        // PlaySound on the same object takes this source as its static background music when its
        // Start runs.
        gui.MainMenuBgMusicAS = Source(music, "menu music");
        music.AddComponent<PlaySound>();
        gui.MainMenuBtnClickAS = Source(Obj("ButtonClick", main), "button click");
        GameObject mainPanel = Obj("MainMenuPanel", main);
        // No field keeps these six buttons; they are reached only by name.
        foreach (string handler in new[] { "Btn_Play_Pressed", "Btn_Settings_Pressed", "Btn_Help_Pressed", "Btn_Share_Pressed", "Btn_MoreGames_Pressed", "Btn_Quit_Pressed" })
            Btn(mainPanel, gui, handler);
        // The panels start inactive, so their buttons are neither listed by show nor clickable
        // until a handler activates a panel.
        gui.Settings_Panel = Obj("SettingsPanel", main, false);
        // Each pair is built off then on, so index 0 is the off button and index 1 the on button.
        gui.Btn_Sound = new[] { Btn(gui.Settings_Panel, gui, "Btn_SoundOff_Pressed").gameObject, Btn(gui.Settings_Panel, gui, "Btn_SoundOn_Pressed").gameObject };
        gui.Btn_Music = new[] { Btn(gui.Settings_Panel, gui, "Btn_MusicOff_Pressed").gameObject, Btn(gui.Settings_Panel, gui, "Btn_MusicOn_Pressed").gameObject };
        Btn(gui.Settings_Panel, gui, "Btn_Settings_Exit_Pressed");
        gui.Help_Panel = Obj("HelpPanel", main, false);
        Btn(gui.Help_Panel, gui, "Btn_Help_Exit_Pressed");
        gui.Quit_Panel = Obj("QuitPanel", main, false);
        Btn(gui.Quit_Panel, gui, "Btn_Quit_Yes_Pressed");
        Btn(gui.Quit_Panel, gui, "Btn_Quit_No_Pressed");
        gui.Levels_Panel = Obj("LevelsPanel", main, false);
        Btn(gui.Levels_Panel, gui, "Btn_Play_Back_Pressed");
        gui.Levels = Obj("Levels", gui.Levels_Panel);
        foreach (int mission in Missions)
        {
            // Each level passes its mission number to the shared handler and is then renamed, so
            // the objects are Level0 to Level26, not Btn_Level_Selected_Pressed. They start
            // non-interactable with a disabled Animator, so show lists them as off and click does
            // nothing on them.
            Button level = Btn(gui.Levels, gui, "Btn_Level_Selected_Pressed", mission);
            level.name = "Level" + mission;
            level.interactable = false;
            level.gameObject.AddComponent<Animator>().enabled = false;
        }
        gui.EnvironmentAndZombies = Obj("EnvironmentAndZombies");
        // The menu zombie's liveMenuScript points at its own object.
        GameObject menuZombie = Obj("Prisoner", gui.EnvironmentAndZombies);
        liveMenuScript live = menuZombie.AddComponent<liveMenuScript>();
        live.zombie = menuZombie;
        live.carHitSound = Clip("car hit");
        live.burningFire = Clip("burning fire");
        Source(menuZombie);
        menuZombie.AddComponent<Animator>();

        // The mission map.
        GameObject map = Obj("MissionMap");
        // A second menu layer, the mission map, whose buttons call buttons_control_canvas
        // handlers.
        buttons_control_canvas canvas = map.AddComponent<buttons_control_canvas>();
        Source(map);
        canvas.missionSound = Clip("mission start");
        canvas.unlockMissionSound = Clip("mission locked");
        GameObject menuCanvas = Obj("MenuCanvas", map);
        canvas.playBtn = Btn(menuCanvas, canvas, "Play_Btn_Clicked");
        canvas.settingBtn = Btn(menuCanvas, canvas, "setting_Btn_Clicked");
        canvas.helpBtn = Btn(menuCanvas, canvas, "help_Btn_Clicked");
        canvas.shareBtn = Btn(menuCanvas, canvas, "share_Btn_Clicked");
        canvas.moreBtn = Btn(menuCanvas, canvas, "more_Btn_Clicked");
        canvas.scrollRect = menuCanvas.AddComponent<ScrollRect>();
        canvas.setting_dialog = Obj("SettingDialog", menuCanvas, false);
        canvas.setting_dialog.AddComponent<Animator>();
        // There are two sound_manage_Script instances: this one on the dialog with isAnimator set,
        // and the one below on the menu canvas that holds the sound and music buttons and their
        // sprites, on first then off.
        canvas.setting_dialog.AddComponent<sound_manage_Script>().isAnimator = true;
        Btn(canvas.setting_dialog, canvas, "sound_Exit_Btn_Clicked");
        sound_manage_Script soundButtons = menuCanvas.AddComponent<sound_manage_Script>();
        soundButtons.soundImg = new[] { Art("sound on"), Art("sound off") };
        // These buttons sit inside the setting dialog but call the map's handlers.
        soundButtons.soundBtn = Btn(canvas.setting_dialog, canvas, "sound_Btn_Clicked").gameObject;
        soundButtons.musicBtn = Btn(canvas.setting_dialog, canvas, "music_Btn_Clicked").gameObject;
        canvas.help_dialog = Obj("HelpDialog", menuCanvas, false);
        canvas.help_dialog.AddComponent<Animator>();
        canvas.help_dialog.AddComponent<managehelp>();
        Btn(canvas.help_dialog, canvas, "help_Exit_Btn_Clicked");
        // The quit and mission canvases hang from the map root, not from the menu canvas, so
        // deactivating the menu canvas leaves them as they are.
        canvas.quitCanvas = Obj("QuitCanvas", map, false);
        Btn(canvas.quitCanvas, canvas, "yes_Quit_Btn_Clicked");
        Btn(canvas.quitCanvas, canvas, "no_Quit_Btn_Clicked");
        canvas.mission_canvas = Obj("MissionCanvas", map, false);
        canvas.missionScrollRect = canvas.mission_canvas.AddComponent<ScrollRect>();
        Btn(canvas.mission_canvas, canvas, "Back_Btn_Clicked");
        GameObject mapImage = Obj("Map", canvas.mission_canvas);
        RectTransform mapTransform = mapImage.AddComponent<RectTransform>();
        // icons holds buttons 1 to 10 at indexes 0 to 9, while markers keeps index 0 empty so
        // markers[n] is mission n's button.
        Image[] icons = new Image[10];
        Transform[] markers = new Transform[11];
        for (int n = 1; n <= 10; n++)
        {
            Button mission = Btn(mapImage, canvas, "mission_" + n + "_Btn_Clicked");
            // x = 100 + 80n and y = 150 + 30(n mod 4): mission 1 sits at (180, 180), mission 4 at
            // (420, 150).
            At(mission.gameObject, 100 + 80 * n, 150 + 30 * (n % 4), 0);
            // This is the Image that Btn added.
            icons[n - 1] = mission.GetComponent<Image>();
            icons[n - 1].sprite = Art("locked");
            mission.gameObject.AddComponent<Animator>().enabled = false;
            markers[n] = mission.transform;
        }
        // Built after the loop because it takes the Animator added to mission 1's button, the
        // object it sits on.
        mission_activation_anim activation = icons[0].gameObject.AddComponent<mission_activation_anim>();
        activation.anim = icons[0].GetComponent<Animator>();
        activation.img = icons;
        // Ten unlock sprites, one for each icon in img.
        activation.activeImg = Enumerable.Range(1, 10).Select(n => Art("unlock")).ToArray();
        activation.missionCanvas = canvas.mission_canvas;
        activation.menuCanvas = menuCanvas;
        canvas.loadingImg = Obj("LoadingImage", map, false);
        // The same object serves as both loadingImg and LoadingCanvas.
        canvas.LoadingCanvas = canvas.loadingImg;
        canvas.slider = Obj("LoadingBar", canvas.loadingImg).AddComponent<Slider>();
        canvas.loadingText = Label("LoadingText", canvas.loadingImg);

        // Each prefab is made once; the switcher and the zoom script share the fade-out.
        GameObject fadeOut = FadeOut("FadeOut", 1.5f), fadeIn = FadeIn("FadeIn", 1f);
        // The switcher, stamp sound, particles, zoom and game switch scripts all receive the same
        // menu and mission canvas pair.
        switch_Canvas_script_Menu switcher = map.AddComponent<switch_Canvas_script_Menu>();
        switcher.fadeOutPrefeb = fadeOut;
        switcher.fadeInPrefeb = fadeIn;
        switcher.menuCanvas = menuCanvas;
        switcher.missionCanvas = canvas.mission_canvas;
        ZooZooo_StampSoundScript stamp = map.AddComponent<ZooZooo_StampSoundScript>();
        stamp.menuCanvas = menuCanvas;
        stamp.missionCanvas = canvas.mission_canvas;
        stamp.zoozooo = Clip("zoozooo");
        stamp.stamp = Clip("stamp");
        particleEffect particles = map.AddComponent<particleEffect>();
        particles.menuCanvas = menuCanvas;
        particles.missionCanvas = canvas.mission_canvas;
        particles.menuParticle = Obj("MenuParticles", map);
        particles.missionParticle = Obj("MissionParticles", map, false);
        mission_Zoom_Script zoom = map.AddComponent<mission_Zoom_Script>();
        zoom.rectTrans = mapTransform;
        // zoomObj gets markers with its empty index 0.
        zoom.zoomObj = markers;
        zoom.background = mapImage.transform;
        zoom.fadeoutPrefeb = fadeOut;
        zoom.missionCanvas = canvas.mission_canvas;
        zoom.menuCanvas = menuCanvas;
        canvasGAmeSwitch gameSwitch = map.AddComponent<canvasGAmeSwitch>();
        gameSwitch.mission_canvas = canvas.mission_canvas;
        gameSwitch.menu_canvas = menuCanvas;
    }

    static void Gameplay()
    {
        GameObject line = Obj("PlayerPositions");
        // Thirty points sit at z = 0, 10, ..., 290 along one line. The same array goes to
        // missionValues, Mission_Start_Rotation and FPSrotateScript, and points[1] at z = 10
        // becomes the canvas's starting point.
        Transform[] points = Enumerable.Range(0, 30).Select(i => At(Obj("Point" + i, line), 0, 0, 10 * i).transform).ToArray();

        // The player, with the five guns at the slots the scripts select.
        GameObject playerObject = Obj("Player");
        FPSPlayer player = playerObject.AddComponent<FPSPlayer>();
        // Both are set to 200, so the player starts at full health.
        player.hitPoints = player.maximumHitPoints = 200;
        FPSRigidBodyWalker walker = playerObject.AddComponent<FPSRigidBodyWalker>();
        playerObject.AddComponent<Ironsights>();
        playerObject.AddComponent<Rigidbody>();
        playerObject.AddComponent<FPSmoveScript>();
        PlayerWeapons weapons = playerObject.AddComponent<PlayerWeapons>();
        // Seven slots with 0 and 1 left empty; guns fill 2 to 6, and childNum 2 makes the M1911
        // current.
        weapons.weaponOrder = new GameObject[7];
        weapons.childNum = 2;
        string[] gunNames = { null, null, "M1911", "MP5", "AK47", "Shotgun", "Sniper" };
        // Indexed by slot: the MP5 at slot 3 has 60 in reserve and a 30-round magazine.
        int[] ammo = { 0, 0, 150, 60, 45, 25, 10 }, bullets = { 0, 0, 10, 30, 30, 20, 10 };
        for (int slot = 2; slot < 7; slot++)
        {
            // Only the M1911 is active and owned at the start. PlayerWeapons.Update steps to the
            // next owned slot on a switch, so while nothing else is owned the switch keeps the
            // M1911.
            weapons.weaponOrder[slot] = Obj(gunNames[slot], playerObject, slot == 2);
            WeaponBehavior gun = weapons.weaponOrder[slot].AddComponent<WeaponBehavior>();
            gun.ammo = ammo[slot];
            gun.magazineSize = gun.bulletsLeft = bullets[slot];
            gun.haveWeapon = slot == 2;
        }
        GameObject m1911 = weapons.weaponOrder[2], mp5 = weapons.weaponOrder[3], ak47 = weapons.weaponOrder[4], shotgun = weapons.weaponOrder[5], sniper = weapons.weaponOrder[6];
        missionValues values = playerObject.AddComponent<missionValues>();
        values.mission = points;
        values.floorA = Obj("FloorA");
        values.floorB = Obj("FloorB", null, false);

        // The view rig.
        GameObject rig = Obj("ViewRig");
        FPSrotateScript run = rig.AddComponent<FPSrotateScript>();
        SmoothMouseLook look = rig.AddComponent<SmoothMouseLook>();
        Mission_Start_Rotation startRotation = rig.AddComponent<Mission_Start_Rotation>();
        startRotation.sml = look;
        startRotation.look = points;
        run.PlayerPos = points;
        // Only Scenery1 starts active.
        run.LevelsGO = new[] { Obj("Scenery1"), Obj("Scenery2", null, false), Obj("Scenery3", null, false) };
        run.m1911Gun = m1911;
        run.mp5Gun = mp5;
        run.ak47Gun = ak47;
        run.sniperGun = sniper;
        run.shootGun = shotgun;
        run.camCtrlStript = look;
        run.PlayerGO = playerObject;
        run.player = walker;
        run.playerWeapon = weapons;
        // The rig's weaponBehaviour is fixed to the M1911's, not looked up from the current slot.
        run.weaponBehaviour = m1911.GetComponent<WeaponBehavior>();
        // The overlays start inactive and get no fade fields set here; FadeInOverlay carries
        // anim_fade and FadeOutOverlay anim_fade1.
        run.FadeIn = Obj("FadeInOverlay", null, false);
        run.FadeIn.AddComponent<anim_fade>();
        run.FadeOut = Obj("FadeOutOverlay", null, false);
        run.FadeOut.AddComponent<anim_fade1>();
        // Both popups start inactive; canvas also receives them below as congratsCanvas and
        // weaponAddedCanvas.
        run.canvas_congratulation = Obj("CongratulationPopup", null, false);
        run.congtatesImage = Obj("CongratulationImage", run.canvas_congratulation).AddComponent<Image>();
        run.congtatesImage.gameObject.AddComponent<Animator>();
        run.canvas_add_weapon = Obj("WeaponAddedPopup", null, false);
        run.weaponAddedImg = Obj("WeaponAddedImage", run.canvas_add_weapon).AddComponent<Image>();
        run.weaponAddedImg.gameObject.AddComponent<Animator>();
        run.setAddedWeaponImg = Obj("AddedWeapon", run.canvas_add_weapon).AddComponent<Image>();
        run.weaponNametext = Label("AddedWeaponName", run.canvas_add_weapon);
        run.mp5Sprite = Art("MP5");
        run.ak47Sprite = Art("AK47");
        run.sniperSprite = Art("Sniper");
        run.shootgunSprite = Art("Shotgun");
        GameObject music = Obj("GameMusic");
        // PlaySound keeps one static source, so once this object's Start runs, the background
        // music is this scene's source.
        run.MainMenuBgMusicAS = Source(music, "game music");
        music.AddComponent<PlaySound>();
        run.MainMenuBtnClickAS = Source(Obj("ButtonClick"), "button click");

        // The HUD and the in-game buttons.
        GameObject hud = Obj("GamePlayCanvas");
        // The in-game handlers live on their own GameButtons object, with an AudioSource of no
        // clip.
        buttons_control_canvas canvas = Obj("GameButtons").AddComponent<buttons_control_canvas>();
        Source(canvas.gameObject);
        GUIScript gui = hud.AddComponent<GUIScript>();
        gui.injuredImage = new Texture();
        // Both player fields point at the same FPSPlayer.
        gui.fpsPlayerScript = gui.fpsPlayer = player;
        gui.health = Obj("Health", hud).AddComponent<Slider>();
        gui.text_Killed = Label("Kills", hud);
        gui.text_cash = Label("Cash", hud);
        gui.text_bullet = Label("Bullets", hud);
        gui.katanaActivateText = Obj("KatanaText", hud, false);
        gui.noCashText = Obj("NoCashText", hud, false);
        canvas.pause_btn = Btn(hud, canvas, "Pause_Btn_Clicked").gameObject;
        Button reload = Btn(hud, canvas, "reload_Btn_Clicked");
        // A second listener, added after the reflective one, reloads whatever weapon is current at
        // the moment of the press.
        reload.onClick.AddListener(() => Host.CurrentWeapon(weapons).Reload());
        gui.reloadBtnDisableForKatana = reload.gameObject;
        Button fire = Btn(hud, canvas, "fire_Btn_Clicked");
        foreach (string handler in new[] { "Switch_Btn_Clicked", "bullet_Purchase_Btn_Clicked", "health_Purchase_Btn_Clicked" })
            Btn(hud, canvas, handler);
        // Btnz_Ctrl refers back to the fire button's own object.
        fire.gameObject.AddComponent<Btnz_Ctrl>().buttonClick = fire.gameObject;
        weaponchange_img_script weaponImage = hud.AddComponent<weaponchange_img_script>();
        weaponImage.gun = new[] { m1911, mp5, ak47, shotgun, sniper };
        // gunNames.Skip(2) yields M1911, MP5, AK47, Shotgun and Sniper, the same order as gun
        // above.
        weaponImage.gunImg = gunNames.Skip(2).Select(Art).ToArray();
        weaponImage.img = Obj("WeaponImage", hud).AddComponent<Image>();
        GameObject hurt = Obj("HurtCanvas", null, false);
        image_hurt hurtImages = hurt.AddComponent<image_hurt>();
        hurtImages.pic1 = Obj("Hurt1", hurt);
        // The hurt canvas starts hidden, with its first picture active and the second inactive.
        hurtImages.pic2 = Obj("Hurt2", hurt, false);

        // Restart_Btn_Clicked, Menu_Btn_Clicked, Mission_Btn_Clicked and home_Btn_Clicked appear
        // in more than one dialog, so Host's click reaches the copy in whichever dialog is active.
        canvas.pause_game_dialog = Obj("PauseDialog", null, false);
        foreach (string handler in new[] { "Resume_Btn_Clicked", "Restart_Btn_Clicked", "Menu_Btn_Clicked", "Mission_Btn_Clicked", "home_Btn_Clicked" })
            Btn(canvas.pause_game_dialog, canvas, handler);
        canvas.mission_complete_dialog = Obj("MissionCompleteDialog", null, false);
        foreach (string handler in new[] { "Restart_Btn_Clicked", "Menu_Btn_Clicked", "Mission_Btn_Clicked", "home_Btn_Clicked" })
            Btn(canvas.mission_complete_dialog, canvas, handler);
        canvas.mission_failed_dialog = Obj("MissionFailedDialog", null, false);
        canvas.mission_failed_dialog.AddComponent<failed>();
        Button retry = Btn(canvas.mission_failed_dialog, canvas, "Retry_Btn_Clicked");
        // Retry starts disabled; the camera's CameraKick keeps it as retryBtn.
        retry.enabled = false;
        foreach (string handler in new[] { "Menu_Btn_Clicked", "home_Btn_Clicked" })
            Btn(canvas.mission_failed_dialog, canvas, handler);
        canvas.mission_canvas = Obj("MissionCanvas", null, false);
        canvas.missionScrollRect = canvas.mission_canvas.AddComponent<ScrollRect>();
        canvas.loadingImg = Obj("LoadingImage", null, false);
        canvas.slider = Obj("LoadingBar", canvas.loadingImg).AddComponent<Slider>();
        canvas.loadingText = Label("LoadingText", canvas.loadingImg);
        // Four message prefabs made from labels carrying their text.
        canvas.noAmmo = Engine.Prefab(Label("NoAmmoMessage", null, "No ammo").gameObject);
        canvas.reload = Engine.Prefab(Label("ReloadMessage", null, "Reload").gameObject);
        canvas.noCash = Engine.Prefab(Label("NoCashMessage", null, "Not enough cash").gameObject);
        canvas.purchseText = Engine.Prefab(Label("PurchasedMessage", null, "Purchased").gameObject);
        canvas.noAmmoSound = Clip("no ammo");
        canvas.playerWeapon = weapons;
        canvas.weaponAddedCanvas = run.canvas_add_weapon;
        canvas.congratsCanvas = run.canvas_congratulation;
        canvas.fpsPlayer = canvas.fpsPlayerScript = player;
        canvas.startingPoint = points[1];
        // Set after canvas is filled in, joining the player's missionValues to the gameplay
        // buttons script.
        values.canvas = canvas;

        // The main camera under its parent.
        GameObject camera = Obj("MainCamera", Obj("CameraPivot"));
        // The MainCamera tag is what Camera.main looks for.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        CameraKick kick = camera.AddComponent<CameraKick>();
        // The Animator is created here and kept as kick's anim.
        kick.anim = camera.AddComponent<Animator>();
        Source(camera);
        kick.playerObj = playerObject;
        kick.missionFailedGUI = canvas.mission_failed_dialog;
        kick.gamePlayGUI = hud;
        kick.blackImg = Obj("BlackImage", null, false);
        kick.can_btn = canvas;
        kick.playerDeathSound = Clip("player death");
        kick.playerHurtSound = Clip("player hurt");
        // Separate death fades, each with a 1.5 duration.
        kick.fadeout = FadeOut("DeathFadeOut", 1.5f);
        kick.fadeIn = FadeIn("DeathFadeIn", 1.5f);
        kick.retryBtn = retry;
        canvas.camera = camera;

        pausegame_manage pause = Obj("PauseManager").AddComponent<pausegame_manage>();
        pause.canvas = canvas;
        pause.missionFailedDialog = canvas.mission_failed_dialog;
        // Shared sounds for head shots, hurts and purchases, on an object with its own
        // AudioSource.
        shoot_head_audio sounds = Obj("ShootHeadAudio").AddComponent<shoot_head_audio>();
        Source(sounds.gameObject);
        sounds.head_shot = Clip("head shot");
        sounds.hurt_sound = Clip("hurt");
        sounds.zoozoooSound = Clip("zoozooo");
        sounds.purchaseSound = Clip("purchase");
        sounds.noCashSound = Clip("no cash");
        sounds.hurt_Canvas = hurt;
        sounds.missionFailed = canvas.mission_failed_dialog;
        // The bullet manager gets each gun by name, along with the weapons and the player.
        manage_bullets bulletManager = Obj("BulletManager").AddComponent<manage_bullets>();
        bulletManager.m1911Gun = m1911;
        bulletManager.mp5 = mp5;
        bulletManager.ak47 = ak47;
        bulletManager.sniper = sniper;
        bulletManager.shootgun = shotgun;
        bulletManager.playerWeapon = weapons;
        bulletManager.player = player;

        // A zombie group for each mission number, five zombies a few metres from where that
        // mission is fought; the first three wake with the group and the others are spawned later.
        GameObject groups = Obj("ZombieGroups");
        // Thirty groups indexed by mission number, all inactive; only numbers in Missions get five
        // spots, so groups such as 7, 8, 9 or 27 are empty.
        run.ZombiesPos = new Transform[30];
        GameObject[][] spots = new GameObject[30][];
        string[] tags = { "Zombi-2", "Zombi-3", "Zombi-11", "Zombi-1", "Zombi-5" };
        for (int m = 0; m < 30; m++)
        {
            run.ZombiesPos[m] = Obj("Zombies" + m, groups, false).transform;
            spots[m] = new GameObject[Missions.Contains(m) ? 5 : 0];
            // z = 10m + 5, except that missions 10 to 15 all use 12: mission 3 gives 35, missions
            // 12 and 14 give 125, mission 20 gives 205.
            float anchor = 10 * (m >= 10 && m <= 15 ? 12 : m) + 5;
            for (int k = 0; k < spots[m].Length; k++)
            {
                // Spots 0 to 2 start active and 3 and 4 inactive, inside the inactive group.
                spots[m][k] = Obj("Spot" + k, run.ZombiesPos[m].gameObject, k < 3);
                // x = 2k - 4 spreads the five across -4 to 4; spot 1 holds ZombiesGirl1, the
                // others Zombie.
                GameObject body = At(Obj(k == 1 ? "ZombiesGirl1" : "Zombie", spots[m][k]), 2 * k - 4, 0, anchor);
                // The tag follows the spot index, so every group's spot 0 is Zombi-2.
                body.tag = tags[k];
                ZombiCtrlScript zombie = body.AddComponent<ZombiCtrlScript>();
                zombie.nav = body.AddComponent<NavMeshAgent>();
                zombie.nav.stoppingDistance = 1.5f;
                body.AddComponent<Animator>();
                Source(body);
                body.AddComponent<Rigidbody>();
                body.AddComponent<ZombieHandAtkPoint>();
                zombie.player = playerObject.transform;
                zombie.zombiesForDist = body.transform;
                zombie.attackSound = Clips("zombie attack", 3);
                zombie.deathSound = Clips("zombie death", 4);
                zombie.femaleDeathSound = Clip("female zombie death");
                zombie.childDeathSound = Clips("child zombie death", 1);
                zombie.headShotSound = Clip("head shot");
                // Each zombie knows its own spot object.
                zombie.selfActiveParent = spots[m][k];
                zombie.canvasHurt = hurt;
                GameObject score = Obj("DeathScore", body);
                zombie.zombiedeathscore = score.AddComponent<TextMesh>();
                score.AddComponent<anim_death_score>();
                // The Head child's shoot_head points back at this zombie; Host's head shot finds
                // it with GetComponentInChildren.
                Obj("Head", body).AddComponent<shoot_head>().zombiCtrlScr = zombie;
            }
        }

        // The wave's points along the line, and its chains: the third zombie of each of the first
        // eight groups, then the fourth.
        moveTONextPoint wave = Obj("Waypoints").AddComponent<moveTONextPoint>();
        // Thirteen inactive waypoints at x = 5, z = 0 to 120 in steps of 10.
        wave.points = Enumerable.Range(0, 13).Select(i => At(Obj("Waypoint" + i, wave.gameObject, false), 5, 0, 10 * i)).ToArray();
        // Groups 0 to 6 and 10, so arr8 is group 10; each chain holds that group's spots 2 and 3,
        // spot 2 starting active and spot 3 inactive.
        GameObject[][] chains = new[] { 0, 1, 2, 3, 4, 5, 6, 10 }.Select(m => new[] { spots[m][2], spots[m][3] }).ToArray();
        wave.arr1 = chains[0];
        wave.arr2 = chains[1];
        wave.arr3 = chains[2];
        wave.arr4 = chains[3];
        wave.arr5 = chains[4];
        wave.arr6 = chains[5];
        wave.arr7 = chains[6];
        wave.arr8 = chains[7];
        wave.missionComplete = canvas.mission_complete_dialog;
        wave.playCanvas = hud;

        GameObject random = Obj("RandomSpots");
        // Three inactive random spots, handed to zombiez_first_randomPOs; randomZombieActivate
        // sits on the same parent.
        GameObject[] randomSpots = Enumerable.Range(0, 3).Select(i => Obj("RandomSpot" + i, random, false)).ToArray();
        random.AddComponent<randomZombieActivate>();
        random.AddComponent<zombiez_first_randomPOs>().zombiePosition = randomSpots;
    }
}
