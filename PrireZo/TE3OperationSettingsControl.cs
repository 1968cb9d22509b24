/*
 * Declares the fields of a Windows Forms user control that edits one TE3Operation: a tab control
 * of settings pages, preview controls, and public name lists for OBS, SLOBS and VTS that callers
 * fill from outside. Each constructor first builds the controls with InitializeComponent and then
 * records the lower-cased drive letter of the running executable. The constructor that takes an
 * operation passes it to SetOpe and OpeInitialize before HonnyakuKonnyaku runs, while the
 * parameterless one keeps the default empty TE3Operation and puts a tooltip on the image preview.
 * Two JSON option sets differ only in how they escape characters when writing. The static helpers
 * turn regex matches in a path into a readable, comma-separated list of characters, naming
 * full-width spaces and slashes specially and giving every other character as itself plus its U+
 * code.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TE3BaseLibraries;
using TE3BaseLibraries.Butler;

namespace PrireZo {
  [System.ComponentModel.Designer(@"System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
  public partial class TE3OperationSettingsControl : UserControl {
    /// <summary>
    /// Public event for the hosting form; as a field-like event it stays null until something
    /// subscribes, so code that raises it has to check for null first.
    /// </summary>
    public event SaveButtonPressHandler SaveButtonPressed;

    /// <summary>
    /// Both status events use the same StatusBarHandler signature, so a host can send either one to
    /// a single handler or keep them apart.
    /// </summary>
    public event StatusBarHandler StatusBarUpdater;
    public event StatusBarHandler StatusBarAlartUpdater;

    private TE3RootSettings root;
    private Butler butler;
    private ButtonWithAudioFilePath AudioPreviewStartButton;
    private ButtonWithAudioStop AudioPreviewStopButton;
    /// <summary>
    /// Set once in each constructor and read-only afterwards; it holds only the first character of
    /// the entry assembly's path, lower-cased, so an executable at C:\Tools\PrireZo.exe gives "c".
    /// </summary>
    readonly string exeDrive;
    /// <summary>
    /// Starts as false, and neither constructor changes it.
    /// </summary>
    private bool IsSaveButtonNotifierEventSet;

    /// <summary>
    /// Designer container; it and the control fields after it are declared here and created by
    /// InitializeComponent, so none of them can be used before that call.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel TableLayoutPanelParent;
    private TableLayoutPanel TableLayoutPanelTop;
    private CheckBox CheckBoxUsingExecFileForSTDOUT;
    private Label LabelExecFileForSTDOUT;
    private Button ButtonExecFileForSTDOUT;
    private TabControl TabControlMain;
    private TabPage TabPageMedia;
    private TabPage TabPageHTML;
    private TabPage TabPageURL;
    private TabPage TabPageText;
    private TabPage TabPageTwitchChat;
    private TabPage TabPageTwitchCommand;
    private TabPage TabPageTwitchVideo;
    private TabPage TabPageExecFile;
    private TabPage TabPageOBSOperation;
    private TabPage TabPageSLOBSOperation;
    private TabPage TabPageVTS;
    private TabPage TabPageAnimaze;
    private TabPage TabPageSendKey;
    private TabPage TabPageBouyomi;
    private TabPage TabPagePrisaVo;
    private TableLayoutPanel tableLayoutPanel1;
    private TableLayoutPanel tableLayoutPanel2;
    private Button ButtonCoolTime;
    private Button ButtonDiniedUser;
    private Button ButtonAllowUsers;
    private Button ButtonProperty;
    private TableLayoutPanel tableLayoutPanel3;
    private TableLayoutPanel tableLayoutPanel4;
    private Button ButtonSelectMedia;
    private TextBox TextBoxMediaPath;
    private Label LabelMediaFile;
    private Panel PanelMediaPreview;
    private Button ButtonSTDOUTArgs;
    private TableLayoutPanel TableLayoutPanelAudioPreview;
    /// <summary>
    /// Public, unlike the other controls, so code outside this control can reach the image preview
    /// and the media player directly.
    /// </summary>
    public PictureBox PictureBoxImagePreview;
    public AxWMPLib.AxWindowsMediaPlayer AxWMP;
    private TableLayoutPanel tableLayoutPanel5;
    private Button ButtonSelectHTMLFile;
    private Label LabelHTMLFile;
    private TextBox TextBoxHTMLFile;
    private Label LabelHTMLArgs;
    private TextBox TextBoxHTMLArgs;
    private TableLayoutPanel tableLayoutPanel6;
    private TextBox TextBoxURL;
    private Label LabelURL;
    private TableLayoutPanel tableLayoutPanel7;
    private TextBox TextBoxTextValue;
    private Label LabelTextValue;
    private Label LabelTextStyle;
    private TextBox TextBoxTextStyle;
    private TableLayoutPanel tableLayoutPanel8;
    private TextBox TextBoxChatMessage;
    private Label LabelTwitchChatMessage;
    private Label LabelUsingSubAccount;
    private CheckBox CheckBoxUsingSubAccount;
    private TableLayoutPanel tableLayoutPanel9;
    private TextBox TextBoxTwitchCommandTarget;
    private Label LabelTwitchCommandType;
    private Label LabelTwitchCommandTarget;
    private Label LabelTwitchCommandOptionalNumber;
    private NumericUpDown NumericUpDownTwitchCommandOptionalNumber;
    private Label LabelTwitchCommandOption;
    private TextBox TextBoxTwitchCommandOptionalText;
    private ComboBox ComboBoxTwitchCommandType;
    private Label LabelColorForAnnounce;
    private ComboBox ComboBoxColorForAnnounce;
    private TableLayoutPanel tableLayoutPanel10;
    private Label LabelTwitchVideoType;
    private Label LabelTwitchRawLabel;
    private TextBox TextBoxTwitchRawURL;
    private Label LabelTwitchVideoTargetID;
    private TextBox TextBoxTwitchVideoTargetID;
    private ComboBox ComboBoxTwitchVideoType;
    private TableLayoutPanel tableLayoutPanel11;
    private TableLayoutPanel tableLayoutPanel12;
    private Button ButtonExecFilePath;
    private Label LabelExecFilePath;
    private TextBox TextBoxExecFilePath;
    private Label LabelExecArgs;
    private TextBox TextBoxExecArgs;
    private TableLayoutPanel tableLayoutPanel13;
    private Label LabelOBSCommandType;
    private Label LabelOBSCommandTarget;
    private TextBox TextBoxOBSCommandTarget;
    private ComboBox ComboBoxOBSCommandType;
    private Label LabelOBSHotKey;
    private TableLayoutPanel TableLayoutPanel1OBSHotKey;
    private CheckBox CheckBoxOBSHotKeyModShift;
    private CheckBox CheckBoxOBSHotKeyModAlt;
    private CheckBox CheckBoxOBSHotKeyModCtrl;
    private ComboBox ComboBoxOBSHotKey;
    private TableLayoutPanel TableLayoutPanel1OBSCommandTarget;
    private Button ButtonAssignFromOBSTargetList;
    private ComboBox ComboBoxOBSAllNameList;
    private TableLayoutPanel tableLayoutPanel14;
    private Label LabelSLOBSCommandType;
    private Label LabelSLOBSCommandTarget;
    private ComboBox ComboBoxSLOBSCommandType;
    private TableLayoutPanel tableLayoutPanel16;
    private ComboBox ComboBoxSLOBSTargetList;
    private TextBox TextBoxSLOBSCommandTarget;
    private Button ButtonSLOBSTargetAssign;
    private TableLayoutPanel tableLayoutPanel15;
    private Label LabelVTSCommandType;
    private Label LabelVTSModelTarget;
    private ComboBox ComboBoxVTSCommandType;
    private TableLayoutPanel TableLayoutPanelVTSModelList;
    private ComboBox ComboBoxVTSCommandTargetList;
    private TextBox TextBoxVTSCommandTarget;
    private Button ButtonAssingVTSCommandTarget;
    private TableLayoutPanel TableLayoutPanelVTSHotkeyList;
    private ComboBox ComboBoxVTSHotKeyList;
    private TextBox TextBoxVTSHotKey;
    private Button ButtonVTSHotKeyAssign;
    private Label LabelVTSHotkey;
    private TableLayoutPanel tableLayoutPanel17;
    private TableLayoutPanel tableLayoutPanel18;
    private CheckBox CheckBoxAnimazeHotKeyShift;
    private CheckBox CheckBoxAnimazeHotKeyAlt;
    private CheckBox CheckBoxAnimazeHotKeyCtrl;
    private ComboBox ComboBoxAnimazeHotKey;
    private Label LabelAnimazeHotKey;
    private TableLayoutPanel tableLayoutPanel19;
    private Label LabelSendKeyKeyStroke;
    private Label LabelSendKeyModifier;
    private TableLayoutPanel tableLayoutPanel20;
    private CheckBox CheckBoxSendKeyShift;
    private CheckBox CheckBoxSendKeyAlt;
    private CheckBox CheckBoxSendKeyCtrl;
    private TableLayoutPanel tableLayoutPanel21;
    private ComboBox ComboBoxSendKeyKeyList;
    private TextBox TextBoxSendKeyMainKey;
    private Button ButtonAddKeyStroke;
    private TableLayoutPanel tableLayoutPanel22;
    private Button ButtonRemoveLastKey;
    private Button ButtonResetMainKey;
    private TableLayoutPanel tableLayoutPanel23;
    private Label LabelBouyomiCommandType;
    private Label LabelBouyomiMessage;
    private TextBox TextBoxBouyomiMessage;
    private Label LabelBouyomiTone;
    private NumericUpDown NumericUpDownBouyomiTone;
    private ComboBox ComboBoxBouyomiCommandType;
    private Label LabelBouyomiVoiceType;
    private ComboBox ComboBoxBouyomiVoiceType;
    private Label LabelBouyomiSpeed;
    private Label LabelBouyomiVolume;
    private NumericUpDown NumericUpDownBouyomiSpeed;
    private NumericUpDown NumericUpDownBouyomiVolume;
    private TableLayoutPanel tableLayoutPanel24;
    private Label LabelTE3CommandType;
    private ComboBox ComboBoxTE3CommandType;
    private Label LabelTE3OptionalNumber;
    private NumericUpDown NumericUpDownTE3OptionalNumber;
    private TableLayoutPanel tableLayoutPanel25;
    private Button ButtonEditExecFileArgs;
    private Label LabelTwitchVideoOptionalNumber;
    private NumericUpDown NumericUpDownTwitchVideoOptionalNumber;
    private Label LabelTwitchVideoDuration;
    private NumericUpDown NumericUpDownTwitchVideoDuration;
    private TableLayoutPanel tableLayoutPanel26;
    private Button ButtonSaveAndPreview;
    private Button ButtonSave;
    private TextBox TextBoxAdditionalURL;
    private Label LabelAdditionalBrowserSource;
    private Label LabelOBSCommandOption;
    private TableLayoutPanel TableLayoutPanelOBSCommandOption;
    private ComboBox ComboBoxOBSFilterList;
    private Button ButtonAssignFromOBSFilterList;
    private TextBox TextBoxOBSCommandOption;
    private Label LabelTwitchVideoTryToSeekbarLessClip;
    private CheckBox CheckBoxTwitchVideoTryRawClipURL;
    private CheckBox CheckBoxTE3SaveActivitiesUsingStaticFile;
    private TableLayoutPanel TableLayoutPanelSaveActivities;
    private Button ButtonTE3SaveActivitiesStaticFile;
    private TextBox TextBoxTE3SaveActivitiesStaticFileName;
    private Label LabelOBSScreenShotSize;
    private TableLayoutPanel TableLayoutPanelOBSScreenShotSize;
    private Label LabelOBSScreenShotWidth;
    private Label LabelOBSScreenShotHeight;
    private NumericUpDown NumericUpDownOBSScreenShotWidth;
    private NumericUpDown NumericUpDownOBSScreenShotHeight;
    private Label LabelOBSScreenShotFile;
    private TableLayoutPanel TableLayoutPanelOBSScreenShotFile;
    private Button ButtonOBSScreenShotFile;
    private TextBox TextBoxOBSScreenShotFile;
    private CheckBox CheckBoxSaveScreenShotStaticFile;
    private TableLayoutPanel tableLayoutPanel27;
    private Button ButtonTextDecorationGenerator;
    private Button ButtonOBSScreenShotShowSettings;
    private TabPage TabPageReferral;
    private TableLayoutPanel TableLayoutPanelReferral;
    private Label LabelReferralTargetId;
    private TextBox TextBoxReferralTargetId;
    private Label LabelReferralText;
    private ComboBox ComboBoxReferralCardTextPosition;
    private TableLayoutPanel tableLayoutPanel28;
    private TextBox TextBoxReferralTextMessage;
    private Label LabelReferralTextPosition;
    private Label LabelReferralTextMessage;
    private Label LabelReferralTextColor;
    private Label LabelReferralChat;
    private TextBox TextBoxReferralTextColor;
    private Button ButtonReferralFontColor;
    private Label LabelReferralCardAppearance;
    private TableLayoutPanel tableLayoutPanel29;
    private Button ButtonReferralBackgroundColor;
    private Label LabelReferralFont;
    private Label LabelReferralBackgroundColor;
    private TextBox TextBoxReferralBackgroundColor;
    private TextBox TextBoxReferralFontFamily;
    private Button ButtonReferralFontFamily;
    private Label LabelReferralFontSize;
    private NumericUpDown NumericUpDownReferralFontSize;
    private TableLayoutPanel tableLayoutPanel30;
    private TextBox TextBoxReferralChatComment;
    private CheckBox CheckBoxReferralUsingSubAccount;
    private Label LabelReferralDescription;
    private ComboBox ComboBoxReferralCardViewingOption;
    private Label LabelReferralType;
    private TableLayoutPanel tableLayoutPanel31;
    private Label LabelReferralProtection;
    private CheckBox CheckBoxReferralAllowFromNoGame;
    private CheckBox CheckBoxReferralAllowFromNoStreamTitle;
    private Label LabelReferralCreateDayCheck;
    private NumericUpDown NumericUpDownReferralCreatedDayCheck;
    private TableLayoutPanel tableLayoutPanel32;
    private Label LabelReferralCardDecoration;
    private Button ButtonReferralCardDecorationMagic;
    private TextBox TextBoxReferralCardDecorationMagic;
    private CheckBox CheckBoxBrowserSourceClearQueue;
    private TableLayoutPanel TableLayoutPanelTE3ChannelPoint;
    private ComboBox ComboBoxTE3CPManupilation;
    private Label LabelTE3ChannelPoint;
    private ComboBox ComboBoxTE3CPList;
    private TextBox TextBoxTE3CPTargetName;
    private Button ButtonTE3CPAssign;
    private LinkLabel LinkLabelTenorSearch;
    private TabPage TabPageStreamInfo;
    private TableLayoutPanel TableLayoutPanelStreamInfo;
    private CheckBox CheckBoxStreamInfoChangeTitle;
    private CheckBox CheckBoxStreamInfoChangeStreamCategory;
    private TextBox TextBoxStreamInfoStreamTitle;
    private TableLayoutPanel TableLayoutPanelSearchCategory;
    private CheckBox CheckBoxStreamInfoChangeStreamCategoryByName;
    private TableLayoutPanel TableLayoutPanelTryByCategoryName;
    private TextBox TextBoxStreamInfoCategoryNameRaw;
    private TextBox TextBoxStreamInfoCategoryID;
    private Label LabelStreamInfoCategoryLabel;
    private Button ButtonStreamInfoSearchCategory;
    private TableLayoutPanel tableLayoutPanel35;
    private Label LabelStreamInfoCategoryName;
    private TableLayoutPanel tableLayoutPanel34;
    private Label LabelStreamInfoCategoryId;
    private Label LabelTE3TriggerManipulation;
    private TableLayoutPanel TableLayoutPanelTE3TriggerManipulation;
    private Button ButtonTE3TriggerTargetAssign;
    private ComboBox ComboBoxTE3TriggerManType;
    private TextBox TextBoxTE3TriggerTarget;
    private ComboBox ComboBoxTE3TriggerTargetList;
    private Label LabelOBSSwitchBackTimer;
    private NumericUpDown NumericUpDownOBSSwitchBackTimer;
    private TableLayoutPanel tableLayoutPanel33;
    private TableLayoutPanel tableLayoutPanel36;
    private Label LabelStreamInfoChatSettingsEmoteMode;
    private Label LabelStreamInfoChatSettingsFollowerMode;
    private Label LabelStreamInfoChatSettingsSlowMode;
    private ComboBox ComboBoxStreamInfoChatSettingsEmoteMode;
    private Label LabelStreamInfoChatSettingsSubscriberMode;
    private Label LabelStreamInfoChatSettingsUniqueChatMode;
    private ComboBox ComboBoxStreamInfoChatSettingsFollowerMode;
    private ComboBox ComboBoxStreamInfoChatSettingsSlowMode;
    private ComboBox ComboBoxStreamInfoChatSettingsSubscriberMode;
    private ComboBox ComboBoxStreamInfoChatSettingsUniqueChatMode;
    private Label LabelMediaStyle;
    private TextBox TextBoxMediaStyle;
    private Button ButtonMediaStyleMagic;
    private TableLayoutPanel tableLayoutPanel37;
    private ComboBox ComboBoxTwitchCommandManagableCPList;
    private TableLayoutPanel TableLayoutPanelTwitchCommandCPRStatus;
    private CheckBox CheckBoxTwitchCommandCPRStatusByUserLogin;
    private Label LabelTwitchCommandCMDTargetOption;
    private TextBox TextBoxTwitchCommandTargetOption;
    private Button ButtonTwtichCommandAssingButton;
    private TableLayoutPanel TableLayoutPanelTE3CostModifier;
    private Label LabelTE3CostModifier;
    private TextBox TextBoxTE3CostModifier;
    private Button ButtonTE3CostModifierTest;
    private ComboBox ComboBoxURLMethod;
    private Label LabelURLWithinTanuMethod;
    private Label LabelURLWithinTanu;
    private CheckBox CheckBoxUrlWithinTanu;
    private Label LabelURLArgs;
    private TableLayoutPanel TableLayoutPanelURLArgs;
    private TextBox TextBoxURLArgs;
    private Button ButtonURLArgsGenerate;
    private Label LabelTE3SendSignal;
    private TextBox TextBoxTE3SendSignal;
    private TableLayoutPanel tableLayoutPanel38;
    private Button ButtonTwitchCommandChoiceMaker;


    /// <summary>
    /// Starts as a fresh TE3Operation so Ope is never null, even when the parameterless constructor
    /// is used, because that constructor never calls SetOpe.
    /// </summary>
    private TE3Operation Ope { get; set; } = new TE3Operation();

    readonly System.Text.Json.JsonSerializerOptions jsSeOpt = new System.Text.Json.JsonSerializerOptions() {
      Encoder = System.Text.Encodings.Web.JavaScriptEncoder.Create(System.Text.Unicode.UnicodeRanges.All),
    };

    /// <summary>
    /// Relaxed escaping also writes HTML-sensitive characters such as &lt;, &gt; and &amp; as they
    /// are. An Encoder setting changes only how JSON is written, so reading JSON with these options
    /// parses the same way as with the defaults.
    /// </summary>
    readonly System.Text.Json.JsonSerializerOptions jsDeOpt = new System.Text.Json.JsonSerializerOptions() {
      Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
    };

    /// <summary>
    /// Each list starts empty and non-null. A caller can replace a whole list through the setter,
    /// and the auto-property stores the reference without copying it, so the control and the caller
    /// then share one list instance.
    /// </summary>
    public List<string> OBSTargetList { get; set; } = new List<string>();
    public List<string> OBSFilterList { get; set; } = new List<string>();
    public List<string> SLOBSTargetList { get; set; } = new List<string>();

    /// <summary>
    /// Same pattern as the OBS and SLOBS lists: empty, non-null and replaceable by reference, here
    /// for VTS models and hotkeys.
    /// </summary>
    public List<string> VTSModelList { get; set; } = new List<string>();
    public List<string> VTSHotkeyList { get; set; } = new List<string>();

    /// <summary>
    /// Starts as an empty array rather than null, so anything that reads it gets zero entries until
    /// it is reassigned.
    /// </summary>
    int[] customcolor = new int[] { };

    /// <summary>
    /// Delays are in milliseconds: the tip appears 100 ms after hovering, follows 500 ms after
    /// moving to another control and stays up for 10 seconds. ShowAlways lets it show even while
    /// the parent form is inactive.
    /// </summary>
    readonly ToolTip tt = new ToolTip() {
      InitialDelay = 100,
      ReshowDelay = 500,
      AutoPopDelay = 10000,
      ShowAlways = true,
    };

    /// <summary>
    /// Parameterless form, which leaves Ope at its default empty operation.
    /// </summary>
    public TE3OperationSettingsControl() {
      // Must come first, because the control fields stay null until this creates them, and the
      // tooltip line below needs PictureBoxImagePreview to exist.
      InitializeComponent();
      // Location is the full path of the entry executable, and Substring(0, 1) keeps its first
      // character; for example, "D:\App\x.exe" gives "d".
      exeDrive = System.Reflection.Assembly.GetEntryAssembly().Location.Substring(0, 1).ToLower();
      HonnyakuKonnyaku();
      // Only this constructor attaches the preview tooltip. The text passes through L13n.Tp under
      // the "Operation Settings Control" context, the same context the character descriptions
      // below use.
      tt.SetToolTip(PictureBoxImagePreview, L13n.Tp("Operation Settings Control", "File cannot be editable when shown."));
    }

    /// <summary>
    /// Builds the control for an existing operation instead of the default empty one.
    /// </summary>
    public TE3OperationSettingsControl(TE3Operation ope) {
      InitializeComponent();
      exeDrive = System.Reflection.Assembly.GetEntryAssembly().Location.Substring(0, 1).ToLower();
      // In this constructor the order is SetOpe, then OpeInitialize, then HonnyakuKonnyaku, so the
      // operation is handed over before the other two steps run; the parameterless constructor
      // calls only HonnyakuKonnyaku.
      SetOpe(ope);
      OpeInitialize();
      HonnyakuKonnyaku();
    }

    /// <summary>
    /// 入力値にマッチする要素を抽出する
    /// </summary>
    /// <param name="path">入力値</param>
    /// <param name="regex">抽出条件</param>
    /// <returns>抽出された要素の説明をカンマ区切りで連結した文字列</returns>
    private static string ExtractDangerChars(string path, System.Text.RegularExpressions.Regex regex)
      => string.Join(", ",
        regex.Matches(path).Cast<System.Text.RegularExpressions.Match>().Select(m => m.Value).Distinct().Select(mm => DescribeChar(mm.ToCharArray()))
      );

    private static string DescribeChar(char[] cs) {
      // One builder for the whole match keeps the cost linear in its length; an empty array
      // returns an empty string.
      var sb = new System.Text.StringBuilder();
      foreach (var c in cs) {
        // Calls the single-char overload below; overload resolution picks it because c is a char.
        sb.Append(DescribeChar(c));
      }
      return sb.ToString();
    }
    /// <summary>
    /// Maps one UTF-16 code unit to a label. Four characters get fixed, named descriptions, and
    /// every other character falls to the default branch, which needs no lookup.
    /// </summary>
    private static string DescribeChar(char c) {
      switch (c) {
        // The ideographic (full-width) space can look like an ordinary space, so it is named
        // explicitly together with its code point.
        case '\u3000':
          return L13n.Tp("Operation Settings Control", "Full-width space (U+3000)");

        case ' ':
          return L13n.Tp("Operation Settings Control", "Space (U+0020)");

        // The full-width slash and backslash look like path separators but are different code
        // points, so each is named rather than printed bare.
        case '／':
          return L13n.Tp("Operation Settings Control", "Full-width slash (U+FF0F)");

        case '＼':
          return L13n.Tp("Operation Settings Control", "Full-width backslash (U+FF3C)");

        default:
          // Prints the character followed by its code as at least four upper-case hex digits; for
          // example, 'A' gives "A (U+0041)" and a tab gives a literal tab followed by "(U+0009)".
          // A character outside the Basic Multilingual Plane arrives as two UTF-16 surrogates, so
          // it is described as two separate entries.
          return $"{c} (U+{(int)c:X4})";
      }
    }

  }
}
