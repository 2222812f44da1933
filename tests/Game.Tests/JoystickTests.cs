/*
 * Tests JoystickManager's pad detection, saved mapping and remapping menu by setting Input names
 * and axes and stepping frames through EngineLoop. The constructor clears the manager's static
 * state and subscribes three handlers that record connect, disconnect and mapping-change events,
 * and Dispose removes them, so each test sees only its own events. The menu tests build the
 * options scene in code with BuildMenu. They then reach each row by its generated name and drive
 * rows and the popup with SendMessage.
 */
using System;
using UnityEngine;
using Xunit;

public class JoystickTests : IDisposable
{
	/// <summary>
	/// Reported pad names: one is matched to a model-specific layout in the detection test, and the
	/// other selects the layout the menu test reads its default bindings from.
	/// </summary>
	private const string NVIDIA = "NVIDIA Corporation NVIDIA Controller";
	private const string PS3 = "Sony PLAYSTATION(R)3 Controller";

	/// <summary>
	/// Written by the handlers below: the last connected name and running counts of disconnect and
	/// mapping-change events, which the tests compare before and after a step.
	/// </summary>
	private string m_Connected;
	private int m_Disconnects;
	private int m_MappingChanges;
	/// <summary>
	/// Set by BuildMenu so the row helpers and asserts can reach the menu object, the popup, the
	/// row grid and the pad-name label.
	/// </summary>
	private GameObject m_Menu;
	private GameObject m_PopUp;
	private Transform m_Grid;
	private UILabel m_NameLabel;

	public JoystickTests()
	{
		EngineLoop.Reset();
		// the manager keeps its pad in static state: start every test with none connected
		JoystickManager.ResetToDefaults();
		// The handlers are added after the reset, so events raised by that reset are not counted.
		// The events are static, so Dispose must remove them or they would keep firing into
		// earlier test instances.
		JoystickManager.OnJoystickConnected += OnConnected;
		JoystickManager.OnJoystickDisconnected += OnDisconnected;
		JoystickManager.OnJoystickMappingChanged += OnMappingChanged;
	}

	public void Dispose()
	{
		JoystickManager.OnJoystickConnected -= OnConnected;
		JoystickManager.OnJoystickDisconnected -= OnDisconnected;
		JoystickManager.OnJoystickMappingChanged -= OnMappingChanged;
	}

	private void OnConnected(string inName) { m_Connected = inName; }
	private void OnDisconnected() { m_Disconnects++; }
	private void OnMappingChanged() { m_MappingChanges++; }

	/// <summary>
	/// The helpers below find children by these names ("2Axis/Button", "Remove", "Cancel"), so the
	/// names must match.
	/// </summary>
	private static GameObject Child(GameObject inParent, string inName)
	{
		GameObject go = new GameObject(inName);
		go.transform.parent = inParent.transform;
		return go;
	}

