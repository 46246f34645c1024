// The start: does the engine's part as host. It runs the menu, then plays one level (the first
// argument, 1 by default) into its end zone until it is won, printing what the player would see.
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

int number = args.Length > 0 ? int.Parse(args[0]) : 1;
Advertisement.Initialize("game");

Bus_Selection menu = Scenes.Menu();
Host.Run(0.1f);
menu.BusSelect();
Console.WriteLine("Menu: level canvas " + (menu.LevelCanvas.enabled ? "open" : "closed"));
menu.back();
Console.WriteLine("Menu: level canvas " + (menu.LevelCanvas.enabled ? "open" : "closed"));

manage level = Scenes.Level(number);
GamePoint vehicle = Scenes.Vehicle(level);
RCC_CarControllerV3 car = vehicle.GetComponent<RCC_CarControllerV3>();
Collider endZone = Scenes.Zone("EndBox");
Host.Run(1);
Console.WriteLine("Level " + number + ": instructions shown, clock " + vehicle.timing.text);
level.instremove();
car.speed = 12;
Host.Run(20);
Console.WriteLine("Driving, clock " + vehicle.timing.text);
vehicle.gameObject.SendMessage("OnTriggerEnter", endZone);
Console.WriteLine("Into the end zone at speed 12: bad move text " + (vehicle.badMoveTxt.activeSelf ? "shown" : "hidden"));
car.speed = 0;
while (!vehicle.EndCanvas.enabled) { Scenes.Stay(vehicle, endZone, 0.1f); }
Console.WriteLine("Stood still, clock " + vehicle.timing.text);
Host.Run(1);
Console.WriteLine("Win canvas: level " + (vehicle.imageComplete.activeSelf ? "complete" : "failed")
    + ", stars " + (vehicle.star1.enabled ? "*" : "") + (vehicle.star2.enabled ? "*" : "") + (vehicle.star3.enabled ? "*" : "")
    + ", sound " + (AudioListener.volume > 0 ? "on" : "off"));
Console.WriteLine("L" + number + "Star = " + PlayerPrefs.GetInt("L" + number + "Star") + ", LevelNumber = " + PlayerPrefs.GetInt("LevelNumber"));
Host.Run(2);
Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
