/*
 * Edits one JSON command for the PNGTuberPlusTanu client through a form. The constructor keeps the
 * incoming text in Json and asks PngTuberClient.AnalyzeType which command it is. It then
 * deserializes the text into the matching command class to preload the controls. Picking a command
 * type enables only that type's input group. Generate builds the command from the controls,
 * serializes it into Json, sets Generated and closes the form. Callers read Generated and Json
 * after the form closes. If Generate never succeeded, Json still holds the original text and
 * Generated stays false.
 */
#nullable enable

using System;
using PNGTuberPlusTanu.Client.Commands;
using PNGTuberPlusTanu.Client;
using PNGTuberPlusTanu.Commands;
using System.Text.Json;
using System.Text.Encodings.Web;
using System.Text.Unicode;
using System.Text.Json.Serialization;
using System.Windows.Forms;
using TE3BaseLibraries;

namespace PrireZo {
    public partial class PNGTuberPlusTanuGenerator : Form {
        /// <summary>
        /// Set to true only by ButtonGenerate_Click after a command has been serialized. It tells
        /// the caller that Json now holds new output rather than the input text.
        /// </summary>
        public bool Generated = false;
        /// <summary>
        /// Starts as the text passed to the constructor. It is replaced only when a command is
        /// generated, so closing the form any other way hands the input back unchanged.
        /// </summary>
        public string Json = "";
        /// <summary>
        /// False for the whole constructor. Filling and selecting the move and rotate mode combo
        /// boxes fires their SelectedIndexChanged handlers. RelativeModeInfo ignores those events
        /// until this is true, so the command-type hint written during construction is not
        /// overwritten.
        /// </summary>
        private bool initialized = false;
        /// <summary>
        /// JsonStringEnumConverter lets enum properties such as RelativeMode be read from their
        /// names in the JSON text.
        /// </summary>
        private readonly JsonSerializerOptions jsonOpsForDeserialize
            = new System.Text.Json.JsonSerializerOptions() {
                Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
                Converters = { new JsonStringEnumConverter() },
            };

