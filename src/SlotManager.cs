using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The game's save store. The "Local" values stay on this device: they are XML-serialised into
/// PlayerPrefs under their key.
/// </summary>
public static class SlotManager
{
	/// <summary>
	/// Synchronizes the saved game with cloud save.
	/// </summary>
	public static void HandleCloudSynchronization()
	{
		Debug.Log("Cloud synchronization");
		CloudSave.Synchronize();
	}
	
	/// <summary>
	/// Reads a value saved with SaveLocal; the type's default when the key is missing or unreadable.
	/// </summary>
	public static T LoadLocal<T>(string inKey)
	{
		if (!PlayerPrefs.HasKey(inKey))
			return default(T);
		try
		{
			using (StringReader reader = new StringReader(PlayerPrefs.GetString(inKey)))
				return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
		}
		catch (System.InvalidOperationException e)
		{
			Debug.LogError("SlotManager: cannot read " + inKey + ": " + e.Message);
			return default(T);
		}
	}
	
	public static void SaveLocal<T>(string inKey, T inValue)
	{
		using (StringWriter writer = new StringWriter())
		{
			new XmlSerializer(typeof(T)).Serialize(writer, inValue);
			PlayerPrefs.SetString(inKey, writer.ToString());
		}
	}
	
	public static void DeleteKeyLocal(string inKey)
	{
		PlayerPrefs.DeleteKey(inKey);
	}
	
	/// <summary>
	/// Writes the saved game at once and synchronizes it with cloud save.
	/// </summary>
	public static void ForceSave()
	{
		PlayerPrefs.Save();
		HandleCloudSynchronization();
	}
	
	public static int GetIntLocal(string inKey, int inDefault)
	{
		return PlayerPrefs.GetInt(inKey, inDefault);
	}
	
	public static void SetIntLocal(string inKey, int inValue)
	{
		PlayerPrefs.SetInt(inKey, inValue);
	}
	
	public static string GetStringLocal(string inKey, string inDefault)
	{
		return PlayerPrefs.GetString(inKey, inDefault);
	}
	
	public static void SetStringLocal(string inKey, string inValue)
	{
		PlayerPrefs.SetString(inKey, inValue);
	}
}
