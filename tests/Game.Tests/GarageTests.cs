/*
 * Drives the game through Player.Step commands and checks the Garage's purchases and upgrades
 * against the saved records. Most tests go through Garage, which starts a fresh player, lets 200
 * frames reach Home, writes the records the test needs through UserRecord, and only then presses
 * Home's Garage button, so the scene opens on those records. Results are read back both from
 * UserRecord getters and from the text that "show" prints for a named object.
 * DeepLinksOpenTheirTab skips the button, sets Constant fields and loads the scene directly.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GarageTests
{
    /// <summary>From the start to Home (signed in), the save as races and level rewards would leave it, then Home's Garage button.</summary>
    static Player Garage(Action save)
    {
        Player player = Fresh.Start(out _);
        player.Step("frames 200");
        // Runs after Home is reached and before the Garage loads, so the scene opens on exactly
        // these records.
        save();
        player.Step("call Menu BtnGarage");
        Assert.Contains("[scene Garage]", player.Step("frames 2"));
        return player;
    }

    /// <summary>
    /// Joins every PlayerPrefs entry as key=value lines sorted by key, so two snapshots are equal
    /// exactly when no saved value changed, whatever order All returns them in.
    /// </summary>
    static string Prefs() { return string.Join("\n", PlayerPrefs.All().OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value)); }

    [Fact]
    public void UnlockedCarIsBoughtSelectedAndOwnedCarsAreSelectedByBrowsing()
    {
        // Lock 1 makes car 1 buyable but not owned, and buying it sets the lock to 2. With 1000
        // coins at the start and a price of 1000, the purchase leaves 0 coins, 100 XP and goal 3
        // at 1.
        Player player = Garage(() => UserRecord.SetCarLock(1, 1));
        Assert.Contains("textCarTitle: Odare", player.Step("show textCarTitle"));
        Assert.Contains("0: 1000", player.Step("show btnCarBuy"));
        player.Step("call Garage BtnCarBuy");
        Assert.Equal(new[] { 2, 1, 0, 100, 1 }, new[] { UserRecord.GetCarLock(1), UserRecord.GetUserCar(), UserRecord.GetCoin(), UserRecord.GetGameXP(), UserRecord.GetGoal(3) });
        Assert.Contains("2: CAR UNLOCKED", player.Step("show tempUpgradeConfram"));
        // Both cars are now owned, so each arrow press selects the car it lands on.
        player.Step("call Garage BtnLeftArrow");
        Assert.Equal(0, UserRecord.GetUserCar());
        player.Step("call Garage BtnRightArrow");
        Assert.Equal(1, UserRecord.GetUserCar());
    }

    [Fact]
    public void LockedCarShowsItsPriceAndBrowsingToItSelectsNothing()
    {
        // With nothing saved, only car 0 is owned. The arrow lands on car 1, which shows its 1000
        // price on the lock button while the buy button stays inactive and the selected car stays
        // 0.
        Player player = Garage(() => { });
        player.Step("call Garage BtnCars");
        player.Step("call Garage BtnRightArrow");
        Assert.Contains("0: 1000", player.Step("show btnCarBuyLock"));
        Assert.Contains("btnCarBuy (inactive)", player.Step("show btnCarBuy"));
        Assert.Equal(0, UserRecord.GetUserCar());
    }

    [Fact]
    public void CarUpgradeRisesOneStepForThatStepsPriceAndXp()
    {
        // Car 1 is owned and selected, and its acceleration is unlocked up to 3, with option 1
        // opening it. The step from level 1 to 2 costs 250, so 1000 becomes 750 coins, and it adds
        // 15 XP.
        Player player = Garage(() => { UserRecord.SetCarLock(1, 2); UserRecord.SetUserCar(1); UserRecord.SetCarAccUpgrade(1, 3); });
        player.Step("call Garage BtnCars");
        player.Step("call Garage BtnCarUpgrade");
        player.Step("call Garage BtnUpgradeCar 1");
        Assert.Contains("0: 250", player.Step("show btnCarUpgrade"));
        player.Step("call Garage BtnUpgrade");
        Assert.Equal(new[] { 2, 750, 15 }, new[] { UserRecord.GetCarAccCurrent(1), UserRecord.GetCoin(), UserRecord.GetGameXP() });
        Assert.Contains("2: ACCELERATION UPGRADED", player.Step("show tempUpgradeConfram"));
        Assert.Contains("0/1: Level - 2", player.Step("show pannelRight"));
    }

    [Theory] // (upgrade option, level, unlocked up to, the button shown): buyable below the unlocked level, locked with its price up to the cap, none at the cap
    [InlineData(0, 1, 2, "btnCarUpgrade (active)")]
    [InlineData(2, 1, 1, "btnCarUpgradeLock (active)")]
    [InlineData(3, 3, 3, null)]
    public void UpgradeButtonFollowsTheUnlockedLevelAndTheCap(int option, int level, int unlocked, string shown)
    {
        // Speed, durability and control all get the same level and unlocked level, so whichever of
        // them an option opens, it sees these two numbers. With (0, 1, 2), level 1 is below the
        // unlocked 2 and the buy button shows. With (2, 1, 1) the lock button shows. With (3, 3,
        // 3) neither is active.
        Player player = Garage(() =>
        {
            UserRecord.SetCarLock(1, 2); UserRecord.SetUserCar(1);
            UserRecord.SetCarSpeedUpgrade(1, unlocked); UserRecord.SetCarDurUpgrade(1, unlocked); UserRecord.SetCarControlUpgrade(1, unlocked);
            UserRecord.SetCarSpeedCurrent(1, level); UserRecord.SetCarDurCurrent(1, level); UserRecord.SetCarControlCurrent(1, level);
        });
        player.Step("call Garage BtnCars");
        player.Step("call Garage BtnCarUpgrade");
        player.Step("call Garage BtnUpgradeCar " + option);
        // Both buttons' lines are joined so one check covers whichever button is shown; at the cap
        // neither line may contain (active).
        string buttons = player.Step("show btnCarUpgrade") + player.Step("show btnCarUpgradeLock");
        if (shown == null) Assert.DoesNotContain("(active)", buttons);
        else Assert.Contains(shown, buttons);
    }

    [Fact]
    public void TyreAndDecalAreBoughtAndEquipped()
    {
        // Tyre 1 and decal 1 are at lock 1, buyable but not owned. Tyre 1 costs 150, taking the
        // coins from 1000 to 850 and adding 15 XP. Decal 1 then costs 400, taking them from 850 to
        // 450 and the XP from 15 to 40.
        Player player = Garage(() => { UserRecord.SetTyreLock(1, 1); UserRecord.SetDecalLock(1, 1); });
        player.Step("call Garage BtnDecor");
        player.Step("call Garage BtnTyreUpgrade 1");
        Assert.Contains("4/1/0: 150", player.Step("show pannelDecor"));
        player.Step("call Garage BtnTyreDecalBuy");
        Assert.Equal(new[] { 2, 1, 850, 15 }, new[] { UserRecord.GetTyreLock(1), UserRecord.GetUserTyre(), UserRecord.GetCoin(), UserRecord.GetGameXP() });
        // After tyre 0 is pressed, pressing tyre 2 must leave tyre 0 as the user's tyre.
        player.Step("call Garage BtnTyreUpgrade 0");
        player.Step("call Garage BtnTyreUpgrade 2");
        Assert.Equal(0, UserRecord.GetUserTyre());
        player.Step("call Garage BtnTyreDecal 1");
        player.Step("call Garage BtnDecalUpgrade 1");
        Assert.Contains("4/1/0: 400", player.Step("show pannelDecor"));
        player.Step("call Garage BtnTyreDecalBuy");
        Assert.Equal(new[] { 2, 1, 450, 40 }, new[] { UserRecord.GetDecalLock(1), UserRecord.GetUserDecal(0), UserRecord.GetCoin(), UserRecord.GetGameXP() });
    }

    [Fact]
    public void WeaponRisesALevelForItsPrice()
    {
        // Weapon 0 is unlocked up to level 2. The step to level 2 costs 300, leaving 700 coins and
        // adding 20 XP.
        Player player = Garage(() => UserRecord.SetWeaponsUpgrade(0, 2));
        player.Step("call Garage BtnWeapons");
        player.Step("call Garage BtnWeaponsSlider 0");
        player.Step("call Garage BtnWeaponsUpgradeOption 1");
        Assert.Contains("3/1: 300", player.Step("show tempPannelInfo"));
        player.Step("call Garage BtnWeaponsUpgrade");
        Assert.Equal(new[] { 2, 700, 20 }, new[] { UserRecord.GetWeaponsCurrent(0), UserRecord.GetCoin(), UserRecord.GetGameXP() });
        Assert.Contains("(Level - 2)", player.Step("show tempUpgradeClam"));
    }

    [Theory]
    [InlineData("BtnCars|BtnRightArrow|BtnCarBuy")]
    [InlineData("BtnCars|BtnCarUpgrade|BtnUpgradeCar 1|BtnUpgrade")]
    [InlineData("BtnDecor|BtnTyreUpgrade 1|BtnTyreDecalBuy")]
    [InlineData("BtnDecor|BtnTyreDecal 1|BtnDecalUpgrade 1|BtnTyreDecalBuy")]
    [InlineData("BtnWeapons|BtnWeaponsSlider 0|BtnWeaponsUpgradeOption 1|BtnWeaponsUpgrade")]
    public void TooFewCoinsShowThePopupAndChangeNothing(string presses)
    {
        // Each row repeats a press path from the tests above, now with only 100 coins, which is
        // below the 250, 150, 400 and 300 prices those tests show. Car 2 at lock 1 gives the first
        // row a buyable car to the right of car 1.
        Player player = Garage(() =>
        {
            UserRecord.SetCarLock(1, 2); UserRecord.SetUserCar(1); UserRecord.SetCarAccUpgrade(1, 3); UserRecord.SetCarLock(2, 1);
            UserRecord.SetTyreLock(1, 1); UserRecord.SetDecalLock(1, 1); UserRecord.SetWeaponsUpgrade(0, 2); UserRecord.SetCoin(100);
        });
        string[] steps = presses.Split('|');
        // Every press but the last only sets up the screen, so the popup must still be hidden. The
        // snapshot is taken after them so that the last press alone is compared.
        foreach (string step in steps.Take(steps.Length - 1)) player.Step("call Garage " + step);
        Assert.Contains("tempNoCoinPopup (inactive)", player.Step("show tempNoCoinPopup"));
        string before = Prefs();
        player.Step("call Garage " + steps.Last());
        Assert.Contains("tempNoCoinPopup (active)", player.Step("show tempNoCoinPopup"));
        Assert.Equal(before, Prefs());
    }

    [Theory] // the reward popups' GO TO GARAGE: 3 a car's upgrade, 4 a tyre, 5 a decal, 6 the weapons
    [InlineData(3, "show textCarTitle", "textCarTitle: Odare")]
    [InlineData(4, "show pannelDecor", "4/1/0: 150")]
    [InlineData(5, "show pannelDecor", "4/1/0: 400")]
    [InlineData(6, "show tabWeapon", "tabWeapon (active)")]
    public void DeepLinksOpenTheirTab(int link, string show, string expected)
    {
        // From Home the records and Constant fields are set and the Garage is loaded directly, so
        // the scene picks its tab from GO_TO_TRACK_BUILDER and opens car 1, tyre 1 and decal 1.
        Player player = Fresh.Start(out _);
        player.Step("frames 200");
        UserRecord.SetTyreLock(1, 1); UserRecord.SetDecalLock(1, 1);
        Constant.GO_TO_TRACK_BUILDER = link; Constant.CAR_OPEN_INDEX = 1; Constant.OPEN_TYRE = 1; Constant.OPEN_DECAL = 1;
        player.Step("load Garage");
        player.Step("frames 1");
        Assert.Contains(expected, player.Step(show));
        // The link must be back at 0 once the Garage has used it, so a later load opens the scene
        // normally. These Constant fields are static, so a value left set would carry into the
        // next test.
        Assert.Equal(0, Constant.GO_TO_TRACK_BUILDER);
    }
}
