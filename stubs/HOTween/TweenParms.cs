// Stand-in for the HOTween plug-in: the settings of a tween, chained. HOTween.To copies them, so
// changing them afterwards does not change a tween already made.
using System.Collections.Generic;

namespace Holoville.HOTween
{
	public class TweenParms
	{
		internal class PropData
		{
			public string m_Name;
			public object m_EndValue;
			public bool m_IsRelative;
		}

		internal List<PropData> m_Props = new List<PropData>();
		internal EaseType m_Ease = EaseType.EaseOutQuad;
		internal int m_Loops = 1;
		internal LoopType m_LoopType = LoopType.Restart;
		internal float m_Delay;

		public TweenParms Prop(string inName, object inEndValue)
		{
			return Prop(inName, inEndValue, false);
		}

		public TweenParms Prop(string inName, object inEndValue, bool inIsRelative)
		{
			m_Props.Add(new PropData { m_Name = inName, m_EndValue = inEndValue, m_IsRelative = inIsRelative });
			return this;
		}

		public TweenParms Ease(EaseType inEase)
		{
			m_Ease = inEase;
			return this;
		}

		/// <summary>-1 loops for ever.</summary>
		public TweenParms Loops(int inLoops, LoopType inLoopType)
		{
			m_Loops = inLoops;
			m_LoopType = inLoopType;
			return this;
		}

		public TweenParms Delay(float inDelay)
		{
			m_Delay = inDelay;
			return this;
		}
	}
}
