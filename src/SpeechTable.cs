using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's text table: the lines of Resources/SpeechTable.csv, one "ID,text" a line (the text is
/// everything after the first comma), read on first use.
/// </summary>
public static class SpeechTable
{
	private const string PATH = "SpeechTable";

	private static Dictionary<string, string> m_Speeches;

	/// <summary>
	/// The text of inSpeechID; an ID that is not in the table gives the ID itself.
	/// </summary>
	public static string GetSpeech(string inSpeechID)
	{
		string speech;
		if (Speeches.TryGetValue(inSpeechID, out speech))
		{
			return speech;
		}
		return inSpeechID;
	}

	public static bool HasSpeech(string inSpeechID)
	{
		return Speeches.ContainsKey(inSpeechID);
	}

	private static Dictionary<string, string> Speeches
	{
		get
		{
			if (m_Speeches == null)
			{
				m_Speeches = new Dictionary<string, string>();
				TextAsset table = Resources.Load(PATH, typeof(TextAsset)) as TextAsset;
				if (table == null)
				{
					Debug.LogError("Speech table not found: " + PATH);
					return m_Speeches;
				}
				foreach (string line in table.text.Split('\n'))
				{
					int comma = line.IndexOf(',');
					if (comma > 0)
					{
						m_Speeches[line.Substring(0, comma).Trim()] = line.Substring(comma + 1).TrimEnd('\r');
					}
				}
			}
			return m_Speeches;
		}
	}
}
