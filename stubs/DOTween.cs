// Stand-in for DOTween: tweens move on only when ManualUpdate is called.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public enum RotateMode { FastBeyond360 }

	public enum LoopType { Incremental }

	public class Tweener
	{
		internal Transform m_Target;
		internal Vector3 m_Start, m_Change;
		internal float m_Duration, m_Time;

		// Callers loop forever, incrementally, so time just runs on.
		public Tweener SetLoops(int loops, LoopType loopType)
		{
			// Both arguments are ignored here, unlike DOTween, which stores the loop settings; in
			// this stub the rotation just keeps extrapolating past the duration.
			return this;
		}
	}

	public static class DOTween
	{
		static List<Tweener> s_Tweens = new List<Tweener>();

		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
		{
			var tween = new Tweener { m_Target = target, m_Start = target.localEulerAngles, m_Change = endValue + target.localEulerAngles * -1, m_Duration = duration };
			s_Tweens.Add(tween);
			return tween;
		}

		public static void DOKill(this Component target)
		{
			s_Tweens.RemoveAll(tween => tween.m_Target == target.transform);
		}

		public static void ManualUpdate(float deltaTime)
		{
			foreach (var tween in s_Tweens)
			{
				tween.m_Time += deltaTime;
				tween.m_Target.localEulerAngles = tween.m_Start + tween.m_Change * (tween.m_Time / tween.m_Duration);
			}
		}
	}
}