	/// <summary>The options scene: stretched parent, clipped panel with a grid holding the row template, and the popup.</summary>
	private JoystickUserMapping BuildMenu()
	{
		// The popup starts hidden; pressing a row is expected to show it and a capture, Remove or
		// Cancel to hide it again.
		m_PopUp = new GameObject("PopUp");
		m_PopUp.SetActive(false);
		JoystickUserReMappingDialog dialog = m_PopUp.AddComponent<JoystickUserReMappingDialog>();
		dialog.m_DescriptionLabel = Child(m_PopUp, "Label").AddComponent<UILabel>();
		// The dialog's base text: after a row press the test expects the row's description
		// appended after two newlines, as "Press a button\n\n[ffaa66]Fire Button".
		dialog.m_DescriptionLabel.text = "Press a button";
		Child(m_PopUp, "Cancel");
		Child(m_PopUp, "Remove");

		GameObject options = new GameObject("Options");
		// A fixed 640x480 scale on the parent, with its UIStretch disabled so nothing rescales it
		// during the test.
		options.transform.localScale = new Vector3(640f, 480f, 1f);
		options.AddComponent<UIStretch>().enabled = false;
		m_Menu = Child(options, "Mapping");
		// Kept inactive while the component's references are assigned, and activated only once all
		// of them are set.
		m_Menu.SetActive(false);
		JoystickUserMapping menu = m_Menu.AddComponent<JoystickUserMapping>();
		GameObject panel = Child(m_Menu, "Panel");
		menu.m_Panel = panel.AddComponent<UIPanel>();
		menu.m_Panel.clipRange = new Vector4(0f, 0f, 400f, 300f);
		panel.AddComponent<SpringPanel>();
		panel.AddComponent<UIDraggablePanel>();
		menu.m_Grid = Child(panel, "Grid").AddComponent<UIGrid>();
		m_Grid = menu.m_Grid.transform;
		// The template row sits in the grid, so the grid's child count includes it; the menu test
		// subtracts one and expects 19 generated rows.
		menu.m_Template = Child(m_Grid.gameObject, "Template");
		// Row layout the helpers read: 1Description holds the axis text, and 2Axis/Button holds
		// the binding label and is the object a press is sent with.
		Child(menu.m_Template, "1Description").AddComponent<UILabel>();
		Child(Child(menu.m_Template, "2Axis"), "Button").AddComponent<UILabel>();
		m_NameLabel = Child(m_Menu, "Name").AddComponent<UILabel>();
		menu.m_JoystickName = m_NameLabel;
		menu.m_PopUp = dialog;
		m_Menu.SetActive(true);
		return menu;
	}

	/// <summary>
	/// Rows are named "Item_" plus the axis' integer value, so the lookup depends on the enum's
	/// numbering.
	/// </summary>
	private GameObject Row(JoystickMapping.Axes inAxis)
	{
		return m_Grid.Find("Item_" + (int)inAxis).gameObject;
	}

	private string Binding(JoystickMapping.Axes inAxis)
	{
		return Row(inAxis).transform.Find("2Axis").GetComponentInChildren<UILabel>().text;
	}

	private void PressRow(JoystickMapping.Axes inAxis)
	{
		// The row's button object is the message argument; the menu is expected to open the popup
		// for that row's axis.
		m_Menu.SendMessage("OnButtonPressed", Row(inAxis).transform.Find("2Axis/Button").gameObject);
	}

	[Fact]
	public void DetectionPicksTheModelLayoutAndReadsMappedAxes()
	{
		// A known name: one second of frames is enough for the connect event and the model's own
		// layout, under which JB1 drives Reload.
		Input.SetJoystickNames(PS3);
		new GameObject("JoystickManager").AddComponent<JoystickManager>();
		EngineLoop.Run(1f);
		Assert.Equal(PS3, m_Connected);
		Assert.True(JoystickManager.IsJoystickConnected());
		Assert.Same(JoystickMapping.PS3_MAPPING, JoystickManager.GetActualMapping());
		Input.SetAxis("JB1", 1f);
		Assert.Equal(1f, JoystickManager.GetAxis(JoystickMapping.Axes.Reload));

		Input.SetJoystickNames();
		// With no names, the test expects a single disconnect within six seconds and the "Not
		// Connected" name.
		EngineLoop.Run(6f);
		Assert.Equal(1, m_Disconnects);
		Assert.False(JoystickManager.IsJoystickConnected());
		Assert.Equal("Not Connected", JoystickManager.GetJoystickName());

		// the engine may keep an empty name where the pad was
		m_Connected = null;
		// An empty string in the slot must count as no pad: no connect event is raised, so
		// m_Connected stays null.
		Input.SetJoystickNames(string.Empty);
		EngineLoop.Run(6f);
		Assert.False(JoystickManager.IsJoystickConnected());
		Assert.Null(m_Connected);
	}

