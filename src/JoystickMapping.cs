/*
 * Holds the built-in action-to-input tables and the label shown for each action. Every table is
 * indexed by the integer value of Axes, so each array has 19 entries in enum order.
 * JoystickManager picks a table by matching the reported pad name against the keys of
 * JOYSTICK_MAP, falling back to FALLBACK_JOYSTICK_MAPPING.
 */
using System.Collections.Generic;

public static class JoystickMapping
{
	public enum Axes
	{
		/// <summary>
		/// The values index every mapping array, and JoystickManager.GetAxisName casts them
		/// directly. Adding or reordering members therefore needs matching changes to every table
		/// and to AxesDescription.
		/// </summary>
		MoveForwardBackward = 0,
		MoveLeftRight,
		AimUpDown,
		AimLeftRight,
		Fire,
		Aim,
		Reload,
		SwitchWeaponPrev,
		SwitchWeaponNext,
		SpecialAbility,
		Use,
		Turn180Left,
		Turn180Right,
		Menu,
		Interaction,
		Exit,
		Panic,
		ObjectiveHelper,
		Explosion,
	}

	/// <summary>
	/// The remapping list looks up a label for every enum value, so a member missing here throws
	/// KeyNotFoundException when the list is built.
	/// </summary>
	public static Dictionary<JoystickMapping.Axes, string>	AxesDescription =	new Dictionary<JoystickMapping.Axes, string>()
																				{
																					{ Axes.MoveForwardBackward, "Move Forward/Backward" },
																					{ Axes.MoveLeftRight , "Move Left/Right" },
																					{ Axes.AimUpDown, "Look Up/Down" },
																					{ Axes.AimLeftRight, "Look Left/Right" },
																					{ Axes.Fire, "Fire Button" },
																					{ Axes.Aim, "Aim Button" },
																					{ Axes.Reload, "Reload Button" },
																					{ Axes.SpecialAbility, "Bullet Time Button" },
																					{ Axes.Explosion, "Use Grenade/Tripmine" },
																					{ Axes.SwitchWeaponPrev, "Switch Weapon Button (Previous)" },
																					{ Axes.SwitchWeaponNext, "Switch Weapon Button (NExt)" },
																					{ Axes.Use, "Use Button" },
																					{ Axes.Interaction, "Interaction Button" },
																					{ Axes.Exit, "Stop Interaction" },
																					{ Axes.Panic, "Equip Paralyzer" },
																					{ Axes.Turn180Left, "Turn 180 Left" },
																					{ Axes.Turn180Right, "Turn 180 Right" },
																					{ Axes.ObjectiveHelper, "Show Objective" },
																					{ Axes.Menu, "Menu Button" },
																				};

	/// <summary>
	/// Entry 7 (SwitchWeaponPrev) is empty here and in the other tables, so that action reads as 0
	/// until the user maps it.
	/// </summary>
	public static string[] NVIDIA_MAPPING = new string[]
	{
		"JA2-", "JA1+", "JA4-", "JA3+", "JB7", "JB5", "JB3", string.Empty, "JA6-", "JA6+", "JB0", "JA5-", "JA5+", "JB11", "JB0", "JB1", "JB2", "JB4", "JB6"
	};
	public static string[] MOGAPRO_MAPPING = new string[]
	{
		"JA2-", "JA1+", "JA4-", "JA3+", "JB5", "JB3", "JB2", string.Empty, "JA6-", "JA6+", "JB0", "JA5-", "JA5+", "JB11", "JB0", "JB1", "JB1", "JB6", "JB4"
	};
	public static string[] PS3_MAPPING = new string[]
	{
		"JA2-", "JA1+", "JA4-", "JA3+", "JB7", "JB5", "JB1", string.Empty, "JA6-", "JA6+", "JB2", "JA5-", "JA5+", "JB11", "JB2", "JB3", "JB0", "JB4", "JB6"
	};
	public static string[] MOTIONJOY_MAPPING = new string[]
	{
		"JA2-", "JA1+", "JA6-", "JA3+", "JB7", "JB5", "JB0", string.Empty, "JA10+", "JA10-", "JB2", "JA9-", "JA9+", "JB8", "JB2", "JB1", "JB3", "JB4", "JB6"
	};
	public static string[] IOS_MAPPING = new string[]
	{
		"JA2-", "JA1+", "JA4-", "JA3+", "JB11", "JB9", "JB12", string.Empty, "JB4", "JB6", "JB14", "JB7", "JB5", "JB0", "JB14", "JB13", "JB15", "JB8", "JB10"
	};

	/// <summary>
	/// Keys are matched as case-insensitive substrings of the reported name, so a key shorter than
	/// the full name still matches. Several keys share one table.
	/// </summary>
	public static Dictionary<string, string[]> JOYSTICK_MAP = new Dictionary<string, string[]>()
	{
		{	"NVIDIA Corporation NVIDIA Controller", NVIDIA_MAPPING	},
		{	"Sony PLAYSTATION(R)3 Controller", PS3_MAPPING	},
		{	"MotioninJoy Virtual Game Controller", MOTIONJOY_MAPPING	},
		{	"CSR8510", NVIDIA_MAPPING },
		{	"Mad Catz", NVIDIA_MAPPING },
		{	"MadCatz", NVIDIA_MAPPING },
		{	"Moga Pro",	MOGAPRO_MAPPING }
	};

	/// <summary>
	/// This is the same array object as NVIDIA_MAPPING, not a copy, so writing into either one
	/// changes both.
	/// </summary>
	public static string[] FALLBACK_JOYSTICK_MAPPING = NVIDIA_MAPPING;
}
