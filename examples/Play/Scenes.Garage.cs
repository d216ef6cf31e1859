// The Garage scene: the HUD, the camera, the eight cars, the weapons tab and GarageEvent (the buttons'
// target), in the order their Start methods need each other's instances.
using UnityEngine;

public static partial class Scenes
{
    static void Garage()
    {
        Hud();
        Script<GarageCam>("Main Camera");
        Transform cars = Script<GarageCarManager>("Cars").transform;
        for (int i = 0; i < 8; i++)
        {
            Transform car = Host.Blank(Constant.CAR_TITLE[i]).transform; // 0: tyres (base, blue, black, rim; 20 each), 1: body
            car.SetParent(cars);
            for (int part = 0; part < 4; part++) car.GetChild(0).GetChild(part).GetChild(19);
        }
        Script<WeaponsManager>("Weapons");
        GarageEvent garage = Script<GarageEvent>("Garage");
        garage.pannelUpgradeOption = Children("pannelUpgradeOption", 4);
        garage.tempTyreUpgrade = Children("tempTyreUpgrade", 20);
        garage.tempDecalUpgrade = Children("tempDecalUpgrade", 10);
        garage.tabWeapon = Hidden("tabWeapon").transform; // 0: the weapons list, shown first; 1, 2: a weapon's name and info
        garage.tabWeapon.GetChild(3).GetChild(2); // 3: the weapon's three level buttons
        Hide(garage.tabWeapon.GetChild(1), garage.tabWeapon.GetChild(2), garage.tabWeapon.GetChild(3));
        garage.pannelDecor = Hidden("pannelDecor").transform; // 0, 1: the tyre and decal tabs (tyres first), 2, 3: their lists, 4: buy
        Hide(garage.pannelDecor.GetChild(0), garage.pannelDecor.GetChild(1), garage.pannelDecor.GetChild(1).GetChild(0), garage.pannelDecor.GetChild(3), garage.pannelDecor.GetChild(4));
        garage.tempUpgradeConfram = Popup("tempUpgradeConfram");
        garage.tempUpgradeClam = Popup("tempUpgradeClam");
        garage.tempNoCoinPopup = Hidden("tempNoCoinPopup");
        garage.tipsOne = Hidden("tipsOne");
        garage.tempSlider = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            garage.tempSlider[i] = Host.Blank("tempSlider" + i);
            garage.tempSlider[i].transform.GetChild(0).GetChild(2).GetChild(0).gameObject.AddComponent<Blink>();
        }
        Sizes(10, "textureBasicCar", "textureBoneShaker", "textureBurtal", "textureDustin", "textureNinja",
            "textureOdare", "textureSkullCraker", "textureBattle", "spriteDecal");
        Sizes(20, "spriteTyre");
        Sizes(8, "spriteCar");
        Sizes(4, "spriteDecor", "spriteCarUpgrade");
        Sizes(2, "spriteUpgradeCar", "spriteHome");
        Sizes(30, "tempWeaponsSprite");
        Sizes(9, "tempIconSprite");
    }

    /// <summary>A placeholder with n blank children (a list the game walks with foreach).</summary>
    static Transform Children(string name, int n)
    {
        Transform t = Host.Blank(name).transform;
        t.GetChild(n - 1);
        return t;
    }
}