	[Fact]
	public void DetectionFallsBackForAnUnknownPadAndDropsAReplacedOne()
	{
		Input.SetJoystickNames("Some Pad");
		// ResetToDefaults alone, with no manager component yet, is expected to detect the pad and
		// raise the connect event; an unknown name gets the fallback layout.
		JoystickManager.ResetToDefaults();
		Assert.Equal("Some Pad", m_Connected);
		Assert.Same(JoystickMapping.FALLBACK_JOYSTICK_MAPPING, JoystickManager.GetActualMapping());

		// another pad in the first slot counts as a disconnect; the next poll connects it
		new GameObject("JoystickManager").AddComponent<JoystickManager>();
		Input.SetJoystickNames(PS3);
		// One second in, only the disconnect has happened; five more seconds bring the connect for
		// the new name.
		EngineLoop.Run(1f);
		Assert.Equal(1, m_Disconnects);
		Assert.False(JoystickManager.IsJoystickConnected());
		EngineLoop.Run(5f);
		Assert.Equal(PS3, m_Connected);
	}

	[Fact]
	public void SavedMappingIsUsedByANewManagerUntilReset()
	{
		// Cloned so the edits do not touch the shared default array, which the final assert
		// compares by reference.
		string[] mine = (string[])JoystickMapping.PS3_MAPPING.Clone();
		mine[(int)JoystickMapping.Axes.Fire] = "JB9";
		// An empty entry leaves Aim unbound: later JB5 is held as well, and Aim must still read 0
		// raw.
		mine[(int)JoystickMapping.Axes.Aim] = string.Empty;
		JoystickManager.SaveMapping(mine);
		string stored = PlayerPrefs.GetString("KEY_JOYSTICK_MAPPING");

		// a new run of the game: the device's store keeps the saved mapping
		EngineLoop.Reset();
		// The string is copied out before the reset and written back after it, so only the
		// persisted mapping carries into the new run.
		PlayerPrefs.SetString("KEY_JOYSTICK_MAPPING", stored);
		Input.SetJoystickNames(PS3);
		new GameObject("JoystickManager").AddComponent<JoystickManager>();
		EngineLoop.Run(1f);
		Assert.Equal(PS3, m_Connected);
		// Assert.Equal compares the arrays element by element; the loaded mapping need not be the
		// same instance as the saved one.
		Assert.Equal(mine, JoystickManager.GetActualMapping());
		Input.SetAxis("JB9", 1f);
		Input.SetAxis("JB5", 1f);
		Assert.Equal(1f, JoystickManager.GetAxis(JoystickMapping.Axes.Fire));
		Assert.Equal(0f, JoystickManager.GetAxisRaw(JoystickMapping.Axes.Aim));

		int changes = m_MappingChanges;
		// A reset must raise the mapping-changed event, restore the default layout instance and
		// delete the saved key.
		JoystickManager.ResetToDefaults();
		Assert.True(m_MappingChanges > changes);
		Assert.Same(JoystickMapping.PS3_MAPPING, JoystickManager.GetActualMapping());
		Assert.False(PlayerPrefs.HasKey("KEY_JOYSTICK_MAPPING"));
	}

