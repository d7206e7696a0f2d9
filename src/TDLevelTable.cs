/*
 * Lists the stages by id, each with its platform and dead cube turn speeds.
 */
using System.Collections.Generic;

namespace SydaTia.Game
{
	public class TDLevel
	{
		public int id;
		public float platformSpeed;
		public float deadCubeSpeed;
	}

	public static class TDLevelTable
	{
		/// <summary>
		/// Stage 1 leaves both speeds at zero.
		/// </summary>
		public static List<TDLevel> dataList = new List<TDLevel>
		{
			new TDLevel { id = 1 },
			new TDLevel { id = 2, platformSpeed = 30, deadCubeSpeed = 90 },
		};
	}
}
