/*
 * Stand-in for the device notification plugin: nothing reaches a device; the scheduled
 * notification is logged.
 */
using UnityEngine;

public static class LocalNotification
{
	public static void SendRepeatingNotification(int id, long delay, long timeout, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon)
	{
		Debug.Log("notification " + id + " in " + delay + " s, then every " + timeout + " s: " + title + ": " + message);
	}
}