	[Fact]
	public void RemappingMenuRebindsUnbindsCancelsAndSaves()
	{
		Input.SetJoystickNames(NVIDIA);
		JoystickManager.ResetToDefaults();
		BuildMenu();
		// Labels read "Button N" for a JBN entry and "Axis N" with its sign for a JAN entry, e.g.
		// "Button 7" for Fire and "Axis 2-" for MoveForwardBackward.
		Assert.Equal(NVIDIA, m_NameLabel.text);
		Assert.Equal(19, m_Grid.childCount - 1);
		Assert.Equal("Fire Button", Row(JoystickMapping.Axes.Fire).transform.Find("1Description").GetComponent<UILabel>().text);
		Assert.Equal("Button 7", Binding(JoystickMapping.Axes.Fire));
		Assert.Equal("Axis 2-", Binding(JoystickMapping.Axes.MoveForwardBackward));

		PressRow(JoystickMapping.Axes.Fire);
		Assert.True(m_PopUp.activeSelf);
		Assert.Equal("Press a button\n\n[ffaa66]Fire Button", m_PopUp.GetComponentInChildren<UILabel>().text);
		// A frame passes with nothing held; in the next frame a button and two axes are down
		// together, and the expected binding is JA7-, the axis at 0.8, not the button or the axis
		// at 0.4.
		EngineLoop.Step(0.02f);
		Input.SetAxis("JB3", 1f);
		Input.SetAxis("JA5+", 0.4f);
		Input.SetAxis("JA7-", 0.8f);
		EngineLoop.Step(0.02f);
		Assert.False(m_PopUp.activeSelf);
		Assert.Equal("Axis 7-", Binding(JoystickMapping.Axes.Fire));
		// Released so later captures do not see these inputs.
		Input.SetAxis("JB3", 0f);
		Input.SetAxis("JA5+", 0f);
		Input.SetAxis("JA7-", 0f);

		PressRow(JoystickMapping.Axes.Aim);
		// Remove unbinds at once: the popup closes and the row's label becomes empty.
		m_PopUp.SendMessage("OnRemoveButtonPressed", m_PopUp.transform.Find("Remove").gameObject);
		Assert.False(m_PopUp.activeSelf);
		Assert.Equal(string.Empty, Binding(JoystickMapping.Axes.Aim));

		PressRow(JoystickMapping.Axes.Reload);
		// Cancel closes the popup after one frame and leaves Reload on its earlier binding,
		// "Button 3".
		m_PopUp.SendMessage("OnCancelButtonPressed", m_PopUp.transform.Find("Cancel").gameObject);
		EngineLoop.Step(0.02f);
		Assert.False(m_PopUp.activeSelf);
		Assert.Equal("Button 3", Binding(JoystickMapping.Axes.Reload));

		// After saving, the manager's mapping holds the menu's edits: Fire JA7-, Aim empty, Reload
		// JB3.
		m_Menu.SendMessage("OnSaveClicked", m_Menu);
		Assert.Equal("JA7-", JoystickManager.GetActualMapping()[(int)JoystickMapping.Axes.Fire]);
		Assert.Equal(string.Empty, JoystickManager.GetActualMapping()[(int)JoystickMapping.Axes.Aim]);
		Assert.Equal("JB3", JoystickManager.GetActualMapping()[(int)JoystickMapping.Axes.Reload]);
		Assert.Equal("Axis 7-", Binding(JoystickMapping.Axes.Fire));
	}

	[Fact]
	public void RemappingForcesStickPolarityTakesLoneButtonsAndResetDropsEdits()
	{
		BuildMenu();
		// Stick rows keep the captured axis number but not its sign: JA5+ is expected as "Axis 5-"
		// and JA3- as "Axis 3+". A lone button press, JB4, binds as "Button 4".
		Press(JoystickMapping.Axes.MoveForwardBackward, "JA5+");
		Press(JoystickMapping.Axes.AimLeftRight, "JA3-");
		Press(JoystickMapping.Axes.Use, "JB4");
		Assert.Equal("Axis 5-", Binding(JoystickMapping.Axes.MoveForwardBackward));
		Assert.Equal("Axis 3+", Binding(JoystickMapping.Axes.AimLeftRight));
		Assert.Equal("Button 4", Binding(JoystickMapping.Axes.Use));

		// Reset drops the unsaved edits and shows the default bindings again.
		m_Menu.SendMessage("OnResetClicked", m_Menu);
		Assert.Equal("Axis 2-", Binding(JoystickMapping.Axes.MoveForwardBackward));
		Assert.Equal("Button 0", Binding(JoystickMapping.Axes.Use));
	}

	/// <summary>
	/// Opens the row's popup, lets one frame pass, holds inInput at 1 for one frame, then releases
	/// it.
	/// </summary>
	private void Press(JoystickMapping.Axes inAxis, string inInput)
	{
		PressRow(inAxis);
		EngineLoop.Step(0.02f);
		Input.SetAxis(inInput, 1f);
		EngineLoop.Step(0.02f);
		Input.SetAxis(inInput, 0f);
	}
}