        private readonly JsonSerializerOptions jsonOpsForSerialize
            = new System.Text.Json.JsonSerializerOptions() {
                Encoder = JavaScriptEncoder.Create(UnicodeRanges.All),
                Converters = { new JsonStringEnumConverter() },
            };
        /// <summary>
        /// InitializeComponent must run before anything below, because every control field is null
        /// until it does.
        /// </summary>
        public PNGTuberPlusTanuGenerator( string text ) {
            Json = text;
            InitializeComponent();
            // analyzedType drives every preselection below: the command type, the relative modes
            // and which command class the text is read into.
            var analyzedType = PngTuberClient.AnalyzeType( text );
            LabelCommandType.Text = L13n.Tp( "PNGTuberPlusTanu", "Command Type" );
            LabelZoom.Text = L13n.Tp( "PNGTuberPlusTanu", "Zoom" );
            LabelModel.Text = L13n.Tp( "PNGTuberPlusTanu", "Model" );
            ButtonModelFile.Text = L13n.Tp( "PNGTuberPlusTanu", "File" );
            LabelCostume.Text = L13n.Tp( "PNGTuberPlusTanu", "Costume" );
            ButtonGenerate.Text = L13n.Tp( "PNGTuberPlusTanu", "Generate" );
            LabelMove.Text = L13n.Tp( "PNGTuberPlusTanu", "Move" );
            LabelXPos.Text = L13n.Tp( "PNGTuberPlusTanu", "X Pos" );
            LabelYpos.Text = L13n.Tp( "PNGTuberPlusTanu", "Y Pos" );
            LabelDuration.Text = L13n.Tp( "PNGTuberPlusTanu", "Duration (sec)" );
            LabelMovingMode.Text = L13n.Tp( "PNGTuberPlusTanu", "Moving Mode" );
            LabelRotate.Text = L13n.Tp( "PNGTuberPlusTanu", "Rotate" );
            LabelAngle.Text = L13n.Tp( "PNGTuberPlusTanu", "Angle (degree)" );
            LabelDuration2.Text = L13n.Tp( "PNGTuberPlusTanu", "Duration (sec)" );
            LabelRotationMode.Text = L13n.Tp( "PNGTuberPlusTanu", "Rotation Mode" );
            // With AutoSize off and Spring on, the label fills the remaining width of the strip.
            // Long error messages then stay within the strip instead of resizing the label.
            ToolStripStatusLabelInfo.AutoSize = false;
            ToolStripStatusLabelInfo.Spring = true;
            ToolStripStatusLabelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // combobox 初期化
            ComboBoxCommandType.Items.Clear();
            {
                bool selected = false;
                // Lists every CommandType name except one spelled "unknown" in any case. The name
                // matching analyzedType, compared case-insensitively, is selected. Selecting it
                // fires ComboBoxCommandType_SelectedIndexChanged, which enables that type's group
                // and writes its hint.
                foreach( string k in Enum.GetNames( typeof( CommandType ) ) ) {
                    if( k.ToLower() != "unknown" ) {
                        ComboBoxCommandType.Items.Add( k );
                        if( k.ToLower() == analyzedType.ToString().ToLower() ) {
                            ComboBoxCommandType.SelectedItem = k;
                            selected = true;
                        }
                    }
                }
                // Used when no name matched, for example when the text was analysed as an unknown
                // type. It selects the first listed type.
                if( !selected ) { ComboBoxCommandType.SelectedIndex = 0; }
            }

            ComboBoxCostume.Items.Clear();
            {
                // Costumes are shown as 1 to 10, so a costume number is always the item index plus
                // one. ButtonGenerate_Click and the Costume preload both rely on this.
                for( int i = 0; i < 10; ++i ) { ComboBoxCostume.Items.Add( i + 1 ); }
                ComboBoxCostume.SelectedIndex = 0;
            }

            // Any exception not handled by the inner catches ends the preload here. Its message
            // goes to the status bar, and controls not yet set keep their designer defaults.
            try {
                ComboBoxMoveMode.Items.Clear();
                {
                    bool selected = false;
                    // rm stays default(RelativeMode) unless the text is an AvatarMove or
                    // CameraMove command. A parse failure here only writes the message to the
                    // status bar, so the combo box below is still filled.
                    var rm = default( RelativeMode );
                    if( analyzedType == CommandType.AvatarMove ) {
                        try {
                            rm = JsonSerializer
                                    .Deserialize<PNGTuberPlusTanu.Client
                                        .Commands.AvatarMove>( text, jsonOpsForDeserialize )!
                                    .RelativeMode;
                        } catch( JsonException e ) {
                            ToolStripStatusLabelInfo.Text = e.Message;
                        } catch( Exception ee ) {
                            ToolStripStatusLabelInfo.Text = ee.Message;
                        }
                    } else if( analyzedType == CommandType.CameraMove ) {
                        try {
                            rm = JsonSerializer
                                .Deserialize<PNGTuberPlusTanu.Client
                                    .Commands.CameraMove>( text, jsonOpsForDeserialize )!
                                .RelativeMode;
                        } catch( JsonException e ) {
                            ToolStripStatusLabelInfo.Text = e.Message;
                        } catch( Exception ee ) {
                            ToolStripStatusLabelInfo.Text = ee.Message;
                        }
                    }

                    // Selects the name equal to rm.ToString(), ignoring case. If rm holds a value
                    // without a name, ToString yields digits, nothing matches and index 0 is used.
                    foreach( var n in Enum.GetNames( typeof( RelativeMode ) ) ) {
                        ComboBoxMoveMode.Items.Add( n );
                        if( n.ToLower() == rm.ToString().ToLower() ) {
                            ComboBoxMoveMode.SelectedItem = n;
                            selected = true;
                        }
                    }
                    if( !selected ) { ComboBoxMoveMode.SelectedIndex = 0; }
                }

                ComboBoxRotateMode.Items.Clear();
                {
                    bool selected = false;
                    var rm = default( RelativeMode );
                    // Only a CameraRotate command carries a rotation mode here. This call has no
                    // inner try, so a parse error goes straight to the outer catch and skips
                    // everything after it.
                    if( analyzedType == CommandType.CameraRotate ) {
                        rm = JsonSerializer
                                .Deserialize<PNGTuberPlusTanu
                                    .Client.Commands.CameraRotate>( text, jsonOpsForDeserialize )!
                                .RelativeMode;
                    }
                    foreach( var n in Enum.GetNames( typeof( RelativeMode ) ) ) {
                        ComboBoxRotateMode.Items.Add( n );
                        if( n.ToLower() == rm.ToString().ToLower() ) {
                            ComboBoxRotateMode.SelectedItem = n;
                            selected = true;
                        }
                    }
                    if( !selected ) { ComboBoxRotateMode.SelectedIndex = 0; }
                }

                // Each value is range-checked before it is assigned, because NumericUpDown.Value
                // throws when given a value outside Minimum and Maximum. The bounds match the
                // designer limits, for example ±10000 for move positions and ±36000 for the angle.
                switch( analyzedType ) {
                    case CommandType.Zoom: {
                            var command = JsonSerializer.Deserialize<ZoomCommand>( text, jsonOpsForDeserialize );
                            // The zoom control sets no limits in the designer, so it uses the
                            // NumericUpDown default of 0 to 100, which is what this check tests.
                            if( command != null && command.Value >= 0.0M && command.Value <= 100.0M ) { NumericUpDownZoom.Value = command.Value; }
                        }
                        break;
                    case CommandType.Model: {
                            var command = JsonSerializer.Deserialize<ModelCommand>( text, jsonOpsForDeserialize );
                            if( command != null ) {
                                TextBoxModelFile.Text = command.Path;
                            }
                        }
                        break;
                    case CommandType.Costume: {
                            var command = JsonSerializer.Deserialize<CostumeCommand>( text, jsonOpsForDeserialize );
                            // A costume of 3 selects index 2, which shows "3". Values outside 1 to
                            // 10 leave the default first item.
                            if( command != null && command.Costume >= 1 && command.Costume <= 10 ) { ComboBoxCostume.SelectedIndex = command.Costume - 1; }
                        }
                        break;
                    case CommandType.CameraMove: {
                            // CameraMove and AvatarMove share the same move controls, so either
                            // command fills the same X, Y and duration fields.
                            var command = JsonSerializer.Deserialize<CameraMove>( text, jsonOpsForDeserialize );
                            if( command != null ) {
                                if( command.X >= -10000.0M && command.X <= 10000.0M ) { NumericUpDownMoveXPos.Value = command.X; }
                                if( command.Y >= -10000.0M && command.Y <= 10000.0M ) { NumericUpDownMoveYPos.Value = command.Y; }
                                if( command.Duration >= 0.0M && command.Duration <= 10000.0M ) { NumericUpDownMoveDuration.Value = command.Duration; }
                            }
                        }
                        break;
                    case CommandType.AvatarMove: {
                            var command = JsonSerializer.Deserialize<AvatarMove>( text, jsonOpsForDeserialize )!;
                            if( command.X >= -10000.0M && command.X <= 10000.0M ) { NumericUpDownMoveXPos.Value = command.X; }
                            if( command.Y >= -10000.0M && command.Y <= 10000.0M ) { NumericUpDownMoveYPos.Value = command.Y; }
                            if( command.Duration >= 0.0M && command.Duration <= 10000.0M ) { NumericUpDownMoveDuration.Value = command.Duration; }
                        }
                        break;
                    case CommandType.CameraRotate: {
                            var command = JsonSerializer.Deserialize<CameraRotate>( text, jsonOpsForDeserialize )!;
                            if( command.Angle >= -36000.0M && command.Angle <= 36000.0M ) { NumericUpDownRotateAngle.Value = command.Angle; }
                            if( command.Duration >= 0.0M && command.Duration <= 10000.0M ) { NumericUpDownRotateDuration.Value = command.Duration; }
                        }
                        break;
                }
            } catch( JsonException e ) {
                ToolStripStatusLabelInfo.Text = e.Message;
            } catch( Exception ee ) {
                ToolStripStatusLabelInfo.Text = ee.Message;
            }

            // Set last so that relative-mode hints appear only for changes the user makes after
            // construction.
            initialized = true;
        }

