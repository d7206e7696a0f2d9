/*
 * On enable, resets scale, then hides the cube on the first table stage while score is at most 10,
 * or else spins it endlessly at a difficulty-chosen speed; disabling stops its tweens.
 */
using UnityEngine;
using Qarth;
using DG.Tweening;

namespace SydaTia.Game
{
	public class DeadCubeItem : MonoBehaviour
	{
		private Vector3 m_MotionSpeed;

		private void OnEnable()
		{
			transform.localScale=Vector3.one;
			if ((LevelControl.S.GetStageID()==TDLevelTable.dataList[0].id)&&(LevelControl.S.score<=10))
			{
				transform.localScale=Vector3.zero;
				return;
			}
			m_MotionSpeed=  LevelControl.S.diffcultyControl.GetDeadCubeMotionSpeed();

			// Only the y component decides whether the cube spins.
			if(m_MotionSpeed.y!=0)
			{
				transform.DOKill();
				// Each one-second incremental loop adds the speed vector again, so it is degrees
				// per second.
				transform.DOLocalRotate(this.m_MotionSpeed+transform.localEulerAngles,1,RotateMode.FastBeyond360).SetLoops(-1,LoopType.Incremental);
			}
			else
			{
				transform.DOKill();
			}
		}
		
		private void OnDisable()
		{
			transform.DOKill();
		}
	}

	
}
