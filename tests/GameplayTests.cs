/*
 * Plays single missions of the Gameplay scene and checks how they behave. Each test starts from a
 * fresh launch and enters play through GameTest's Mission helper, which sets LevelsUnlocked and
 * picks the level from the main menu. Commands such as "shoot", "wait", "click", "key" and "tap"
 * go through Host.Execute. Some tests write the game's static fields directly (noOfCash,
 * noOfDeath, tempHitPoint, moveTONextPoint.index) to skip ahead. Results are read back from shown
 * objects, HUD texts, PlayerPrefs, static fields and the printed sound and ad lines.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>A mission: its start, the zombies, shooting, the shop, pause, death and clearing it.</summary>
public class GameplayTests : GameTest
{
    [Fact]
    public void AMissionStartsWithItsGroupSceneryWeaponsAndHud()
    {
        // Mission 1 shows only its own zombie group and the first scenery band, with fog on. The
        // Bullets text reads bulletsLeft over ammo, so it shows 10/150.
        Mission(1);
        Assert.True(Shown("Zombies1"));
        Assert.False(Shown("Zombies0"));
        Assert.True(Shown("Scenery1") && !Shown("Scenery2") && !Shown("Scenery3"));
        Assert.True(RenderSettings.fog);
        Assert.Equal(150, Gun("M1911").ammo);
        Assert.Equal(10, Gun("M1911").bulletsLeft);
        Assert.False(Gun("MP5").haveWeapon);
        Assert.True(Shown("M1911") && !Shown("MP5"));
        Assert.Equal(1f, Obj("Health").GetComponent<Slider>().value);
        Assert.Equal("0", Text("Kills"));
        Assert.Equal("$ 0", Text("Cash"));
        Assert.Equal("10/150", Text("Bullets"));
    }

    [Fact]
    public void ZombiesWalkUpAndHitAfterTheirGraceTimeThenEverySecond()
    {
        // On mission 0 only the zombie at the third spot is kept, so its arrival and its hit times
        // can be measured alone.
        Mission(0);
        Spot(0, 0).SetActive(false);
        Spot(0, 1).SetActive(false);
        Transform zombie = Spot(0, 2).transform.GetChild(0);
        Assert.True(WaitUntil(() => Vector3.Distance(zombie.position, Player.transform.position) <= 1.51f, 3));
        float arrived = Time.timeSinceLevelLoad;
        Assert.True(WaitUntil(() => Player.hitPoints < 200, 3));
        // The first hit lands about 1.5 s after the later of two moments: the zombie's arrival and
        // 1.5 s into the level. For example, a zombie arriving at 0.8 s hits near 3.0 s.
        Assert.InRange(Time.timeSinceLevelLoad - System.Math.Max(arrived, 1.5f), 1.45f, 1.6f);
        float firstHit = Time.timeSinceLevelLoad;
        // Each hit takes 20 hit points, and the Health slider shows the share of 200 that is left:
        // 160 / 200 = 0.8.
        Assert.Equal(180, Player.hitPoints);
        Assert.True(WaitUntil(() => Player.hitPoints < 180, 2));
        Assert.InRange(Time.timeSinceLevelLoad - firstHit, 0.95f, 1.05f);
        Assert.Equal(160, Player.hitPoints);
        Assert.Equal(0.8f, Obj("Health").GetComponent<Slider>().value, 3);
        Assert.True(Heard("hurt") >= 1);

        // With all three zombies in range the HurtCanvas flash appears, and it is gone again
        // within 0.75 s.
        Spot(0, 0).SetActive(true);
        Spot(0, 1).SetActive(true);
        Assert.True(WaitUntil(() => Shown("HurtCanvas"), 4));
        Do("wait 0.75");
        Assert.False(Shown("HurtCanvas"));

        // Out of range no zombie hits.
        Player.transform.position = new Vector3(0, 0, 100);
        // The short wait lets any hit already due land before the hit points are read, so only
        // later hits would change them.
        Do("wait 0.05");
        float hitPoints = Player.hitPoints;
        Do("wait 3");
        Assert.Equal(hitPoints, Player.hitPoints);
    }

    [Fact]
    public void ShotsKillAndPayAndTheNextZombieWakes()
    {
        // Two body shots leave the first zombie at 30 life and the third shot kills it. A
        // body-shot kill pays $15 and a head-shot kill $25, so the two kills make $40.
        Mission(1);
        ZombiCtrlScript first = Host.Zombies()[0];
        Do("shoot 1", "shoot 1");
        Assert.Equal(30, first.life);
        Assert.Equal("0", Text("Kills"));
        Do("shoot 1");
        Assert.Equal("1", Text("Kills"));
        Assert.Equal("$ 15", Text("Cash"));
        Do("shoot 1 head");
        Assert.Equal("2", Text("Kills"));
        Assert.Equal("$ 40", Text("Cash"));
        Assert.Equal(1, Heard("head shot"));

        // A kill wakes the next spot only after about 1.6 s, not at once. Spot 4 stays asleep
        // until a later kill, and spot 0 is inactive by 3.5 s after the third kill.
        Do("shoot 1 head");
        Assert.False(Spot(1, 3).activeSelf);
        Do("wait 1.6");
        Assert.True(Spot(1, 3).activeSelf);
        Assert.False(Spot(1, 4).activeSelf);
        Do("wait 1.9");
        Assert.False(Spot(1, 0).activeSelf);
        Do("shoot 1 head", "wait 1.6");
        Assert.True(Spot(1, 4).activeSelf);
        Do("shoot 1 head", "wait 1.6");
        // Killing on down the chain must not print any exception.
        Assert.DoesNotContain("Exception", Output);
    }

    [Fact]
    public void ClearingAMissionAdvancesSavesAndShowsItsPopup()
    {
        // LevelsUnlocked starts at 3, so clearing mission 2 raises it to 4, one past the new
        // current mission 3.
        Mission(2, unlocked: 3);
        Gun("M1911").ammo = 200;
        ClearGroup();
        Assert.Equal(4, PlayerPrefs.GetInt("LevelsUnlocked"));
        // After 2.5 s the player has walked to Point3, and the cash and the M1911 ammo are saved
        // under keys ending in 2.
        Do("wait 2.5");
        Assert.True(DistanceTo(3) <= 1.25f);
        Assert.Equal(125, PlayerPrefs.GetFloat("player_cash_2"));
        Assert.Equal(200, PlayerPrefs.GetInt("m1911_2_ammo"));
        // Mission 3 adds the MP5: it is owned and shown, and childNum is 3. The next zombie group
        // stays hidden while the popup is up.
        Assert.True(Shown("WeaponAddedPopup"));
        Assert.Equal("MP5", Text("AddedWeaponName"));
        Assert.True(Gun("MP5").haveWeapon && Shown("MP5"));
        Assert.Equal(3, Host.Find<PlayerWeapons>().childNum);
        Assert.False(Shown("Zombies3"));

        Do("tap", "wait 0.35");
        Assert.False(Shown("WeaponAddedPopup"));
        Assert.True(Shown("Zombies3"));
        // Tapping the popup away shows the next group with 5 zombies remaining, and LevelsUnlocked
        // is not raised a second time.
        Assert.Equal(5, FPSrotateScript.ZombiesRemainingInTheHood);
        Assert.Equal(4, PlayerPrefs.GetInt("LevelsUnlocked"));
    }

    [Fact]
    public void LevelsUnlockedOnlyGrows()
    {
        // Clearing mission 0 with 5 levels unlocked leaves the count at 5, because the saved count
        // is not lowered. The congratulation popup still appears.
        Mission(0, unlocked: 5);
        ClearGroup();
        Assert.Equal(5, PlayerPrefs.GetInt("LevelsUnlocked"));
        Do("wait 2.5");
        Assert.True(Shown("CongratulationPopup"));
    }

    [Fact]
    public void TheSceneryBandChangesAfterMissionsSixAndFifteen()
    {
        // Clearing mission 6 goes straight to mission 10, which starts the second scenery band
        // without fog. Clearing 15 goes to 20 and the third band.
        Mission(6);
        ClearGroup();
        Do("wait 2.2");
        Assert.Equal(10, FPSrotateScript.CurrentMission);
        Assert.True(Shown("Scenery2") && !Shown("Scenery1"));
        Assert.False(RenderSettings.fog);
        Assert.True(DistanceTo(10) < 1);

        // Host.Start relaunches from the menu inside the same test, so Mission can be called
        // again.
        Host.Start(null);
        Mission(15);
        ClearGroup();
        Do("wait 2.2");
        Assert.Equal(20, FPSrotateScript.CurrentMission);
        Assert.True(Shown("Scenery3") && !Shown("Scenery2"));
        Assert.True(DistanceTo(20) < 1);
    }

    [Fact]
    public void DeathFadesShowsTheFailedDialogOnceAndRetryReloadsTheMission()
    {
        Mission(1);
        // fireRectDisable is taken here as the sign of death. With nobody shooting, the mission 1
        // zombies kill the player within 15 s.
        Assert.True(WaitUntil(() => CameraKick.fireRectDisable, 15));
        Assert.True(Shown("DeathFadeOut(Clone)"));
        Assert.Equal(1, Heard("player death"));
        Assert.Equal(1, PlayerPrefs.GetInt("DeathSoundEffect"));
        // Death sets soundEffects to 0 and records DeathSoundEffect in PlayerPrefs, and the death
        // sound is heard once.
        Assert.Equal(0, MyAudioSettings.soundEffects);
        Assert.False(Shown("MissionFailedDialog"));
        Do("wait 1.5");
        Assert.True(Shown("MissionFailedDialog"));
        Assert.False(Shown("GamePlayCanvas"));
        // A Retry click while the dialog is still appearing does not reload; the button is enabled
        // 1.5 s later.
        Do("click Retry_Btn_Clicked");
        Assert.True(Shown("MissionFailedDialog"));
        Do("wait 1.5");
        Assert.True(Obj("Retry_Btn_Clicked").GetComponent<Button>().enabled);
        Do("wait 3");
        Assert.Equal(1, PlayerPrefs.GetInt("DeathSoundEffect"));
        // Two ad lines have been printed by this point, and DeathSoundEffect stays 1 through the
        // waits.
        Assert.Equal(2, Output.Split('\n').Count(l => l.StartsWith("ads:")));

        // Retry reloads mission 1 from its start: wave index 0, the player exactly on Point1 and
        // sound effects back on.
        Do("click Retry_Btn_Clicked", "wait 0.1");
        Assert.True(Shown("GamePlayCanvas"));
        Assert.False(Shown("MissionFailedDialog"));
        Assert.Equal(1, FPSrotateScript.CurrentMission);
        Assert.Equal(0, moveTONextPoint.index);
        Assert.True(DistanceTo(1) == 0);
        Assert.Equal(1, MyAudioSettings.soundEffects);
    }

    [Fact]
    public void PauseAndTheDialogButtonsLoadTheirScenes()
    {
        Mission(0);
        // Pausing sets timeScale near zero, hides the pause button and stops GameMusic. Resume
        // undoes all of this. The escape key both opens and closes the pause dialog.
        AudioSource music = Obj("GameMusic").GetComponent<AudioSource>();
        Do("click Pause_Btn_Clicked");
        Assert.True(Shown("PauseDialog") && !Shown("Pause_Btn_Clicked"));
        Assert.True(Time.timeScale < 0.001f && buttons_control_canvas.isPaused);
        Assert.False(music.isPlaying);
        Do("click Resume_Btn_Clicked");
        Assert.True(Time.timeScale == 1 && !Shown("PauseDialog") && music.isPlaying);
        Do("key escape");
        Assert.True(Shown("PauseDialog") && Time.timeScale < 0.001f);
        Do("key escape");
        Assert.False(Shown("PauseDialog"));

        // Restart shows the loading image after 2.1 s. The level reloads 0.5 s later with
        // SelectedLevel 1 and the player on Point1.
        Do("key escape", "click Restart_Btn_Clicked", "wait 2.1");
        Assert.True(Shown("LoadingImage"));
        Do("wait 0.5");
        Assert.Equal(1, GUIController.SelectedLevel);
        Assert.True(Time.timeSinceLevelLoad < 0.1f && DistanceTo(1) == 0);

        // Menu and Mission reload Gameplay at once and store MissionMenu as 2 and 1, and timeScale
        // is back to 1 after the pause. The short waits run a frame of the reloaded scene before
        // escape is pressed again.
        Do("key escape", "click Menu_Btn_Clicked");
        Assert.True(Time.timeSinceLevelLoad == 0 && Engine.SceneName == "Gameplay");
        Assert.Equal(2, PlayerPrefs.GetInt("MissionMenu"));
        Assert.Equal(1f, Time.timeScale);
        Do("wait 0.1", "key escape", "click Mission_Btn_Clicked");
        Assert.True(Time.timeSinceLevelLoad == 0 && Engine.SceneName == "Gameplay");
        Assert.Equal(1, PlayerPrefs.GetInt("MissionMenu"));
        Assert.True(buttons_control_canvas.isPlayBtnClicked);
        // Home is the button here that leaves for the Menu scene, and it leaves sound effects on.
        Do("wait 0.1", "key escape", "click home_Btn_Clicked");
        Assert.Equal("Menu", Engine.SceneName);
        Assert.Equal(1, MyAudioSettings.soundEffects);
    }

    [Fact]
    public void TheShopSellsAmmoAndHealthForCash()
    {
        Mission(0);
        // Ammo costs 200 and gives the M1911 10 rounds. Health is not sold while health is full.
        // With tempHitPoint at 100, a purchase costs 200 and leaves 150 hit points.
        ZombiCtrlScript.noOfCash = 450;
        Do("click bullet_Purchase_Btn_Clicked");
        Assert.Equal(160, Gun("M1911").ammo);
        Assert.Equal(250, ZombiCtrlScript.noOfCash);
        Assert.True(Shown("PurchasedMessage(Clone)"));
        Assert.Equal(1, Heard("purchase"));
        Do("click health_Purchase_Btn_Clicked");
        Assert.Equal(250, ZombiCtrlScript.noOfCash);
        GUIScript.tempHitPoint = 100;
        Do("wait 0.02", "click health_Purchase_Btn_Clicked", "wait 0.02");
        Assert.Equal(150, Player.hitPoints);
        Assert.Equal(50, ZombiCtrlScript.noOfCash);
        // With $50 left the ammo purchase is refused and nothing changes. The no-cash message and
        // sound come once, and the message is gone after 0.5 s.
        Do("click bullet_Purchase_Btn_Clicked");
        Assert.Equal(50, ZombiCtrlScript.noOfCash);
        Assert.Equal(160, Gun("M1911").ammo);
        Assert.True(Shown("NoCashMessage(Clone)"));
        Assert.Equal(1, Heard("no cash"));
        Do("wait 0.5");
        Assert.False(Shown("NoCashMessage(Clone)"));
    }

    [Fact]
    public void EachWeaponNameBuysItsOwnRounds()
    {
        Mission(0);
        // Every ammo purchase costs 200 whatever the weapon: 1200 - 5 * 200 = 200. The switch
        // after each buy moves to the next owned weapon, so the rounds follow M1911, MP5, AK47,
        // Shotgun and Sniper.
        ZombiCtrlScript.noOfCash = 1200;
        foreach (string name in new[] { "M1911", "MP5", "AK47", "Shotgun", "Sniper" })
            Gun(name).haveWeapon = true;
        foreach (int rounds in new[] { 10, 30, 20, 5, 5 })
        {
            WeaponBehavior current = Host.CurrentWeapon(Host.Find<PlayerWeapons>());
            int before = current.ammo;
            Do("click bullet_Purchase_Btn_Clicked", "click Switch_Btn_Clicked");
            Assert.Equal(before + rounds, current.ammo);
        }
        Assert.Equal(200, ZombiCtrlScript.noOfCash);
        // The fifth switch brings back the M1911. Under a name the shop does not know it is
        // charged nothing, yet the purchase sound still plays, making the sixth one heard.
        Obj("M1911").name = "Katana";
        Do("click bullet_Purchase_Btn_Clicked");
        Assert.Equal(200, ZombiCtrlScript.noOfCash);
        Assert.Equal(6, Heard("purchase"));
    }

    [Fact]
    public void WeaponButtonsWarnOfEmptyGunsReloadAndSwitch()
    {
        Mission(0);
        // With no rounds at all, reload shows the no-ammo message and sound. A fire click 0.4 s
        // later still leaves a single such message and no reload prompt.
        Gun("M1911").ammo = 0;
        Gun("M1911").bulletsLeft = 0;
        Do("click reload_Btn_Clicked");
        Assert.True(Shown("NoAmmoMessage(Clone)"));
        Assert.Equal(1, Heard("no ammo"));
        Do("wait 0.4", "click fire_Btn_Clicked");
        Assert.Single(Engine.Objects, o => o.name == "NoAmmoMessage(Clone)");
        Assert.False(Shown("ReloadMessage(Clone)"));

        // Firing the last loaded round and then pressing fire asks for a reload. The reload moves
        // all 10 spare rounds into the gun, giving 10/0, and removes the prompt.
        Gun("M1911").ammo = 10;
        Gun("M1911").bulletsLeft = 1;
        Do("shoot 1", "click fire_Btn_Clicked");
        Assert.True(Shown("ReloadMessage(Clone)"));
        Do("wait 0.5", "click reload_Btn_Clicked", "click fire_Btn_Clicked");
        Assert.Equal("10/0", Text("Bullets"));
        Assert.False(Shown("ReloadMessage(Clone)"));

        // With the MP5 owned, a switch sets childNum to 3 and updates the shown gun, the weapon
        // image and the Bullets text to 30/60. Switching again gives childNum 2.
        Gun("MP5").haveWeapon = true;
        Do("click Switch_Btn_Clicked", "wait 0.05");
        Assert.Equal(3, Host.Find<PlayerWeapons>().childNum);
        Assert.True(Shown("MP5") && !Shown("M1911"));
        Assert.Equal("MP5", Obj("WeaponImage").GetComponent<Image>().sprite.name);
        Assert.Equal("30/60", Text("Bullets"));
        Do("click Switch_Btn_Clicked");
        Assert.Equal(2, Host.Find<PlayerWeapons>().childNum);
    }

    [Fact]
    public void KillThresholdsMoveTheWaveOnAndChainsWakeTheirNextZombie()
    {
        Mission(0);
        // noOfDeath starts at 8 so that the head shots carry the kill count over the first wave
        // threshold. The wave index moves about 4 s after that kill: it is still 0 at 3.55 s and 1
        // by 4.05 s. The next spot wakes in the meantime.
        GUIScript.tempHitPoint = 100000;
        ZombiCtrlScript.noOfDeath = 8;
        Do("shoot 3 head", "wait 3.55");
        Assert.True(Spot(0, 3).activeSelf);
        Assert.Equal(0, moveTONextPoint.index);
        Do("wait 0.5");
        Assert.Equal(1, moveTONextPoint.index);
        // While moving on, isMoveable is false and positionNo follows the index. The next waypoint
        // marker appears 2.5 s later.
        Assert.False(FPSrotateScript.isMoveable);
        Assert.Equal(1, FPSrotateScript.positionNo);
        Assert.False(Shown("Waypoint1"));
        Do("wait 2.5");
        Assert.True(Shown("Waypoint1"));

        ZombiCtrlScript.noOfDeath = 20;
        Do("shoot 1 head", "wait 4.05");
        Assert.Equal(2, moveTONextPoint.index);
        Assert.Equal(2, FPSrotateScript.positionNo);

        // Two kills in one frame pass the threshold of 30.
        ZombiCtrlScript.noOfDeath = 29;
        // Both shots go through Fire inside one frame, so the count jumps from 29 to 31 without
        // ever equalling 30.
        Engine.Frame(() =>
        {
            foreach (ZombiCtrlScript zombie in Host.Zombies().Take(2))
                Gun("M1911").Fire(zombie.gameObject.GetComponentInChildren<shoot_head>().gameObject);
        });
        Do("wait 4.05");
        Assert.Equal(3, moveTONextPoint.index);

        // With the index at 12 and the count at 158, the next kill ends the last wave and opens
        // the mission complete dialog in place of the HUD.
        moveTONextPoint.index = 12;
        ZombiCtrlScript.noOfDeath = 158;
        Do("shoot 1 head", "wait 4.05");
        Assert.True(Shown("MissionCompleteDialog"));
        Assert.False(Shown("GamePlayCanvas"));
    }

    [Fact]
    public void ZombiesAreTunedByTag()
    {
        // Two more spots are woken, one holding an untagged zombie, so the default tuning is
        // checked too. Each zombie's animation speed, walk speed and ShootPowerLost come from its
        // tag. Zombi-11 and Zombi-2 share a row, and any other tag gets 1.8, 1 and 35.
        Mission(0);
        Spot(0, 3).SetActive(true);
        GameObject untagged = Spot(0, 4);
        untagged.transform.GetChild(0).gameObject.tag = "Untagged";
        untagged.SetActive(true);
        Do("wait 0.05");
        foreach (ZombiCtrlScript zombie in Host.Zombies())
        {
            float[] tuning = zombie.tag == "Zombi-1" ? new[] { 1.7f, 0.7f, 35 }
                : zombie.tag == "Zombi-11" || zombie.tag == "Zombi-2" ? new[] { 1f, 2.5f, 50 }
                : zombie.tag == "Zombi-3" ? new[] { 1.5f, 2.6f, 40 } : new[] { 1.8f, 1f, 35 };
            Assert.Equal(tuning[0], zombie.GetComponent<Animator>().speed);
            Assert.Equal(tuning[1], zombie.nav.speed);
            Assert.Equal((int)tuning[2], zombie.ShootPowerLost);
        }
    }

    [Fact]
    public void DamageIsTruncatedAndAHeadShotTakes101()
    {
        // A damage of 34.9 takes 34 from a life of 100, leaving 66. A head shot takes 101, leaving
        // -1.
        Mission(0);
        Gun("M1911").damage = 34.9f;
        ZombiCtrlScript[] zombies = Host.Zombies();
        Do("shoot 1", "shoot 3 head");
        Assert.Equal(66, zombies[0].life);
        Assert.Equal(-1, zombies[2].life);
    }
}
