/*
 * Checks the dead cube and platform against the stub tween clock and pool. On stage 1 the cube
 * stays at zero scale. On stage 2 it grows to full scale, turns 90 degrees in one second and stops
 * turning while disabled. The platform turns 30 degrees a second and plays its burst.
 */
using DG.Tweening;
using Qarth;
using SydaTia.Game;
using UnityEngine;
using Xunit;

public class ItemTests
{
	[Fact]
	public void DeadCubeHidesOnFirstStageAndTurnsOnSecond()
	{
		// LevelControl.S is static and shared between the tests, so each test sets its own stage
		// first.
		LevelControl.S.stage = TDLevelTable.dataList[0];
		LevelControl.S.score = 10;
		var cube = new GameObject("DeadCube").AddComponent<DeadCubeItem>().transform;
		Assert.Equal(Vector3.zero, cube.localScale);
		cube.gameObject.SetActive(false);
		LevelControl.S.stage = TDLevelTable.dataList[1];
		cube.gameObject.SetActive(true);
		Assert.Equal(Vector3.one, cube.localScale);
		DOTween.ManualUpdate(1);
		Assert.Equal(90f, cube.localEulerAngles.y);
		cube.gameObject.SetActive(false);
		DOTween.ManualUpdate(1);
		Assert.Equal(90f, cube.localEulerAngles.y);
	}

	[Fact]
	public void PlatformTurnsAndKeepsHitMarksInThePool()
	{
		LevelControl.S.stage = TDLevelTable.dataList[1];
		var item = Program.MakePlatform();
		item.transform.position = new Vector3(0, 4, 0);
		DOTween.ManualUpdate(1);
		Assert.Equal(30f, item.transform.localEulerAngles.y);
		item.OnBallHit(item.transform, new Vector3(1, 9, 2));
		item.OnBallPowerHit();
		Assert.True(item.GetComponentsInChildren<ParticleSystem>()[0].isPlaying);
		GameObjectPoolMgr.S.Recycle(item.gameObject);
		// Expects the mark at the hit's x and z, 0.1 above the platform's y.
		Assert.Equal(new Vector3(1, 4.1f, 2), GameObjectPoolMgr.S.Allocate("Drawable").transform.position);
	}
}
