/*
 * Launches the win fireworks. Each Start spawns Count firework objects from a prefab under Parent,
 * places each at a random local spot at depth Z, and pairs it with a started SimpleAnimator
 * lasting LifeTime seconds. OnUpdate advances every timer, then removes the finished pairs and
 * destroys their objects. Calling Start again while earlier bursts are alive just adds to the
 * list.
 */
using System.Collections.Generic;
using UnityEngine;
using Utils;
using Random = System.Random;

namespace GameLogic
{
	/// <summary>
	/// Launches the win fireworks: a volley of bursts at random spots over the field, each removed
	/// after its lifetime.
	/// </summary>
	public class FireworkManager
	{
		private const int Count = 5;
		private const float LifeTime = 2f;

		private readonly GameObject Parent;
		private readonly float Z;
		private readonly Random Random = new Random();
		private readonly List<KeyValuePair<GameObject, SimpleAnimator>> FireworkList = new List<KeyValuePair<GameObject, SimpleAnimator>>();

		public FireworkManager(GameObject parent, float z)
		{
			Parent = parent;
			Z = z;
		}

		public void Start()
		{
			foreach (var i in Count.Traverse())
			{
				var firework = RenderHelper.CreateGameObject("HogGameplay/Firework");
				// Passing false keeps the prefab's local transform, so it is interpreted relative
				// to Parent.
				firework.transform.SetParent(Parent.transform, false);
				// Next's upper bound is exclusive, so x falls in -1000..999 and y in -400..499.
				firework.transform.localPosition = new Vector3(Random.Next(-1000, 1000), Random.Next(-400, 500), Z);
				var life = new SimpleAnimator(LifeTime);
				life.Start();
				FireworkList.Add(new KeyValuePair<GameObject, SimpleAnimator>(firework, life));
			}
		}

		public void OnUpdate(float elapse)
		{
			foreach (var firework in FireworkList)
			{
				firework.Value.OnUpdate(elapse);
			}
			// Pairs whose timer has finished leave the list, and the second lambda destroys the
			// scene object of each one.
			FireworkList.RemoveAll(f => f.Value.Finished, f => RenderHelper.DestroyGameObject(f.Key));
		}
	}
}
