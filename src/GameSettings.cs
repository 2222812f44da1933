/*
 * Builds one shared set of game settings by layering XML resource files and then locally saved
 * player choices, and pushes the result into frame rate, shader and LOD levels, controller options
 * and the scale and offset of HUD anchors and widgets. Awake reads the default file, the PC file
 * and one of three resolution files, where later layers overwrite only the quality and GUI values
 * they set, then overlays the saved copy and applies everything. All static members share
 * m_Settings. m_THIS is held only while the component is enabled and supplies the scene root path
 * for reloads. GUI entries are matched to scene objects by path under that root, with names
 * compared without case.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Globalization;
using System.Collections.Generic;

public class GameSettings : MonoBehaviour
{
    [System.Serializable]
    public class DeviceSpecificSettings
    {
        public string m_Name;
        public TextAsset m_Settings;
    }

    private const string DEFAULT_GAME_HUD_PATH = "/!GameHUD/UI Root (2D)/UICamera/Anchor";
    /// <summary>
    /// Scene path under which every configured anchor and widget name is looked up.
    /// </summary>
    public string m_RootPath = DEFAULT_GAME_HUD_PATH;

    /// <summary>
    /// Resource folder prefix; file names below are appended to it, e.g. "GameSettings/" +
    /// "PCSettings", and loaded through Resources.Load.
    /// </summary>
    private const string GAME_SETTINGS_PATH = "GameSettings/";
    private const string DEFAULT_SETTINGS = "DefaultSettings";
    private const string PC_SETTINGS = "PCSettings";
    private const string HIRES_SETTINGS = "HiResSettings";
    private const string MEDRES_SETTINGS = "MedResSettings";
    private const string LOWRES_SETTINGS = "LowResSettings";
    /// <summary>
    /// Local storage keys for the three sections, written by Serialize and read back by
    /// ReadSettingsFromPlayerPrefs.
    /// </summary>
    private const string KEY_DEFAULTSSETTINGS = "KEY_DEFAULTSSETTINGS";
    private const string KEY_GUISETTINGS = "KEY_GUISETTINGS";
    private const string KEY_QUALITYSETTINGS = "KEY_QUALITYSETTINGS";

    /// <summary>
    /// These accessors dereference m_Settings directly; IsValid tells whether it is set, and
    /// OnDestroy clears it.
    /// </summary>
    public static Settings.Defaults Defaults { get { return m_Settings.m_Defaults; } }
    public static Settings.Quality Quality { get { return m_Settings.m_Quality; } }
    public static Settings.GUI GUI { get { return m_Settings.m_GUI; } }

    /// <summary>
    /// Used only for the first load from Awake, so scene objects missing for names in the files are
    /// logged; ReloadConfiguration passes false.
    /// </summary>
    public bool m_ShowErrors = true;

    protected static GameSettings m_THIS;
    protected static Settings m_Settings;
    public static bool IsValid { get { return m_Settings != null; } }

    #region Initialization

    /// <summary>
    /// Order matters: the files build m_Settings, the saved copy then overrides parts of it, and
    /// only then are values pushed into the game, so saved choices win over file values.
    /// </summary>
    void Awake()
    {
        // A missing leading slash is added, e.g. "Root/Anchor" becomes "/Root/Anchor".
        if (!m_RootPath.StartsWith("/"))
            m_RootPath = "/" + m_RootPath;

        ReadSettingsFromConfigurationFile(m_RootPath, m_ShowErrors);
        ReadSettingsFromPlayerPrefs(m_RootPath, m_Settings);
        ApplySettingsToGame();
    }

    /// <summary>
    /// ReloadConfiguration and RestoreGUIDefaults need m_THIS; while this component is disabled
    /// they do nothing.
    /// </summary>
    void OnEnable()
    {
        m_THIS = this;
    }

    void OnDisable()
    {
        m_THIS = null;
    }

    /// <summary>
    /// Clearing the shared settings makes IsValid false, and the static accessors then throw until
    /// settings are loaded again.
    /// </summary>
    void OnDestroy()
    {
        m_Settings = null;
    }

    #endregion

    #region Static Methods

    /// <summary>
    /// All three parts are applied even when an earlier one fails, because each result is stored
    /// before they are combined; the method returns true only if every part succeeded.
    /// </summary>
    public static bool ApplySettingsToGame()
    {
        bool success_defaults = ApplyDefaultsToGame();
        bool success_quality = ApplyQualityToGame();
        bool success_gui = ApplyGUIToGame();

        return (success_defaults && success_quality && success_gui);
    }

    /// <summary>
    /// Rereads files and storage using the enabled instance's root path, without logging missing
    /// scene objects.
    /// </summary>
    public static void ReloadConfiguration()
    {
        if (m_THIS != null)
            ForceReadSettingsFor(m_THIS.m_RootPath, false);
    }

    /// <summary>
    /// Expects m_Settings to be loaded already, since the restore step walks its widget list.
    /// </summary>
    public static void ForceReadSettingsFor(string inScenePathRoot, bool inShowErrors = false)
    {
        // Widget scales are reset first because rebuilt widget entries record the object's current
        // localScale as their original; otherwise each reload would scale again, e.g. original 2
        // with relative 0.5 gives 1, then 0.5.
        RestoreOriginalWidgetScales(m_Settings);
        ReadSettingsFromConfigurationFile(inScenePathRoot, inShowErrors);
        ReadSettingsFromPlayerPrefs(inScenePathRoot, m_Settings);
        ApplySettingsToGame();
    }

    /// <summary>
    /// Writes the current in-memory values, including file-derived ones, to local storage; nothing
    /// is applied to the game here.
    /// </summary>
    public static void SaveSettings()
    {
        Serialize(m_Settings);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Defaults are pushed to the controllers while merging in ApplySerializedDefaults, so nothing
    /// is left to do here.
    /// </summary>
    private static bool ApplyDefaultsToGame()
    {
        return true;
    }

    private static bool ApplyQualityToGame()
    {
        Settings.Quality nSettings = m_Settings.m_Quality;
        bool success = true;

        // Zero or below means unset; an unset frame rate or shader LOD leaves the engine value as
        // it is and makes the method report failure.
        if (nSettings.m_Framerate > 0)
            Application.targetFrameRate = nSettings.m_Framerate;
        else success = false;
        if (nSettings.m_ShaderLOD > 0)
            Shader.globalMaximumLOD = nSettings.m_ShaderLOD;
        else success = false;
        // When both LODs are set they go through one SetLOD call; otherwise only the one that is
        // set is assigned, e.g. VisualLOD 2 with EffectLOD -1 sets only CurrentGraphicLOD. With
        // neither set nothing changes, and success is unaffected.
        if (nSettings.m_VisualLOD > 0 && nSettings.m_EffectLOD > 0)
            LODManager.SetLOD((LODDefs.LOD)nSettings.m_VisualLOD, (LODDefs.LOD)nSettings.m_EffectLOD);
        else if (nSettings.m_VisualLOD > 0)
            LODManager.CurrentGraphicLOD = (LODDefs.LOD)nSettings.m_VisualLOD;
        else if (nSettings.m_EffectLOD > 0)
            LODManager.CurrentEffectLOD = (LODDefs.LOD)nSettings.m_EffectLOD;

        return success;
    }

    private static bool ApplyGUIToGame()
    {
        Settings.GUI nSettings = m_Settings.m_GUI;

        foreach (Settings.GUI.Anchor nAnchor in nSettings.m_Anchors)
        {
            // Unset components hold float.MinValue, which is below the -9999 threshold, so each
            // axis is written only when configured; anchor scale values replace localScale
            // outright.
            if (nAnchor.m_RelativePosition.x > -9999.0f) nAnchor.m_Anchor.relativeOffset.x = nAnchor.m_RelativePosition.x;
            if (nAnchor.m_RelativePosition.y > -9999.0f) nAnchor.m_Anchor.relativeOffset.y = nAnchor.m_RelativePosition.y;

            Vector3 nScale = nAnchor.m_Anchor.transform.localScale;
            if (nAnchor.m_RelativeScale.x > -9999.0f) nScale.x = nAnchor.m_RelativeScale.x;
            if (nAnchor.m_RelativeScale.y > -9999.0f) nScale.y = nAnchor.m_RelativeScale.y;
            nAnchor.m_Anchor.transform.localScale = nScale;
        }

        foreach (Settings.GUI.Widget nWidget in nSettings.m_Widgets)
        {
            // Widgets scale from the size captured when their entry was created, not the current
            // one, so repeated applies don't compound: original (2, 2) with relative x 0.5 and y
            // unset gives (1, 2).
            Vector3 nScale = nWidget.m_OriginalScale;

            if (nWidget.m_RelativeScale.x > -9999.0f) nScale.x *= nWidget.m_RelativeScale.x;
            if (nWidget.m_RelativeScale.y > -9999.0f) nScale.y *= nWidget.m_RelativeScale.y;

		    nWidget.m_Widget.transform.localScale = nScale;
        }

        return true;
    }

    #endregion

    #region Loading

    private static void ReadSettingsFromConfigurationFile(string inPathRoot, bool inShowErrors)
    {
        // The default file starts a fresh Settings (null is passed in), the PC file merges into
        // it, then one resolution file does, e.g. 1920x1080 picks HiRes, 800x480 LowRes, and
        // 1920x900 matches neither test so MedRes.
        m_Settings = DeserializeSettings(GAME_SETTINGS_PATH + DEFAULT_SETTINGS, inPathRoot, null, inShowErrors);
        m_Settings = DeserializeSettings(GAME_SETTINGS_PATH + PC_SETTINGS, inPathRoot, m_Settings, inShowErrors);

        if (IsHiResDisplay())
            m_Settings = DeserializeSettings(GAME_SETTINGS_PATH + HIRES_SETTINGS, inPathRoot, m_Settings, inShowErrors);
        else if (IsLowResDisplay())
            m_Settings = DeserializeSettings(GAME_SETTINGS_PATH + LOWRES_SETTINGS, inPathRoot, m_Settings, inShowErrors);
        else
            m_Settings = DeserializeSettings(GAME_SETTINGS_PATH + MEDRES_SETTINGS, inPathRoot, m_Settings, inShowErrors);
    }

    private static Settings DeserializeSettings(string inResourcePath, string inRootPath, Settings inSettings, bool inShowErrors)
    {
        // A missing or unreadable file leaves the incoming settings untouched; if that was null, a
        // later file that loads starts a fresh Settings.
        if (inResourcePath == null)
            return inSettings;

        Settings nFileSettings = Deserialize<Settings>(inResourcePath);
        if (nFileSettings == null)
            return inSettings;

        Settings nReturn;
        if (inSettings == null)
            nReturn = new Settings();
        else
            nReturn = inSettings;

        // The stored quality index is zero-based while VisualLOD is one-based, hence the -1/+1.
        // Without a stored key the value comes back unchanged (-1 stays -1); a stored 2 gives 3.
        // Because this runs before the merge below, a positive VisualLOD in the file overrides it.
        nReturn.m_Quality.m_VisualLOD = PlayerPrefs.GetInt("UnityGraphicsQuality", nReturn.m_Quality.m_VisualLOD - 1) + 1;

        // Only the GUI and Quality sections of the file are merged here.
        ApplySerializedGUI(inRootPath, nFileSettings.m_GUI, nReturn.m_GUI, inShowErrors, false);
        ApplySerializedQuality(nFileSettings.m_Quality, nReturn.m_Quality, false);

        return nReturn;
    }

    /// <summary>
    /// Puts every tracked widget back to its recorded original scale; inSettings must be non-null.
    /// </summary>
    private static void RestoreOriginalWidgetScales(Settings inSettings)
    {
        foreach (Settings.GUI.Widget nWidget in inSettings.m_GUI.m_Widgets)
            nWidget.m_Widget.transform.localScale = nWidget.m_OriginalScale;
    }

    private static T FindObjectInScene<T>(string inPathRoot, string inObjectName) where T : MonoBehaviour
    {
        // Root and name are joined and doubled slashes collapsed, so "/Root/" + "/Bar" becomes
        // "/Root/Bar".
        string nPath = inPathRoot + inObjectName;
        nPath = nPath.Replace("//", "/");

        // Throws rather than returning null; CreateWidget and CreateAnchor catch it and log it
        // only when asked.
        GameObject nObject = GameObject.Find(nPath);
        if (nObject == null)
            throw new System.Exception("Invalid " + typeof(T).ToString() + " name in configuration! [" + nPath + "]");

        T nWidget = nObject.GetComponent<T>();
        if (nWidget == null)
            throw new System.Exception("GameObject [" + nPath + "] has no UI-Widget");

        return nWidget;
    }

    private static void CreateWidget(string inRootPath, string inName, List<Settings.GUI.Widget> inWidgetList, bool inLogError)
    {
        string nKeyName = inName.ToLower();

        // An existing entry with the same name is kept as it is, so a name repeated across layered
        // files maps to one entry and keeps its first original scale.
        Settings.GUI.Widget nWidget = inWidgetList.Find(s => s.m_Name.ToLower() == nKeyName);
        if (nWidget != null)
            return;

        try
        {
        UIWidget nObject = FindObjectInScene<UIWidget>(inRootPath, inName);

        // New entries start with an unset relative scale, which the caller then fills from the
        // source entry. A name with no scene object, or with no UIWidget on it, adds no entry.
        nWidget = new Settings.GUI.Widget(inName, nObject, new Vector2(float.MinValue, float.MinValue));
        inWidgetList.Add(nWidget);
    }
        catch (Exception e)
        {
            if (inLogError)
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// Works like CreateWidget for UIAnchor objects, with both position and scale starting unset.
    /// </summary>
    private static void CreateAnchor(string inRootPath, string inName, List<Settings.GUI.Anchor> inAnchorList, bool inLogError)
    {
        string nKeyName = inName.ToLower();

        Settings.GUI.Anchor nAnchor = inAnchorList.Find(a => a.m_Name.ToLower() == nKeyName);
        if (nAnchor != null)
            return;

        try
        {
        UIAnchor nObject = FindObjectInScene<UIAnchor>(inRootPath, inName);

        nAnchor = new Settings.GUI.Anchor(inName, nObject, new Vector2(float.MinValue, float.MinValue), new Vector2(float.MinValue, float.MinValue));
            inAnchorList.Add(nAnchor);
    }
        catch (Exception e)
        {
            if (inLogError)
                Debug.LogException(e);
        }
    }

    /// <summary>
    /// Both dimensions must be below the limits, e.g. 800x480 is low-res but 800x720 is not.
    /// </summary>
    public static bool IsLowResDisplay() { return Screen.width < 900 && Screen.height < 600; }
    /// <summary>
    /// Both dimensions must exceed the limits, e.g. 1920x1080 qualifies but 1920x900 does not.
    /// </summary>
    public static bool IsHiResDisplay() { return Screen.width > 1900 && Screen.height > 1000; }

    #endregion

    #region Saving

    private static void ReadSettingsFromPlayerPrefs(string inRootPath, Settings inSettings)
    {
        // The apply helpers below skip any section that comes back null.
        Settings.Defaults nDefaults = SlotManager.LoadLocal<Settings.Defaults>(KEY_DEFAULTSSETTINGS);
        Settings.GUI nGUI = SlotManager.LoadLocal<Settings.GUI>(KEY_GUISETTINGS);
        Settings.Quality nQuality = SlotManager.LoadLocal<Settings.Quality>(KEY_QUALITYSETTINGS);
        // Uses the same zero-based to one-based conversion as DeserializeSettings, so a stored
        // engine quality index overrides the saved VisualLOD.
        if (nQuality != null)
            nQuality.m_VisualLOD = PlayerPrefs.GetInt("UnityGraphicsQuality", nQuality.m_VisualLOD - 1) + 1;

        ApplySerializedDefaults(nDefaults, inSettings.m_Defaults);
        // The true flag limits saved data to anchor positions and the three LOD values; frame
        // rate, the post-process multiplier and all scales come only from files. Missing scene
        // objects are not logged here.
        ApplySerializedGUI(inRootPath, nGUI, inSettings.m_GUI, false, true);
        ApplySerializedQuality(nQuality, inSettings.m_Quality, true);
    }

    private static void Serialize(Settings inSettings)
    {
        // Each section goes under its own key, and RestoreGUIDefaults removes only the GUI one.
        SlotManager.SaveLocal(KEY_DEFAULTSSETTINGS, inSettings.m_Defaults);
        SlotManager.SaveLocal(KEY_GUISETTINGS, inSettings.m_GUI);
        SlotManager.SaveLocal(KEY_QUALITYSETTINGS, inSettings.m_Quality);
    }

    /// <summary>
    /// Once the GUI key is gone, the reload rebuilds GUI values from files alone while saved
    /// defaults and quality still apply. Without an enabled instance the key is deleted but nothing
    /// is reloaded.
    /// </summary>
    public static void RestoreGUIDefaults()
    {
        SlotManager.DeleteKeyLocal(KEY_GUISETTINGS);
        ReloadConfiguration();
    }

    /// <summary>
    /// Unlike quality and GUI, every field is copied without an unset check. The pad mode is then
    /// pushed to the controller manager and controllers are reset so it takes effect.
    /// </summary>
    private static void ApplySerializedDefaults(Settings.Defaults inSourceSettings, Settings.Defaults inDestinationSettings)
    {
        if (inSourceSettings == null)
            return;

        inDestinationSettings.m_AimSensitivity    = inSourceSettings.m_AimSensitivity;
        inDestinationSettings.m_FreeMovePad       = inSourceSettings.m_FreeMovePad;
        inDestinationSettings.m_InvertAim         = inSourceSettings.m_InvertAim;
        inDestinationSettings.m_ShowSubtitles     = inSourceSettings.m_ShowSubtitles;
        inDestinationSettings.m_GreenBlood        = inSourceSettings.m_GreenBlood;
        inDestinationSettings.m_AutoHealing       = inSourceSettings.m_AutoHealing;
        inDestinationSettings.m_AutoShoot         = inSourceSettings.m_AutoShoot;
        inDestinationSettings.m_FullVersion       = inSourceSettings.m_FullVersion;
        inDestinationSettings.m_Difficulty        = inSourceSettings.m_Difficulty;

        ControllerManager.FreePad = inDestinationSettings.m_FreeMovePad;
        ControllerManager.ResetControllers();
    }

    /// <summary>
    /// Only positive numbers overwrite, so -1 or 0 in a layer keeps the earlier value; e.g. files
    /// giving Framerate 30 and then -1 end at 30.
    /// </summary>
    private static void ApplySerializedQuality(Settings.Quality inSourceSettings, Settings.Quality inDestinationSettings, bool inUserPrafs)
    {
        if (inSourceSettings == null)
            return;

        if (!inUserPrafs)
        {
            if (inSourceSettings.m_Framerate > 0)
                inDestinationSettings.m_Framerate = inSourceSettings.m_Framerate;
            if (inSourceSettings.m_PostProcessTextureSizeMul > 0)
                inDestinationSettings.m_PostProcessTextureSizeMul = inSourceSettings.m_PostProcessTextureSizeMul;
        }

        if (inSourceSettings.m_VisualLOD > 0)
            inDestinationSettings.m_VisualLOD = inSourceSettings.m_VisualLOD;
        if (inSourceSettings.m_ShaderLOD > 0)
            inDestinationSettings.m_ShaderLOD = inSourceSettings.m_ShaderLOD;
        if (inSourceSettings.m_EffectLOD > 0)
            inDestinationSettings.m_EffectLOD = inSourceSettings.m_EffectLOD;
    }

    /// <summary>
    /// Each source entry is first ensured in the destination list, being created from the scene if
    /// needed, and its values are then copied. If the scene object is missing, no destination entry
    /// exists and the copy step skips it.
    /// </summary>
    private static void ApplySerializedGUI(string inRootPath, Settings.GUI inSourceSettings, Settings.GUI inDestinationSettings, bool inLogErrors, bool inUserPrafs)
    {
        if (inSourceSettings == null)
            return;

        foreach (Settings.GUI.Anchor nAnchor in inSourceSettings.m_Anchors)
        {
            CreateAnchor(inRootPath, nAnchor.m_Name, inDestinationSettings.m_Anchors, inLogErrors);
            ApplyGUIAnchor(nAnchor, inDestinationSettings.m_Anchors, inUserPrafs);
        }

        foreach (Settings.GUI.Widget nWidget in inSourceSettings.m_Widgets)
        {
            CreateWidget(inRootPath, nWidget.m_Name, inDestinationSettings.m_Widgets, inLogErrors);
            ApplyGUIWidget(nWidget, inDestinationSettings.m_Widgets, inUserPrafs);
        }
    }

    private static void ApplyGUIAnchor(Settings.GUI.Anchor inAnchor, List<Settings.GUI.Anchor> inAnchorList, bool inUserPrafs)
    {
        // Names match without case, as in CreateAnchor.
        string nKeyName = inAnchor.m_Name.ToLower();
        Settings.GUI.Anchor nAnchor = inAnchorList.Find(a => a.m_Name.ToLower() == nKeyName);
        if (nAnchor == null)
            return;

        // Position is taken only when both components are set; half-set values are ignored.
        if (inAnchor.m_RelativePosition.x > -9999.0f && inAnchor.m_RelativePosition.y > -9999.0f)
            nAnchor.m_RelativePosition = inAnchor.m_RelativePosition;

        // Saved data never carries anchor scale into the live settings.
        if (inUserPrafs)
            return;

        if (inAnchor.m_RelativeScale.x > -9999.0f && inAnchor.m_RelativeScale.y > -9999.0f)
            nAnchor.m_RelativeScale = inAnchor.m_RelativeScale;
    }

    private static void ApplyGUIWidget(Settings.GUI.Widget inWidget, List<Settings.GUI.Widget> inWidgetList, bool inUserPrafs)
    {
        string nKeyName = inWidget.m_Name.ToLower();
        Settings.GUI.Widget nWidget = inWidgetList.Find(a => a.m_Name.ToLower() == nKeyName);
        if (nWidget == null)
            return;

        // Saved data changes no widget values, though the entry was still created by the caller.
        if (inUserPrafs)
            return;

        if (inWidget.m_RelativeScale.x > -9999.0f && inWidget.m_RelativeScale.y > -9999.0f)
            nWidget.m_RelativeScale = inWidget.m_RelativeScale;
    }

    #endregion


    #region Serialization

    private static T Deserialize<T>(string inResourcePath) where T : class
    {
        // Resources.Load takes a path under a Resources folder without file extension. A missing
        // asset gives null without logging; XML that fails to parse is logged and also gives null.
        TextAsset nAsset = (TextAsset)Resources.Load(inResourcePath, typeof(TextAsset));
        if (nAsset == null)
            return null;

        XmlSerializer nSerializer = new XmlSerializer(typeof(T));
        StringReader nReader = new StringReader(nAsset.text);
        try
        {
            return (T)nSerializer.Deserialize(nReader);
        }
        catch (System.Exception e)
        {
            Debug.LogError("Error deserializing: " + inResourcePath + "\n" + e.Message);
            return null;
        }
    }

#endregion

    /// <summary>
    /// Root object of each XML file; XmlSerializer names the root element after the class. Each
    /// section starts non-null so merges can write into it.
    /// </summary>
    public class Settings
    {
        [XmlElement(ElementName="Defaults")]
        public Defaults m_Defaults = new Defaults();

        [XmlElement(ElementName = "Quality")]
        public Quality m_Quality = new Quality();

        [XmlElement(ElementName = "GUI")]
        public GUI m_GUI = new GUI();
        

        public class Defaults
        {
            [XmlAttribute(AttributeName = "FreeMovePad")]
            public bool m_FreeMovePad = false;
            [XmlAttribute(AttributeName = "InvertAim")]
            public bool m_InvertAim = false;
            [XmlAttribute(AttributeName = "ShowSubtitles")]
            public bool m_ShowSubtitles = true;
            [XmlAttribute(AttributeName = "GreenBlood")]
            public bool m_GreenBlood = false;
            [XmlAttribute(AttributeName = "AimSensitivity")]
            public float m_AimSensitivity = 1.0f;
            [XmlAttribute(AttributeName = "AutoHealing")]
            public bool m_AutoHealing = true;
            [XmlAttribute(AttributeName = "AutoShoot")]
            public bool m_AutoShoot = false;
            [XmlAttribute(AttributeName = "ValidData")]
            public bool m_FullVersion = false;
            [XmlAttribute(AttributeName = "Difficulty")]
            public DifficultyDefs.Difficulty m_Difficulty = DifficultyDefs.Difficulty.NORMAL;
        }

        /// <summary>
        /// -1 marks a value as unset, and the merge and apply steps treat zero or below as unset;
        /// the post-process multiplier instead defaults to 1.
        /// </summary>
        public class Quality
        {
            [XmlAttribute(AttributeName="Framerate")]
            public int m_Framerate = -1;
            [XmlAttribute(AttributeName = "VisualLOD")]
            public int m_VisualLOD = -1;
            [XmlAttribute(AttributeName = "ShaderLOD")]
            public int m_ShaderLOD = -1;
            [XmlAttribute(AttributeName = "EffectLOD")]
            public int m_EffectLOD = -1;
            [XmlAttribute(AttributeName = "PostProcessTextureSizeMul")]
            public float m_PostProcessTextureSizeMul = 1.0f;
        }

        public class GUI
        {
            /// <summary>
            /// Each list is written as a wrapping element holding one element per entry, named
            /// after the item type.
            /// </summary>
            [XmlArray("Widgets")]
            public List<Widget> m_Widgets = new List<Widget>();

            [XmlArray("Anchors")]
            public List<Anchor> m_Anchors = new List<Anchor>();

            public class Widget
            {
                [XmlAttribute(AttributeName="Name")]
                public string m_Name;
                /// <summary>
                /// Scene references are not serialized; only the constructor that takes a live
                /// object fills them.
                /// </summary>
                [XmlIgnore]
                public UIWidget m_Widget;
                [XmlIgnore]
                public Vector3 m_OriginalScale;

                /// <summary>
                /// float.MinValue marks the value as unset, which the -9999 threshold in the merge
                /// and apply code relies on.
                /// </summary>
                [XmlElement("RelativeScale")]
                public SerializableVector2 m_RelativeScale = new SerializableVector2(float.MinValue, float.MinValue);

                /// <summary>
                /// XmlSerializer uses this constructor; entries read this way have no scene object
                /// and serve only as merge sources.
                /// </summary>
                public Widget() { m_Name = "N/A"; }

                public Widget(string inName, UIWidget inWidget, Vector2 inRScale)
                {
                    m_Widget = inWidget;
                    m_Name = inName;
                    // Captures the object's current scale as the base for relative scaling, which
                    // is why reloads restore widget scales first.
                    m_OriginalScale = inWidget.transform.localScale;

                    this.m_RelativeScale = inRScale;
                }
            }

            public class Anchor
            {
                [XmlAttribute(AttributeName = "Name")]
                public string m_Name;
                [XmlIgnore]
                public UIAnchor m_Anchor;
                [XmlIgnore]
                public Vector3 m_OriginalPosition;

                [XmlElement("RelativePosition")]
                public SerializableVector2 m_RelativePosition = new SerializableVector2(float.MinValue, float.MinValue);
                [XmlElement("RelativeScale")]
                public SerializableVector2 m_RelativeScale = new SerializableVector2(float.MinValue, float.MinValue);

                public Anchor() { m_Name = "N/A"; }

                public Anchor(string inName, UIAnchor inAnchor, Vector2 inRPos, Vector2 inRScale)
                {
                    m_Anchor = inAnchor;
                    m_Name = inName;
                    m_OriginalPosition = inAnchor.relativeOffset;

                    this.m_RelativePosition = inRPos;
                    this.m_RelativeScale = inRScale;
                }
            }
        }
    }

    /// <summary>
    /// Stores a pair of floats as one attribute, e.g. Value="0.5, 1", rather than as child
    /// elements, by implementing IXmlSerializable.
    /// </summary>
    public struct SerializableVector2 : IXmlSerializable
    {
        public float x,y;

        public SerializableVector2(float inX, float inY) { x = inX; y = inY; }
        public static SerializableVector2 zero = new SerializableVector2();

        public XmlSchema GetSchema() { return null; }

        public void ReadXml(XmlReader reader)
        {
            // Expects a single attribute such as Value="0.5, 1"; the element's content is
            // skipped.
            string nValue = reader.GetAttribute("Value");

            SerializableVector2 nVector = Parse(nValue);
            this.x = nVector.x; this.y = nVector.y;
            reader.Skip();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Written with the invariant culture, so a comma only ever separates the two parts.
            writer.WriteAttributeString("Value", this.x.ToString(CultureInfo.InvariantCulture) + ", " + this.y.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Any count other than exactly two comma-separated parts gives (0, 0), which counts as a
        /// set value: "1" gives (0, 0), while "0.5, 1" gives (0.5, 1). A part that is not a number
        /// makes float.Parse throw, which Deserialize catches, and the whole file is dropped.
        /// </summary>
        public static SerializableVector2 Parse(string inValue)
        {
            string[] nValues = inValue.Split(new char[] { ',' });
            if (nValues.Length != 2)
                return SerializableVector2.zero;

            SerializableVector2 nVector = new SerializableVector2();
            nVector.x = float.Parse(nValues[0].Trim(), CultureInfo.InvariantCulture);
            nVector.y = float.Parse(nValues[1].Trim(), CultureInfo.InvariantCulture);

            return nVector;
        }

        /// <summary>
        /// Lets constructors assign Vector2 values, including float.MinValue pairs, straight to
        /// these fields.
        /// </summary>
        public static implicit operator SerializableVector2(Vector2 inVector) { return new SerializableVector2(inVector.x, inVector.y); }
        /// <summary>
        /// Lets a string such as "1, 2" be assigned directly; it is parsed by Parse above.
        /// </summary>
        public static implicit operator SerializableVector2(string inVector) { return SerializableVector2.Parse(inVector); }
    }
}
