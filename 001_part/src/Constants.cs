/*
 * Holds game-wide state as static fields, so every script reads and writes one shared copy without
 * needing a reference to a Constants instance. The flags cover pause, level progress, game over,
 * the siren, shop purchases, the wheel camera, ad checks and sound, and the integers hold car and
 * part prices. FinalSceneTransition sets isLevelComplete once its home sequence ends. Static
 * fields are not shown in Unity's Inspector and are not saved with the scene, so each starts at
 * its initializer or default when the game loads.
 */
using UnityEngine;

public class Constants : MonoBehaviour
{
    /// <summary>
    /// Each flag here has no initializer and so starts false until a script sets it.
    /// </summary>
    public static bool pausecontroller;
    /// <summary>
    /// levelComplete and isLevelComplete are separate fields; FinalSceneTransition writes
    /// isLevelComplete.
    /// </summary>
    public static bool levelComplete;
    public static bool isGameOver;
    public static bool isLevelComplete;
    public static bool isSirenPlaying;
    public static bool isRimBought;
    public static bool isDecalBought;
    public static bool isColorBught;
    /// <summary>
    /// Has no initializer, so it reads 0 until assigned, unlike the other car prices below.
    /// </summary>
    public static int porchePrice;
    public static bool isWheelCameraActive;
    public static bool levelFiveFirstCheck;
    public static bool levelFiveSecondCheck;
    public static bool noAdsCheck;
    public static bool addTableCheck;
    public static bool rewardOnceCheck;



    /// <summary>
    /// Sound starts on, and carScene starts at 1.
    /// </summary>
    public static bool sound = true;

    public static int carScene = 1;

    /// <summary>
    /// Car prices rise by tier: 3000, 7500, 20000 and 30000.
    /// </summary>
    public static int chevyPrice = 3000;

    public static int ferrariPrice = 7500;

    public static int lamboPrice = 20000;

    public static int audiPrice = 30000;

    /// <summary>
    /// Each car has eight wheel prices, five color prices and three decal prices, each slot its own
    /// field, and the blocks keep that order for every car.
    /// </summary>
    public static int porcheWheelPrice1 = 600;
    public static int porcheWheelPrice2 = 600;
    public static int porcheWheelPrice3 = 600;
    public static int porcheWheelPrice4 = 600;
    public static int porcheWheelPrice5 = 600;
    public static int porcheWheelPrice6 = 600;
    public static int porcheWheelPrice7 = 600;
    public static int porcheWheelPrice8 = 600;

    /// <summary>
    /// For the Porsche, colors at 550 cost less than wheels at 600, and decals at 500 less still.
    /// </summary>
    public static int porcheColorPrice1 = 550;
    public static int porcheColorPrice2 = 550;
    public static int porcheColorPrice3 = 550;
    public static int porcheColorPrice4 = 550;
    public static int porcheColorPrice5 = 550;

    public static int porcheDecalPrice1 = 500;
    public static int porcheDecalPrice2 = 500;
    public static int porcheDecalPrice3 = 500;

    /// <summary>
    /// For example, buying all eight Chevy wheels at 600 each costs 4800.
    /// </summary>
    public static int chevyWheelPrice1 = 600;
    public static int chevyWheelPrice2 = 600;
    public static int chevyWheelPrice3 = 600;
    public static int chevyWheelPrice4 = 600;
    public static int chevyWheelPrice5 = 600;
    public static int chevyWheelPrice6 = 600;
    public static int chevyWheelPrice7 = 600;
    public static int chevyWheelPrice8 = 600;

    public static int chevyColorPrice1 = 550;
    public static int chevyColorPrice2 = 550;
    public static int chevyColorPrice3 = 550;
    public static int chevyColorPrice4 = 550;
    public static int chevyColorPrice5 = 550;

    public static int chevyDecalPrice1 = 500;
    public static int chevyDecalPrice2 = 500;
    public static int chevyDecalPrice3 = 500;

    /// <summary>
    /// Part prices climb with the car's tier: Ferrari wheels cost 750, Lambo 1000 and Audi 1250.
    /// </summary>
    public static int ferrariWheelPrice1 = 750;
    public static int ferrariWheelPrice2 = 750;
    public static int ferrariWheelPrice3 = 750;
    public static int ferrariWheelPrice4 = 750;
    public static int ferrariWheelPrice5 = 750;
    public static int ferrariWheelPrice6 = 750;
    public static int ferrariWheelPrice7 = 750;
    public static int ferrariWheelPrice8 = 750;

    public static int ferrariColorPrice1 = 625;
    public static int ferrariColorPrice2 = 625;
    public static int ferrariColorPrice3 = 625;
    public static int ferrariColorPrice4 = 625;
    public static int ferrariColorPrice5 = 625;

    public static int ferrariDecalPrice1 = 600;
    public static int ferrariDecalPrice2 = 600;
    public static int ferrariDecalPrice3 = 600;

    public static int lamboWheelPrice1 = 1000;
    public static int lamboWheelPrice2 = 1000;
    public static int lamboWheelPrice3 = 1000;
    public static int lamboWheelPrice4 = 1000;
    public static int lamboWheelPrice5 = 1000;
    public static int lamboWheelPrice6 = 1000;
    public static int lamboWheelPrice7 = 1000;
    public static int lamboWheelPrice8 = 1000;

    public static int lamboColorPrice1 = 750;
    public static int lamboColorPrice2 = 750;
    public static int lamboColorPrice3 = 750;
    public static int lamboColorPrice4 = 750;
    public static int lamboColorPrice5 = 750;

    public static int lamboDecalPrice1 = 750;
    public static int lamboDecalPrice2 = 750;
    public static int lamboDecalPrice3 = 750;

    public static int audiWheelPrice1 = 1250;
    public static int audiWheelPrice2 = 1250;
    public static int audiWheelPrice3 = 1250;
    public static int audiWheelPrice4 = 1250;
    public static int audiWheelPrice5 = 1250;
    public static int audiWheelPrice6 = 1250;
    public static int audiWheelPrice7 = 1250;
    public static int audiWheelPrice8 = 1250;

    public static int audiColorPrice1 = 1000;
    public static int audiColorPrice2 = 1000;
    public static int audiColorPrice3 = 1000;
    public static int audiColorPrice4 = 1000;
    public static int audiColorPrice5 = 1000;

    /// <summary>
    /// A full Audi set of eight wheels, five colors and three decals comes to 10000 + 5000 + 2100 =
    /// 17100.
    /// </summary>
    public static int audiDecalPrice1 = 700;
    public static int audiDecalPrice2 = 700;
    public static int audiDecalPrice3 = 700;

}
