// Stand-in for the Qarth framework: singletons and the object pool.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Qarth
{
	public class TMonoSingleton<T> : MonoBehaviour where T : TMonoSingleton<T>, new()
	{
		static T s_Instance;

		public static T S => s_Instance ??= new GameObject(typeof(T).Name).AddComponent<T>();
	}

	public class PoolObjectComponent : MonoBehaviour
	{
		public virtual void OnReset2Cache()
		{
		}
	}

	public class GameObjectPoolMgr : TMonoSingleton<GameObjectPoolMgr>
	{
		List<GameObject> m_Cache = new List<GameObject>();

		// The "Drawable" mark's art is missing: a blank object is its placeholder.
		public GameObject Allocate(string name)
		{
			var obj = m_Cache.Find(cached => cached.name == name);
			if (obj == null)
			{
				return new GameObject(name);
			}
			m_Cache.Remove(obj);
			obj.SetActive(true);
			return obj;
		}

		public void Recycle(GameObject obj)
		{
			foreach (var item in obj.transform.GetComponentsInChildren<PoolObjectComponent>())
			{
				item.OnReset2Cache();
			}
			obj.SetActive(false);
			m_Cache.Add(obj);
		}
	}

	public static class RandomHelper
	{
		public static int Range(int min, int max) => Random.Shared.Next(min, max);
	}
}
