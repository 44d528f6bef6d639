// Stand-in for the studio's cross-promotion ad system, whose ad server can't be had: it prints what it
// was asked.
using System;
using UnityEngine;

public class IAS_Manager : MonoBehaviour
{
	public static IAS_Manager Instance;

	void Awake() { Instance = this; }

	public void ResetMainBanners() => Console.WriteLine("IAS: main banners reset");
}
