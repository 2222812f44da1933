// Stand-in for the HOTween plug-in: one running tween. Start values are read when the delay is
// over; the properties are set in the order they were given, so a later one of the same name wins.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
	public class Tweener
	{
		class Prop
		{
			public TweenParms.PropData m_Data;
			public FieldInfo m_Field;
			public PropertyInfo m_Property;
			public object m_Start;
			public object m_End;
		}

		readonly object m_Target;
		readonly float m_Duration;
		readonly EaseType m_Ease;
		readonly int m_Loops;
		readonly LoopType m_LoopType;
		readonly float m_Delay;
		readonly List<Prop> m_Props = new List<Prop>();
		float m_Elapsed;
		bool m_Started;

		public bool isComplete { get; private set; }

		/// <summary>The name that the tween is found by.</summary>
		public string id { get; set; }

		/// <summary>Whether a complete tween is killed.</summary>
		public bool autoKillOnComplete { get; set; } = true;

		public bool isPaused { get; private set; }

		public float delay { get { return m_Delay; } }

		internal Tweener(object inTarget, float inDuration, TweenParms inParms)
		{
			m_Target = inTarget;
			m_Duration = inDuration;
			m_Ease = inParms.m_Ease;
			m_Loops = inParms.m_Loops;
			m_LoopType = inParms.m_LoopType;
			m_Delay = inParms.m_Delay;
			foreach (TweenParms.PropData data in inParms.m_Props)
			{
				m_Props.Add(new Prop { m_Data = data });
			}
		}

		public void Kill()
		{
			HOTween.Remove(this);
		}

		public void Play()
		{
			isPaused = false;
		}

		public void Pause()
		{
			isPaused = true;
		}

		/// <summary>Back to the start, delay included, and paused.</summary>
		public void Rewind()
		{
			m_Elapsed = 0f;
			isComplete = false;
			isPaused = true;
			if (m_Started)
			{
				foreach (Prop prop in m_Props)
				{
					SetValue(prop, prop.m_Start);
				}
			}
		}

		/// <summary>Back to the start and playing.</summary>
		public void Restart()
		{
			Rewind();
			Play();
		}

		/// <summary>Waits until the tween is complete.</summary>
		public System.Collections.IEnumerator WaitForCompletion()
		{
			while (!isComplete)
			{
				yield return null;
			}
		}

		internal void Update(float inDeltaTime)
		{
			// a destroyed target ends its tweens
			if (m_Target is UnityEngine.Object && (UnityEngine.Object)m_Target == null)
			{
				Kill();
				return;
			}
			if (isPaused || isComplete)
			{
				return;
			}

			m_Elapsed += inDeltaTime;
			float time = m_Elapsed - m_Delay;
			if (time < 0f)
			{
				return;
			}

			if (!m_Started)
			{
				m_Started = true;
				foreach (Prop prop in m_Props)
				{
					Startup(prop);
				}
			}

			int loop = m_Duration > 0f ? (int)(time / m_Duration) : int.MaxValue;
			float position = m_Duration > 0f ? time / m_Duration - loop : 1f;
			if (m_Loops >= 0 && loop >= m_Loops)
			{
				loop = Math.Max(m_Loops - 1, 0);
				position = 1f;
				isComplete = true;
			}

			if (m_LoopType == LoopType.Yoyo && loop % 2 == 1)
			{
				position = 1f - position;
			}
			float amount = Ease(position);
			if (m_LoopType == LoopType.Incremental)
			{
				amount += loop;
			}

			foreach (Prop prop in m_Props)
			{
				SetValue(prop, Lerp(prop.m_Start, prop.m_End, amount));
			}

			if (isComplete && autoKillOnComplete)
			{
				Kill();
			}
		}

		void Startup(Prop inProp)
		{
			Type type = m_Target.GetType();
			inProp.m_Field = type.GetField(inProp.m_Data.m_Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (inProp.m_Field == null)
			{
				inProp.m_Property = type.GetProperty(inProp.m_Data.m_Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			Type valueType = inProp.m_Field != null ? inProp.m_Field.FieldType : inProp.m_Property.PropertyType;
			inProp.m_Start = inProp.m_Field != null ? inProp.m_Field.GetValue(m_Target) : inProp.m_Property.GetValue(m_Target, null);
			object end = valueType == typeof(float) ? Convert.ToSingle(inProp.m_Data.m_EndValue) : inProp.m_Data.m_EndValue;
			inProp.m_End = inProp.m_Data.m_IsRelative ? Lerp(inProp.m_Start, end, 1f, true) : end;
		}

		void SetValue(Prop inProp, object inValue)
		{
			if (inProp.m_Field != null)
			{
				inProp.m_Field.SetValue(m_Target, inValue);
			}
			else
			{
				inProp.m_Property.SetValue(m_Target, inValue, null);
			}
		}

		/// <summary>inStart + (inEnd - inStart) * inAmount, or inStart + inEnd * inAmount when inAdd.</summary>
		static object Lerp(object inStart, object inEnd, float inAmount, bool inAdd = false)
		{
			// Only float, Vector3 and Color values are blended in this stub; a value of any other
			// type, such as the Vector2, int or Quaternion properties that HOTween tweens through
			// its plug-ins, reaches the Color cast and throws.
			if (inStart is float)
			{
				float s = (float)inStart, e = (float)inEnd;
				return s + (inAdd ? e : e - s) * inAmount;
			}
			if (inStart is Vector3)
			{
				Vector3 s = (Vector3)inStart, e = (Vector3)inEnd;
				return s + (inAdd ? e : e - s) * inAmount;
			}
			Color cs = (Color)inStart, ce = (Color)inEnd;
			return cs + (inAdd ? ce : ce - cs) * inAmount;
		}

		float Ease(float t)
		{
			switch (m_Ease)
			{
				case EaseType.EaseInQuad: return t * t;
				case EaseType.EaseInOutQuad: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
				case EaseType.EaseOutCirc: return Mathf.Sqrt(1f - (t - 1f) * (t - 1f));
				case EaseType.EaseInOutSine: return -0.5f * (Mathf.Cos(Mathf.PI * t) - 1f);
				default: return t * (2f - t);
			}
		}
	}
}
