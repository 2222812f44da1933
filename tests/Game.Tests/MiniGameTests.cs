/*
 * Tests the KeyPad and Tablet mini games, each built in code on an inactive object, wired up and
 * then activated. Parameters go in as text through SetParameter, and input arrives as SendMessage
 * calls carrying the pressed object. Results come out through the OnSuccess, OnFailed and OnClosed
 * events, which the tests record in order while EngineLoop runs frames for the delayed reports.
 * The tablet test writes its own speech lines into SpeechTable before showing them.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MiniGameTests
{
	public MiniGameTests()
	{
		EngineLoop.Reset();
	}

	/// <summary>
	/// Creates a named child and returns its new component, so the builders can assign it directly.
	/// </summary>
	static T Widget<T>(GameObject inParent, string inName) where T : Component
	{
		GameObject go = new GameObject(inName);
		go.transform.parent = inParent.transform;
		return go.AddComponent<T>();
	}

	static AudioClip Clip(float inLength)
	{
		// Only the length matters here: the success event is expected between 0.9 and 1.1 s, in
		// line with the 1 s success sound.
		AudioClip clip = new AudioClip();
		clip.length = inLength;
		return clip;
	}

	/// <summary>The keypad's panel, as its scene holds it: a stretched parent, the dial, the hint, digits 0-9, Exit and Clear.</summary>
	static KeyPad BuildKeyPad(out UIStretch outStretch)
	{
		GameObject panel = new GameObject("KeyPadPanel");
		outStretch = Widget<UIStretch>(panel, "Background");
		// Disabled at build; the test expects the keypad to enable it when activated.
		outStretch.enabled = false;
		GameObject go = new GameObject("KeyPad");
		go.transform.parent = panel.transform;
		go.SetActive(false);
		KeyPad keyPad = go.AddComponent<KeyPad>();
		keyPad.m_Dial = Widget<UILabel>(go, "Dial");
		keyPad.m_HackedNumber = Widget<UILabel>(go, "HackedNumber");
		keyPad.m_Exit = Widget<UISprite>(go, "Exit");
		keyPad.m_Clear = Widget<UISprite>(go, "Clear");
		keyPad.m_Numbers = new KeyPad.NumberHolder[10];
		for (int i = 0; i < 10; ++i)
		{
			GameObject button = new GameObject("Button" + i);
			button.transform.parent = go.transform;
			Widget<UISprite>(button, "Sprite");
			// m_Value equals the button's index, so Press can reach a digit's button by
			// subtracting '0' from the character.
			keyPad.m_Numbers[i] = new KeyPad.NumberHolder { m_Number = button, m_Value = i };
		}
		keyPad.m_ButtonSound = Clip(0.1f);
		keyPad.m_SuccesSound = Clip(1f);
		go.SetActive(true);
		return keyPad;
	}

	static void Press(KeyPad inKeyPad, string inDigits)
	{
		// For "47", Button4 is sent, then Button7.
		foreach (char digit in inDigits)
			inKeyPad.SendMessage("ButtonPressed", inKeyPad.m_Numbers[digit - '0'].m_Number);
	}

	[Fact]
	public void KeyPadReportsTheRightCodeClearCloseAndDisable()
	{
		UIStretch stretch;
		KeyPad keyPad = BuildKeyPad(out stretch);
		Assert.True(stretch.enabled);
		List<string> events = new List<string>();
		keyPad.OnSuccess += delegate(int inReward) { events.Add("success " + inReward); };
		keyPad.OnFailed += delegate { events.Add("failed"); };
		keyPad.OnClosed += delegate { events.Add("closed"); };

		// The parameter is the code, a bar, then whether the hacked number is shown; "4711|true"
		// shows it in red.
		keyPad.SetParameter("4711|true");
		keyPad.StartMiniGame();
		Assert.True(keyPad.m_HackedNumber.enabled);
		Assert.Equal("Hacked\nNumber:\n[FF0000]4711", keyPad.m_HackedNumber.text);

		Press(keyPad, "47");
		Assert.Equal("47", keyPad.m_Dial.text);
		keyPad.SendMessage("ButtonClearPressed", keyPad.m_Clear.gameObject);
		Assert.Equal(string.Empty, keyPad.m_Dial.text);

		// A wrong full code, 4712, raises no event even after 2 s, and is cleared before the right
		// code is entered.
		Press(keyPad, "4712");
		EngineLoop.Run(2f);
		Assert.Empty(events);
		keyPad.SendMessage("ButtonClearPressed", keyPad.m_Clear.gameObject);

		Press(keyPad, "4711");
		// The right code turns the dial green, and success with reward 0 comes about 1 s later.
		Assert.Equal("[00FF00]4711", keyPad.m_Dial.text);
		EngineLoop.Run(0.9f);
		Assert.Empty(events);
		EngineLoop.Run(0.2f);
		Assert.Equal(new[] { "success 0" }, events);

		// "false" hides the hacked number; closing clears the dial and reports failed between 0.4
		// and 0.6 s later, and deactivating the object raises closed.
		keyPad.SetParameter("4711|false");
		keyPad.StartMiniGame();
		Assert.False(keyPad.m_HackedNumber.enabled);
		Press(keyPad, "4");
		keyPad.SendMessage("ButtonClosePressed", keyPad.m_Exit.gameObject);
		Assert.Equal(string.Empty, keyPad.m_Dial.text);
		EngineLoop.Run(0.4f);
		Assert.Single(events);
		EngineLoop.Run(0.2f);
		Assert.Equal("failed", events[1]);

		keyPad.gameObject.SetActive(false);
		Assert.Equal("closed", events[2]);
	}

	[Fact]
	public void KeyPadKeepsItsCodeOnABadParameterAndIgnoresPressesWhileAReportIsPending()
	{
		UIStretch stretch;
		KeyPad keyPad = BuildKeyPad(out stretch);
		int successes = 0;
		keyPad.OnSuccess += delegate { ++successes; };
		keyPad.SetParameter("12|true");
		// "34" has no bar and flag; the test expects the keypad to keep the code 12 and the shown
		// hint from the first call.
		keyPad.SetParameter("34");
		keyPad.StartMiniGame();
		Assert.True(keyPad.m_HackedNumber.enabled);
		Press(keyPad, "12");
		// With the right code in, the extra 3 and the clear are ignored while success is pending,
		// and success fires once.
		Press(keyPad, "3");
		keyPad.SendMessage("ButtonClearPressed", keyPad.m_Clear.gameObject);
		Assert.Equal("[00FF00]12", keyPad.m_Dial.text);
		EngineLoop.Run(1.1f);
		Assert.Equal(1, successes);
	}

	/// <summary>A conversation in the text table; the shipped table holds none, so the test adds its own lines.</summary>
	static void AddSpeeches(Dictionary<string, string> inSpeeches)
	{
		SpeechTable.HasSpeech(string.Empty);
		// Reads the private static m_Speeches dictionary by reflection and writes the test lines
		// into it, overwriting existing keys.
		Dictionary<string, string> table = (Dictionary<string, string>)typeof(SpeechTable).GetField("m_Speeches", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		foreach (KeyValuePair<string, string> speech in inSpeeches)
			table[speech.Key] = speech.Value;
	}

	[Fact]
	public void TabletShowsTheConversationAndReportsExitAndDisable()
	{
		// Keys are a conversation id plus .A, .B, .C and an optional .K; the second conversation
		// has no .K.
		AddSpeeches(new Dictionary<string, string> {
			{ "PAD99_001.A", "a" }, { "PAD99_001.B", "b" }, { "PAD99_001.C", "c" }, { "PAD99_001.K", "k" },
			{ "PAD99_002.A", "a2" }, { "PAD99_002.B", "b2" }, { "PAD99_002.C", "c2" } });
		GameObject panel = new GameObject("TabletPanel");
		GameObject go = new GameObject("Tablet");
		go.transform.parent = panel.transform;
		go.SetActive(false);
		Tablet tablet = go.AddComponent<Tablet>();
		tablet.m_LabelFrom = Widget<UILabel>(go, "LabelFrom");
		tablet.m_LabelTo = Widget<UILabel>(go, "LabelTo");
		tablet.m_TextFrom = Widget<UILabel>(go, "TextFrom");
		tablet.m_TextTo = Widget<UILabel>(go, "TextTo");
		tablet.m_TextMessage = Widget<UILabel>(go, "TextMessage");
		tablet.m_TextCryptedLabel = Widget<UILabel>(go, "CryptedLabel");
		tablet.m_TextCryptedMessage = Widget<UILabel>(go, "CryptedMessage");
		tablet.m_ButtonSound = Clip(0.1f);
		tablet.m_ExitButton = new Tablet.ButtonHolder { m_Sprite = Widget<UISprite>(go, "Exit").gameObject };
		go.SetActive(true);
		List<string> events = new List<string>();
		tablet.OnFailed += delegate { events.Add("failed"); };
		tablet.OnClosed += delegate { events.Add("closed"); };

		// With a .K line the tablet shows "Encrypted:" and that line; without one both encrypted
		// labels are empty.
		tablet.SetParameter("PAD99_001");
		Assert.Equal("From:", tablet.m_LabelFrom.text);
		Assert.Equal("To:", tablet.m_LabelTo.text);
		Assert.Equal(new[] { "a", "b", "c", "Encrypted:", "k" }, new[] { tablet.m_TextFrom.text, tablet.m_TextTo.text,
			tablet.m_TextMessage.text, tablet.m_TextCryptedLabel.text, tablet.m_TextCryptedMessage.text });
		tablet.SetParameter("PAD99_002");
		Assert.Equal(new[] { "a2", "b2", "c2", "", "" }, new[] { tablet.m_TextFrom.text, tablet.m_TextTo.text,
			tablet.m_TextMessage.text, tablet.m_TextCryptedLabel.text, tablet.m_TextCryptedMessage.text });

		tablet.StartMiniGame();
		// Two close presses still give a single failed event, between 0.4 and 0.6 s later;
		// deactivating then adds closed.
		tablet.SendMessage("ButtonClosePressed", tablet.m_ExitButton.m_Sprite);
		tablet.SendMessage("ButtonClosePressed", tablet.m_ExitButton.m_Sprite);
		EngineLoop.Run(0.4f);
		Assert.Empty(events);
		EngineLoop.Run(0.2f);
		Assert.Equal(new[] { "failed" }, events);

		go.SetActive(false);
		Assert.Equal(new[] { "failed", "closed" }, events);
	}
}
