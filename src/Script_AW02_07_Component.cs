using UnityEngine;

/// <summary>
/// Runs the Script_AW02_07 graph on its object: the graph's variables are set on it in the scene,
/// and the Unity messages are handed on to the graph.
/// </summary>
public class Script_AW02_07_Component : uScriptCode
{
	public Script_AW02_07 ExposedVariables = new Script_AW02_07();
	
	void Awake()
	{
		ExposedVariables.Awake();
		ExposedVariables.SetParent(gameObject);
	}
	
	void Start() { ExposedVariables.Start(); }
	
	void OnEnable() { ExposedVariables.OnEnable(); }
	
	void OnDisable() { ExposedVariables.OnDisable(); }
	
	void Update() { ExposedVariables.Update(); }
	
	void OnDestroy() { ExposedVariables.OnDestroy(); }
}
