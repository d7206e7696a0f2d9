/*
 * Keeps the game's shared state on the LevelControl.S singleton: the current stage, score,
 * difficulty and ball. DiffcultyControl reads the stage on each call, so changing the stage
 * changes the platform and dead cube turn speeds at once.
 */
using Qarth;
using UnityEngine;

namespace SydaTia.Game
{
	public class LevelControl : TMonoSingleton<LevelControl>
	{
		public int score;
		/// <summary>
		/// Starts on stage 1, whose speeds are both zero.
		/// </summary>
		public TDLevel stage = TDLevelTable.dataList[0];
		public DiffcultyControl diffcultyControl = new DiffcultyControl();
		public BallControl ballControl = new BallControl();

		public int GetStageID()
		{
			return stage.id;
		}
	}

	public class BallControl
	{
		public GameObject mainBall = new GameObject("Ball");
	}

	// Speeds are degrees a second, as a turn about y.
	public class DiffcultyControl
	{
		public Vector3 GetPlatformMotionSpeed()
		{
			return new Vector3(0, LevelControl.S.stage.platformSpeed, 0);
		}

		public Vector3 GetDeadCubeMotionSpeed()
		{
			return new Vector3(0, LevelControl.S.stage.deadCubeSpeed, 0);
		}
	}
}