        private void ButtonModelFile_Click( object sender, EventArgs e ) {
            // The dialog starts in the PNGTuberPlusTanu folder under the Godot user-data directory
            // in the roaming AppData folder.
            var userData = System.IO.Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), @"Godot\app_userdata\PNGTuberPlusTanu\" );
            using var ofd = new OpenFileDialog {
                InitialDirectory = userData,
                Filter = "*.save|*.save",
                Multiselect = false,
            };

            if( ofd.ShowDialog() == DialogResult.OK ) {
                // Rejects any file whose path does not contain that folder path. The check is
                // case-sensitive, so a differently cased path is refused.
                if( ofd.FileName.IndexOf( userData ) < 0 ) {
                    MessageBox.Show( L13n.Tp( "PNGTuberPlusTanu", "model file should be in " + userData ) );
                    return;
                }
                TextBoxModelFile.Text = ofd.FileName.Replace( userData, "user://" ).Replace( @"\", "/" );
            }
        }

        private void ButtonGenerate_Click( object sender, EventArgs e ) {
            // Reads the type from the combo box text, ignoring case. If the text does not parse,
            // nothing is generated and the form stays open.
            if( Enum.TryParse( ComboBoxCommandType.Text, true, out CommandType command ) ) {
                switch( command ) {
                    case CommandType.Zoom: {
                            var com = new ZoomCommand {
                                Value = NumericUpDownZoom.Value,
                            };
                            Json = JsonSerializer.Serialize( com, jsonOpsForSerialize );
                            Generated = true;
                        }
                        break;
                    case CommandType.Model: {
                            var com = new ModelCommand {
                                Path = TextBoxModelFile.Text,
                            };
                            Json = JsonSerializer.Serialize( com, jsonOpsForSerialize );
                            Generated = true;
                        }
                        break;
                    case CommandType.Costume: {
                            var com = new CostumeCommand {
                                Costume = ComboBoxCostume.SelectedIndex + 1,
                            };
                            Json = JsonSerializer.Serialize( com, jsonOpsForSerialize );
                            Generated = true;
                        }
                        break;
                    case CommandType.CameraMove: {
                            var com = new CameraMove {
                                X = NumericUpDownMoveXPos.Value,
                                Y = NumericUpDownMoveYPos.Value,
                                Duration = NumericUpDownMoveDuration.Value,
                                RelativeMode = GetRelativeMode( ComboBoxMoveMode ),
                            };
                            Json = JsonSerializer.Serialize( com, jsonOpsForSerialize );
                            Generated = true;
                        }
                        break;
                    case CommandType.CameraRotate: {
                            var com = new CameraRotate {
                                Angle = NumericUpDownRotateAngle.Value,
                                Duration = NumericUpDownRotateDuration.Value,
                                RelativeMode = GetRelativeMode( ComboBoxRotateMode ),
                            };
                            Json = JsonSerializer.Serialize( com, jsonOpsForSerialize );
                            Generated = true;
                        }
                        break;
                    case CommandType.AvatarMove: {
                            var com = new AvatarMove {
                                X = NumericUpDownMoveXPos.Value,
                                Y = NumericUpDownMoveYPos.Value,
                                Duration = NumericUpDownMoveDuration.Value,
                                RelativeMode = GetRelativeMode( ComboBoxMoveMode ),
                            };
                            Json = JsonSerializer.Serialize( com, jsonOpsForSerialize );
                            Generated = true;
                        }
                        break;
                }
            }
            // Closes the form only after a successful build. Generated is never reset, so once it
            // is true every later click closes the form.
            if( Generated ) { Close(); }
        }

