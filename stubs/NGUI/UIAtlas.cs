// Stand-in for the NGUI plug-in (2.x): an atlas of named sprites. There are no textures, only names.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public class Sprite
	{
		public string name;
	}

	public List<Sprite> spriteList = new List<Sprite>();

	public Sprite GetSprite(string name)
	{
		return spriteList.Find(s => s.name == name);
	}
}
