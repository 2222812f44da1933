// Stand-in for the uScript visual-scripting runtime: the base of the nodes and graphs, the base of
// the generated graph components, and the attributes that describe nodes to the uScript editor.
using System;
using UnityEngine;

/// <summary>A node or graph: created with new by its graph, handed the graph's object with SetParent.</summary>
public class uScriptLogic
{
	public virtual void SetParent(GameObject parent) { }
}

/// <summary>The base of the generated components that run a graph.</summary>
public class uScriptCode : MonoBehaviour
{
}

[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
public class FriendlyNameAttribute : Attribute
{
	public FriendlyNameAttribute(string name) { }

	public FriendlyNameAttribute(string name, string description) { }
}

[AttributeUsage(AttributeTargets.Class)]
public class NodePath : Attribute { public NodePath(string path) { } }

[AttributeUsage(AttributeTargets.Class)]
public class NodeCopyright : Attribute { public NodeCopyright(string copyright) { } }

[AttributeUsage(AttributeTargets.Class)]
public class NodeAuthor : Attribute { public NodeAuthor(string author, string url) { } }

[AttributeUsage(AttributeTargets.Class)]
public class NodeHelp : Attribute { public NodeHelp(string url) { } }

[AttributeUsage(AttributeTargets.Class)]
public class NodeToolTip : Attribute { public NodeToolTip(string toolTip) { } }

[AttributeUsage(AttributeTargets.Parameter)]
public class SocketState : Attribute { public SocketState(bool visible, bool locked) { } }

[AttributeUsage(AttributeTargets.Parameter)]
public class DefaultValue : Attribute { public DefaultValue(object value) { } }