        /// <summary>
        /// Parses the combo box text as a RelativeMode, ignoring case. Empty or unknown text gives
        /// default(RelativeMode) instead of throwing.
        /// </summary>
        private RelativeMode GetRelativeMode( ComboBox cb ) {
            RelativeMode mode = default( RelativeMode );

            if( Enum.TryParse( cb.Text, true, out RelativeMode mm ) ) { mode = mm; }
            return mode;
        }

        /// <summary>
        /// Each listed type enables exactly one input group and disables the other four. It also
        /// switches the status text from the designer's red to the normal ControlText colour and
        /// writes a hint. Any other type leaves the controls as they are.
        /// </summary>
        private void ComboBoxCommandType_SelectedIndexChanged( object sender, EventArgs e ) {
            if( Enum.TryParse( ComboBoxCommandType.Text, true, out CommandType command ) ) {
                switch( command ) {
                    case CommandType.Zoom:
                        NumericUpDownZoom.Enabled = true;
                        TableLayoutPanelModel.Enabled = false;
                        ComboBoxCostume.Enabled = false;
                        TableLayoutPanelMove.Enabled = false;
                        TableLayoutPanelRotate.Enabled = false;
                        ToolStripStatusLabelInfo.ForeColor = System.Drawing.SystemColors.ControlText;
                        ToolStripStatusLabelInfo.Text = L13n.Tp( "PNGTuberPlusTanu", "Change Zoom" );
                        break;
                    case CommandType.Model:
                        NumericUpDownZoom.Enabled = false;
                        TableLayoutPanelModel.Enabled = true;
                        ComboBoxCostume.Enabled = false;
                        TableLayoutPanelMove.Enabled = false;
                        TableLayoutPanelRotate.Enabled = false;
                        ToolStripStatusLabelInfo.ForeColor = System.Drawing.SystemColors.ControlText;
                        ToolStripStatusLabelInfo.Text = L13n.Tp( "PNGTuberPlusTanu", "Change Model" );
                        break;
                    case CommandType.Costume:
                        NumericUpDownZoom.Enabled = false;
                        TableLayoutPanelModel.Enabled = false;
                        ComboBoxCostume.Enabled = true;
                        TableLayoutPanelMove.Enabled = false;
                        TableLayoutPanelRotate.Enabled = false;
                        ToolStripStatusLabelInfo.ForeColor = System.Drawing.SystemColors.ControlText;
                        ToolStripStatusLabelInfo.Text = L13n.Tp( "PNGTuberPlusTanu", "Change Costume" );
                        break;
                    // AvatarMove and CameraMove enable the same move panel and differ only in the
                    // hint text.
                    case CommandType.AvatarMove:
                        NumericUpDownZoom.Enabled = false;
                        TableLayoutPanelModel.Enabled = false;
                        ComboBoxCostume.Enabled = false;
                        TableLayoutPanelMove.Enabled = true;
                        TableLayoutPanelRotate.Enabled = false;
                        ToolStripStatusLabelInfo.ForeColor = System.Drawing.SystemColors.ControlText;
                        ToolStripStatusLabelInfo.Text = L13n.Tp( "PNGTuberPlusTanu", "Move Avatar" );
                        break;
                    case CommandType.CameraMove:
                        NumericUpDownZoom.Enabled = false;
                        TableLayoutPanelModel.Enabled = false;
                        ComboBoxCostume.Enabled = false;
                        TableLayoutPanelMove.Enabled = true;
                        TableLayoutPanelRotate.Enabled = false;
                        ToolStripStatusLabelInfo.ForeColor = System.Drawing.SystemColors.ControlText;
                        ToolStripStatusLabelInfo.Text = L13n.Tp( "PNGTuberPlusTanu", "Move Camera" );
                        break;
                    case CommandType.CameraRotate:
                        NumericUpDownZoom.Enabled = false;
                        TableLayoutPanelModel.Enabled = false;
                        ComboBoxCostume.Enabled = false;
                        TableLayoutPanelMove.Enabled = false;
                        TableLayoutPanelRotate.Enabled = true;
                        ToolStripStatusLabelInfo.ForeColor = System.Drawing.SystemColors.ControlText;
                        ToolStripStatusLabelInfo.Text = L13n.Tp( "PNGTuberPlusTanu", "Rotate Camera" );
                        break;
                }
            }
        }

        private void ComboBoxMoveMode_SelectedIndexChanged( object sender, EventArgs e ) {
            RelativeModeInfo( (ComboBox)sender );
        }

        private void ComboBoxRotateMode_SelectedIndexChanged( object sender, EventArgs e ) {
            RelativeModeInfo( (ComboBox)sender );
        }

        /// <summary>
        /// Compares the exact names "Relative" and "Absolute", which match how the enum names were
        /// added to the list. Any other mode name leaves the status text unchanged. Calls made
        /// before initialized is set do nothing.
        /// </summary>
        private void RelativeModeInfo( ComboBox cb ) {
            if( initialized ) {
                switch( cb.Text ) {
                    case "Relative":
                        ToolStripStatusLabelInfo.Text = L13n.Tp( "PNGTuberPlusTanu", "Relative value from current" );
                        break;
                    case "Absolute":
                        ToolStripStatusLabelInfo.Text = L13n.Tp( "PNGTuberPlusTanu", "Absolute value in window" );
                        break;
                }
            }
        }
    }
}
