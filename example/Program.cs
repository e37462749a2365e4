/*
 * Drives the spinner, services and store components in a plain process as Unity would, adding each
 * and then sending Start; it shows the spinner, prints the wheel's recorded tweens, hides it, then
 * prints values the services and store left in PlayerPrefs.
 */
using System;
using UnityEngine;

public class Program
{
	public static void Main()
	{
		GameObject loading = new GameObject();
		AsyncLevelLoadingAnim spinner = loading.AddComponent<AsyncLevelLoadingAnim>();
		// Set after AddComponent, so Awake ran with no wheel; Start and showme see it.
		spinner.wheel = new GameObject();
		loading.SendMessage("Start");
		spinner.showme();
		Console.WriteLine("wheel active: " + spinner.wheel.activeSelf);
		foreach (string tween in iTween.tweens[spinner.wheel])
		{
			Console.WriteLine("tween: " + tween);
		}
		spinner.hideme();
		Console.WriteLine("wheel active: " + spinner.wheel.activeSelf);

		GameObject services = new GameObject();
		services.AddComponent<GSConfig>();
		services.SendMessage("Start");
		Console.WriteLine("objCollectedCount: " + string.Join(",", PlayerPrefsX.GetIntArray("objCollectedCount")));

		GameObject store = new GameObject();
		store.AddComponent<AndroidInApps>();
		store.SendMessage("Start");
		Console.WriteLine("NoAdsBuy: " + PlayerPrefs.GetInt("NoAdsBuy"));
		Console.WriteLine("unlocked levels: " + PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels, 1));
		Console.WriteLine("unlocked trains: " + PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked, 1));
	}
}
