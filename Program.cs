// Plays the engine's part: turns a platform and a dead cube, then hits the platform.
using System;
using System.Reflection;
using DG.Tweening;
using Qarth;
using SydaTia.Game;
using UnityEngine;

// Drives the items with no engine loop: picks a stage and score from the command line, builds a
// platform and a dead cube, advances every tween by two seconds and prints their turn, then hits
// the platform, recycles it and prints the pooled "Drawable" mark and the burst state. Stage
// numbers in args[0] are 1-based, so "2" picks dataList[1].
LevelControl.S.stage = TDLevelTable.dataList[int.Parse(args[0]) - 1];
LevelControl.S.score = int.Parse(args[1]);
var item = Program.MakePlatform();
var cube = new GameObject("DeadCube").AddComponent<DeadCubeItem>().transform;
DOTween.ManualUpdate(2);
Console.WriteLine($"platform turned {item.transform.localEulerAngles.y}, dead cube {cube.localEulerAngles.y}, scale {cube.localScale.x}");
item.OnBallHit(item.transform, new Vector3(1, 9, 2));
item.OnBallPowerHit();
GameObjectPoolMgr.S.Recycle(item.gameObject);
var mark = GameObjectPoolMgr.S.Allocate("Drawable").transform.position;
Console.WriteLine($"mark at {mark.x} {mark.y} {mark.z}, burst played {item.GetComponentsInChildren<ParticleSystem>()[0].isPlaying}");

public partial class Program
{
	public static PlatformItem MakePlatform()
	{
		var platform = new GameObject("Platform");
		var item = platform.AddComponent<PlatformItem>();
		// The engine fills serialized fields.
		typeof(PlatformItem).GetField("m_PowerFulHitEffect", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(item, platform.AddComponent<ParticleSystem>());
		// The returned item's burst effect is a ParticleSystem on the platform object itself, so
		// the last print finds it as the first ParticleSystem among the platform's children.
		return item;
	}
}
