/*
 * A pooled level-map piece that, when enabled, resets its scale and may spin endlessly by an angle
 * from the difficulty control, and stops that tween when disabled. Ball hits take "Drawable"
 * objects from the pool, parent them under a given root and track them in a list so they can be
 * returned together. A power hit restarts a particle effect, and resetting to the pool clears that
 * particle and recycles every tracked hit object.
 */
using DG.Tweening;
using Qarth;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SydaTia.Game
{
    /// <summary>
    /// 组成关卡地图的每一个基本物体
    /// 区分不同颜色的位置
    /// </summary>
    public class PlatformItem : PoolObjectComponent
    {
        [SerializeField]
        Transform m_BoomRoot;

        /// <summary>
        /// 所有的子对象
        /// </summary>
        [SerializeField]
        List<Transform> m_AllChildrenItems = new List<Transform>();

        /// <summary>
        /// 所有会改变颜色的render
        /// </summary>
        [SerializeField]
        PlatformRender[] m_PlatformRenders;

        [SerializeField]
        ParticleSystem m_PowerFulHitEffect;

        Vector3 m_SelfPosition;
        protected Vector3 selfPosition
        {
            get { return transform.position; }
            set { m_SelfPosition = value; }
        }

        protected PlatformRender[] platformRenderer
        {
            get
            {
                // The child search runs only when the serialized array is null; an empty
                // serialized array is returned as it is.
                if (m_PlatformRenders == null)
                {
                    m_PlatformRenders = GetComponentsInChildren<PlatformRender>();
                }
                return m_PlatformRenders;
            }
        }

        Transform m_MainBall;
        private List<GameObject> m_HitEffect;

        void Start()
        {
            m_MainBall = TMonoSingleton<LevelControl>.S.ballControl.mainBall.transform;

            // GetComponentsInChildren also returns this object's own transform, and the results
            // are appended to whatever list was serialized.
            m_AllChildrenItems.AddRange(transform.GetComponentsInChildren<Transform>());
        }

        private Vector3 m_DiffMotionAngle;

        void OnEnable()
        {
            transform.localScale = Vector3.one;
            m_DiffMotionAngle = TMonoSingleton<LevelControl>.S.diffcultyControl.GetPlatformMotionSpeed();
            // Only a nonzero y starts a rotation, and DOKill first keeps a re-enabled pooled
            // object from stacking tweens. Each one-second loop turns by the angle again, so y =
            // 30 gives 30 degrees per second.
            if (m_DiffMotionAngle.y != 0)
            {
                transform.DOKill();
                transform.DOLocalRotate(m_DiffMotionAngle + transform.localEulerAngles, 1.0f, RotateMode.FastBeyond360).SetLoops(-1, LoopType.Incremental);
            }
            else
            {
                transform.DOKill();
            }
        }

        void OnDisable()
        {
            transform.DOKill();
        }

        public void ChangeColor()
        {

        }

        public void RecycleAllHitEffect()
        {
            if (m_HitEffect == null)
            {
                return;
            }
            // Going backwards keeps RemoveAt from shifting entries still to be visited, and the
            // list ends empty but stays allocated.
            for (int i = m_HitEffect.Count - 1; i >= 0; i--)
            {
                GameObjectPoolMgr.S.Recycle(m_HitEffect[i]);
                m_HitEffect.RemoveAt(i);
            }
        }

        #region 碰撞算法
        public void OnBallHit(Transform hitRoot, Vector3 worldPosition)
        {
            if (m_HitEffect == null)
            {
                m_HitEffect = new List<GameObject>();
            }
            GameObject effect = GameObjectPoolMgr.S.Allocate("Drawable");
            m_HitEffect.Add(effect);
            effect.transform.SetParent(hitRoot);
            effect.transform.position = worldPosition;
            effect.transform.rotation = Quaternion.Euler(0, RandomHelper.Range(0, 360), 0);
            // Only local y is forced to 0.1 under hitRoot, keeping the hit's x and z, so the mark
            // sits just above the root.
            var pos = effect.transform.localPosition;
            pos.y = 0.1f;
            effect.transform.localPosition = pos;
        }

        public void OnBallPowerHit()
        {
            // Clearing before Play restarts the effect from empty, even if it is still playing.
            m_PowerFulHitEffect.Clear();
            m_PowerFulHitEffect.Play();
        }
        #endregion

        public override void OnReset2Cache()
        {
            m_PowerFulHitEffect.Clear();
            RecycleAllHitEffect();
        }
    }
}
