// Does the engine's part: builds the scene's objects, starts the game, then presses the shop's
// buttons and unlocks achievements. An optional argument is the level an earlier game saved.
using System;
using Logic;
using UnityEngine;
using View;

// Must come before Init's Start, which reads this key; int.Parse throws on an argument that isn't
// a whole number.
if (args.Length > 0) PlayerPrefs.SetInt("CatapultLevel", int.Parse(args[0]));

// The shop and its arrays exist before Init starts, since InitController.Start hands the saves to
// ShopDataLoader.instance.
var shop = new GameObject("Shop").AddComponent<ShopDataLoader>();
shop.helmetsBuyState = new int[3];
shop.shieldBuyState = new int[3];
shop.catapultBuyState = new int[3];
var init = new GameObject("Init");
init.AddComponent<InitController>();
// AddComponent runs only Awake, so Start is sent by hand to each component on the object.
init.SendMessage("Start");

var sound = new GameObject("Sound").AddComponent<SoundMgr>();
sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
sound.buttonClip = new AudioClip { name = "button" };
sound.purchaseClip = new AudioClip { name = "purchase" };
var button = new GameObject("Button").AddComponent<ButtonSound>();

PrintShop();
button.OnClick();
button.BuyClick(false);
shop.BuyHelmet(0);
button.BuyClick(false);
shop.BuyShield(1);
button.UpgradeClick();
shop.BuyCatapult(0);
button.BuyClick(true);
PrintShop();

new GameObject("Achievements").AddComponent<SELNONO_GoogleAchievement>();
var second = new GameObject("Achievements").AddComponent<SELNONO_GoogleAchievement>();
// Prints True when the second object has been destroyed, since its implicit bool is then false.
Console.WriteLine("Second achievements object destroyed: " + !second.gameObject);
SELNONO_GoogleAchievement.Instance.Unlock_Achievement("first_win", true);
SELNONO_GoogleAchievement.Instance.Unlock_Achievement("shots", false);
// The repeated id shows the steps adding up across calls.
SELNONO_GoogleAchievement.Instance.Unlock_Achievement("shots", false);

void PrintShop()
{
    Console.WriteLine("helmets " + string.Join(" ", shop.helmetsBuyState));
    Console.WriteLine("shields " + string.Join(" ", shop.shieldBuyState));
    Console.WriteLine("catapults " + string.Join(" ", shop.catapultBuyState));
}
