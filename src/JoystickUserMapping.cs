using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JoystickUserMapping : MonoBehaviour
{
	/// <summary>
	/// This is the prefab GameObject that appears on the list.
	/// </summary>
	public GameObject m_Template;
	/// <summary>
	/// Reference to the pop-up that asks us to re-map a key.
	/// </summary>
	public JoystickUserReMappingDialog m_PopUp;
	
	/// <summary>
	/// Reference to the panel we're in.
	/// </summary>
	public UIPanel m_Panel;
	
	/// <summary>
	/// Reference to the grid component that holds our list.
	/// </summary>
	public UIGrid m_Grid;

	/// <summary>
	/// Reference to the UILabel component that holds our joystick's name.
	/// </summary>
	public UILabel m_JoystickName;
	
	/*************************************************************/
	
	/// <summary>
	/// Holds our GameObject -> Axis mapping.
	/// </summary>
	private Dictionary<GameObject, JoystickMapping.Axes> m_ButtonMap = new Dictionary<GameObject, JoystickMapping.Axes>();

	/// <summary>
	/// A local copy of JoystickManager's mapping.
	/// </summary>
	private string[] m_ActualMapping;
	
	/// <summary>
	/// Caching variables.
	/// </summary>
	/// <remarks>
	/// We're saving it so we can retrieve them later
	/// when we talk with the popup dialog.
	/// </remarks>
	private JoystickMapping.Axes	m_RemappingAxis;
	private GameObject				m_RemappingGameObject;

	/*************************************************************/	

	/// <summary>
	/// Awake this instance.
	/// </summary>
	/// <remarks>
	///	1. Scales controls according to resolution.
	/// 2. Deactivates our template (every one else is going to be a clone of this object).
	/// </remarks>
	private void Awake()
	{
		// Scaling runs once here, before the template is hidden and cloned, so clones inherit the
		// grid's scale.
		ScaleControls();
		m_Template.SetActive(false);
	}

	/// <summary>
	/// Raises the enable event.
	/// </summary>
	/// <remarks>
	/// This is the main method that puts everything together:
	/// 1. Makes a copy of JoystickManager's joystick mapping.
	/// 2. Places the information we need on our list.
	/// 3. Deactivates the pop up.
	/// 4. Monitors for Joystick Manager's variables.
	/// 5. Monitors events from our pop up.
	/// 6. Monitors for joystick connection/disconnection events.
	/// </remarks>
	private void OnEnable()
	{
		// Edits go to a clone so nothing changes in JoystickManager until Save is pressed.
		m_ActualMapping = JoystickManager.GetActualMapping().Clone() as string[];
		CreateList();

		ShowRemapDialog(false);

		// Every subscription here has a matching removal in OnDisable; without it the static
		// events would keep calling a disabled menu.
		JoystickManager.OnJoystickMappingChanged += OnJoystickMappingChanged;

		JoystickManager.OnJoystickConnected += OnJoystickConnected;
		JoystickManager.OnJoystickDisconnected += OnJoystickDisconnected;

		m_PopUp.OnAxisChanged += OnAxisChanged;
		m_PopUp.OnDialogCanceled += OnDialogCanceled;

		m_JoystickName.text = JoystickManager.GetJoystickName();
	}

	/// <summary>
	/// Raises the disable event.
	/// </summary>
	/// <remarks>
	/// 1. Clears our local copy of the mapping.
	/// 2. Stops monitoring our local variables and events.
	/// </remarks>
	private void OnDisable()
	{
		m_ActualMapping = null;

		JoystickManager.OnJoystickMappingChanged -= OnJoystickMappingChanged;

		JoystickManager.OnJoystickConnected -= OnJoystickConnected;
		JoystickManager.OnJoystickDisconnected -= OnJoystickDisconnected;

		m_PopUp.OnAxisChanged -= OnAxisChanged;
		m_PopUp.OnDialogCanceled -= OnDialogCanceled;
	}

	/// <summary>
	/// Scales the controls.
	/// </summary>
	/// <remarks>
	/// Scales our list (and our panel, proportionally) according
	/// to means of the X/Y scale differences between our resolution
	/// and our layout's reference.
	/// </remarks>
	private void ScaleControls()
	{
		UIStretch	parent_anchor	= transform.parent.GetComponent<UIStretch>();

		Vector3		parent_scale	= parent_anchor.transform.localScale;
		// Factor is screen size over the anchor scale on each side, and the smaller one keeps the
		// aspect: at 1280x720 with scale 640x480, x is 2 and y is 1.5, so 1.5 is used.
		float		x_factor		= Screen.width / parent_scale.x;
		float		y_factor		= Screen.height / parent_scale.y;
		float		factor			= Mathf.Min(x_factor, y_factor);

		StretchGrid(factor);
		StretchPanel(factor);

		// The anchor is enabled only after the factor is read, so its own stretch does not change
		// the scale measured above.
		parent_anchor.enabled = true;
	}

	/// <summary>
	/// Scales the grid to make it bigger or smaller.
	/// </summary>
	/// <param name="factor">Amount to be used as the scale factor.</param>
	private void StretchGrid(float factor)
	{
		m_Grid.transform.localScale = factor * Vector3.one;
	}

	/// <summary>
	/// Scales the panel to make it bigger or smaller.
	/// </summary>
	/// <param name="factor">Amount to be used as the scale factor.</param>
	private void StretchPanel(float factor)
	{
		Vector4 panel_clip_range = m_Panel.clipRange;
		// Only width and height of the clip area scale; the centre in x and y stays put.
		panel_clip_range.z *= factor;
		panel_clip_range.w *= factor;

		m_Panel.clipRange = panel_clip_range;

		SpringPanel panel_spring = m_Panel.GetComponent<SpringPanel>();
		// The spring target scales too, or the panel would spring back to an unscaled position.
		panel_spring.target = panel_spring.target * factor;
	}

	/// <summary>
	/// Creates the list.
	/// </summary>
	/// <remarks>
	/// 1. Iterates over our Axes enum, getting all the data for them.
	/// 2. For every axis on the enum, we clone a template and put it on the list.
	/// 3. For every clone we create, we save it in our List->GameObject mapping.
	/// </remarks>
	private void CreateList()
	{
		int index = 0;

		Vector3 template_pos = m_Template.transform.localPosition;

		// Rows are reused through m_ButtonMap when the list is rebuilt after a mapping change, so
		// each axis only gets one row.
		foreach (JoystickMapping.Axes axis in Enum.GetValues(typeof(JoystickMapping.Axes)))
		{
			string descr = JoystickMapping.AxesDescription[axis];

			// This is a linear search per axis, so the rebuild is quadratic in the number of axes,
			// which is small.
			GameObject go = FindRowForAxis(axis);

			if (go == null)
			{
				go = CreateInstance(index, template_pos);
				m_ButtonMap.Add(go, axis);
			}
			UpdateValues(go, axis, descr);
			index++;
		}

		StartCoroutine(ForceReposition());
	}

	/// <summary>
	/// Allow us to know which GameObject coresponds to which axis.
	/// </summary>
	/// <param name="en">Axis we're looking for.</param>
	/// <returns>The GameObject related to this axis.</returns>
	private GameObject FindRowForAxis(JoystickMapping.Axes en)
	{
		foreach (KeyValuePair<GameObject, JoystickMapping.Axes> pair in m_ButtonMap)
			if (pair.Value == en)
				return pair.Key;
		return null;
	}

	/// <summary>
	/// Forces the reposition of the list.
	/// </summary>
	/// <returns>Iterator.</returns>
	private IEnumerator ForceReposition()
	{
		yield return null;	// need to wait another frame to make reposition effective

	    m_Grid.Reposition();

		m_Panel.GetComponent<UIDraggablePanel>().UpdateScrollbars(true);
	}

	/// <summary>
	/// Creates a clone of our button.
	/// </summary>
	/// <param name="index">Index number so we can name our GameObject appropriately.</param>
	/// <param name="inTemplatePos">Template for the positioning of our clone.</param>
	/// <returns></returns>
	private GameObject CreateInstance(int index, Vector3 inTemplatePos)
	{
		GameObject new_item = Instantiate(m_Template) as GameObject;
		new_item.name				= "Item_" + index;
		new_item.transform.parent	= m_Template.transform.parent;

		// Rows are spaced one unit apart; UIGrid.Reposition lays them out afterwards.
		new_item.transform.localPosition = inTemplatePos + Vector3.up * index;
		new_item.transform.localRotation = Quaternion.identity;
		new_item.transform.localScale    = Vector3.one;
		new_item.SetActive(true);

		return new_item;
	}

	/// <summary>
	/// Updates the description and axes on our text labels.
	/// </summary>
	/// <param name="inGameObject">The specific clone we need to modify.</param>
	/// <param name="inAxis">Axis we want to show.</param>
	/// <param name="inDescr">Description of this axis (like "Move Left" or something similar.</param>
	private void UpdateValues(GameObject inGameObject, JoystickMapping.Axes inAxis, string inDescr)
	{
		UpdateDescriptionOnObject(inGameObject, inDescr);
		UpdateMappingOnObject(inGameObject, inAxis);
	}

	private void UpdateDescriptionOnObject(GameObject inGameObject, string inDescr)
	{
		GameObject		obj			= Common.FindGameObjectIn(inGameObject, "1Description", false, true);
		UILabel			label		= obj.GetComponentInChildren<UILabel>();
		label.text = inDescr;
	}

	private void UpdateMappingOnObject(GameObject inGameObject, JoystickMapping.Axes inAxis)
	{
		GameObject		obj			= Common.FindGameObjectIn(inGameObject, "2Axis", false, true);
		UILabel			label		= obj.GetComponentInChildren<UILabel>();

		string			axis		= m_ActualMapping[(int)inAxis];
		// Unbound actions show an empty label.
		axis = axis ?? string.Empty;

		axis = FormatAxisName(axis);
		label.text = axis;
	}

	private static string FormatAxisName(string text)
	{
		// Display only: "JA2-" shows as "Axis 2-" and "JB7" as "Button 7"; the stored name keeps
		// its short form.
		text = text.Replace("JA", "Axis ");
		text = text.Replace("JB", "Button ");

		return text;
	}

	/// <summary>
	/// Raises the button pressed event.
	/// </summary>
	/// <remarks>
	///	1. First we check the parent of the sender's parent, which holds our whole row.
	///	   Axes that have no map are ignored.
	/// 2. Caches this row's actual axis and gameobject.
	/// 3. Sets the text on the popup.
	///	4. Shows the pop up dialog.
	/// </remarks>
	/// <param name="inSource">Sender button.</param>
	private void OnButtonPressed(GameObject inSource)
	{
		// The button sits two levels under the row object, which is the key in m_ButtonMap.
		GameObject			parent			= inSource.transform.parent.parent.gameObject;
		JoystickMapping.Axes axis;
		bool				has_mapping		= m_ButtonMap.TryGetValue(parent, out axis);

		if (!has_mapping)
		{
			Debug.LogError("No axis for GO[" + parent + "]");
			return;
		}

		// These fields tell OnAxisChanged which row to update, since the dialog's event carries
		// only the new name.
		m_RemappingAxis = axis;
		m_RemappingGameObject = parent;

		string				description		= JoystickMapping.AxesDescription[axis];
		
		ShowRemapDialog(true, description);
	}

	/// <summary>
	/// Shows the dialog.
	/// </summary>
	/// <param name="inShow">Whether to show or hide it.</param>
	/// <param name="inText">Tell user what key are we remapping.</param>
	private void ShowRemapDialog(bool inShow, string inText = "")
	{
		m_PopUp.gameObject.SetActive(inShow);
		if (inShow)
			m_PopUp.SetText(inText);
	}
	
	/// <summary>
	/// Raises the dialog cancelled event.
	/// </summary>
	private void OnDialogCanceled()
	{
		ShowRemapDialog(false, string.Empty);
	}
	
	/// <summary>
	/// Updates the axis' mapping.
	/// </summary>
	/// <remarks>
	/// Fixes the polarity of the axis if required.
	/// </remarks>
	/// <param name="inAxisName">New axis.</param>
	private void OnAxisChanged(string inAxisName)
	{
		ShowRemapDialog(false, string.Empty);

		// Null or empty means the binding is removed, and skips the sign change.
		if (string.IsNullOrEmpty(inAxisName) == false)
			inAxisName= FixAxisPolarity(m_RemappingAxis, inAxisName);

		// Only the local copy changes; it is kept until Save.
		m_ActualMapping[(int)m_RemappingAxis] = inAxisName ?? string.Empty;

		UpdateMappingOnObject(m_RemappingGameObject, m_RemappingAxis);
	}

	/// <summary>
	/// Fixes the polarity of an axis.
	/// </summary>
	/// <param name="inRemappingAxis">Axis we're remapping.</param>
	/// <param name="inAxisName">New axis we're using.</param>
	/// <returns>Correct polarity according to our inRemappingAxis.</returns>
	private string FixAxisPolarity(JoystickMapping.Axes inRemappingAxis, string inAxisName)
	{
		string			text;

		switch (inRemappingAxis)
		{
			// These actions always bind to the minus half: a pressed "JA5+" is stored as "JA5-".
			// The left/right actions are forced to plus the same way; other actions keep the half
			// that was moved.
			case JoystickMapping.Axes.MoveForwardBackward:
			case JoystickMapping.Axes.AimUpDown:
				text= ConvertAxisToMinus(inAxisName);
				break;
			case JoystickMapping.Axes.MoveLeftRight:
			case JoystickMapping.Axes.AimLeftRight:
				text= ConvertAxisToPlus(inAxisName);
				break;
			default:
				text= inAxisName;
				break;
		}

		return text;
	}

	/// <summary>
	/// Converts the polarity of an axis from "-" to "+".
	/// </summary>
	/// <param name="inAxisName">Axis to fix.</param>
	/// <returns>The corrected axis.</returns>
	private string ConvertAxisToPlus(string inAxisName)
	{
		return inAxisName.Replace('-', '+');
	}

	/// <summary>
	/// Converts the polarity of an axis from "+" to "-".
	/// </summary>
	/// <param name="inAxisName">Axis to fix.</param>
	/// <returns>The corrected axis.</returns>
	private string ConvertAxisToMinus(string inAxisName)
	{
		return inAxisName.Replace('+', '-');
	}
	
	/// <summary>
	/// Resets to the original mapping.
	/// </summary>
	/// <remarks>
	/// This only affects Joystick Manager's mapping.
	/// We're going to receive that event anyway and update accordingly.
	/// </remarks>
	/// <param name="inSource"></param>
	private void OnResetClicked(GameObject inSource)
	{
		// ResetToDefaults deletes the saved mapping and raises OnJoystickMappingChanged, which
		// rebuilds this list; local unsaved edits are lost.
		JoystickManager.ResetToDefaults();
	}

	/// <summary>
	/// Saves the local mapping to Joystick Manager's.
	/// </summary>
	/// <remarks>
	/// This will trigger an event that we'll catch and update accordingly.
	/// </remarks>
	/// <param name="inSource">Send button.</param>
	private void OnSaveClicked(GameObject inSource)
	{
		JoystickManager.SaveMapping(m_ActualMapping);
	}

	/// <summary>
	/// Does nothing.
	/// </summary>
	/// <param name="inSource">Send button.</param>
	private void OnBackClicked(GameObject inSource)
	{

	}

	/// <summary>
	/// Raises the joystick mapping changed event.
	/// </summary>
	/// <remarks>
	/// We don't need to check for null (We check this on OnEnable only) as we only
	/// handle this message if we're active.
	/// </remarks>
	private void OnJoystickMappingChanged()
	{
		// A mapping change from outside replaces any unsaved local edits.
		m_ActualMapping = JoystickManager.GetActualMapping().Clone() as string[];

		CreateList();
	}

	private void OnJoystickConnected(string inName)
	{
		m_JoystickName.text = JoystickManager.GetJoystickName();
	}

	private void OnJoystickDisconnected()
	{
		m_JoystickName.text = JoystickManager.GetJoystickName();
	}
}
