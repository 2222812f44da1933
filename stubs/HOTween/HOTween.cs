// Stand-in for the HOTween plug-in (Holoville.HOTween): tweens that move a named field or property
// of an object to a value over time. A hidden object, kept across level loads, advances them each
// frame by the scaled frame time.
using System.Collections.Generic;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType
	{
		EaseOutQuad,
		EaseInQuad,
		EaseInOutQuad,
		EaseOutCirc,
		EaseInOutSine,
	}

	public enum LoopType
	{
		Restart,
		Yoyo,
		Incremental,
	}

	public static class HOTween
	{
		static readonly List<Tweener> s_Tweens = new List<Tweener>();
		static GameObject s_Updater;

		static HOTween()
		{
			EngineLoop.OnReset(delegate { s_Tweens.Clear(); s_Updater = null; });
		}

		/// <summary>Tweens the properties named in inParms of inTarget over inDuration seconds.</summary>
		public static Tweener To(object inTarget, float inDuration, TweenParms inParms)
		{
			if (s_Updater == null)
			{
				s_Updater = new GameObject("HOTween");
				s_Updater.AddComponent<HOTweenUpdater>();
				Object.DontDestroyOnLoad(s_Updater);
			}
			Tweener tweener = new Tweener(inTarget, inDuration, inParms);
			s_Tweens.Add(tweener);
			return tweener;
		}

		internal static void Remove(Tweener inTweener)
		{
			s_Tweens.Remove(inTweener);
		}

		internal static void Update(float inDeltaTime)
		{
			foreach (Tweener tweener in s_Tweens.ToArray())
			{
				tweener.Update(inDeltaTime);
			}
		}
	}

	/// <summary>The hidden component that advances the tweens every frame.</summary>
	class HOTweenUpdater : MonoBehaviour
	{
		void Update()
		{
			HOTween.Update(Time.deltaTime);
		}
	}
}

namespace Holoville.HOTween.Core
{
}
