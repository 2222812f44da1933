// Stand-in for the HOTween plug-in: the visual editor's component, which holds the tweens it made
// for the scene (handed in by the scene here), and the namespaces of the plug-in's add-ons.
using System.Collections.Generic;
using Holoville.HOTween;
using UnityEngine;

public class HOTweenComponent : MonoBehaviour
{
	public List<Tweener> generatedTweeners = new List<Tweener>();
}

namespace Holoville.HOTween.Plugins
{
}

namespace Holoville.HOTween.Plugins.Core
{
}
