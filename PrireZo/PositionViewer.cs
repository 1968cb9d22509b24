/*
 * Edits the ordered list of position entries in Properties.Poss inside a WinForms form. The list
 * is shown in a list box, and each entry appears as a small marker on a 576x324 preview scaled at
 * 3/10 from target coordinates. Selecting a row runs LoadPos to fill the inputs. Save runs
 * SavePosList, which writes the inputs back into that entry, recomputes its marker with
 * GenerateNewLocation and redraws the connecting path with DrawRedLine. Properties.Poss and pList
 * are parallel lists shared by every handler: inserts, removals and swaps change both, and
 * ReNumberingPList reads Poss by marker index, so Poss must be at least as long as pList whenever
 * it runs. Presets from the context menu and imported files replace the whole list by removing
 * every marker, assigning Poss and calling LoadProp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TE3BaseLibraries;
using TE3BaseLibraries.Butler;

namespace PrireZo
{
    /// <summary>
    /// Editor for the ordered position list in Properties.Poss. Each entry is shown in the list box
    /// and as a 7x7 marker on the preview panel.
    /// </summary>
    public class PositionViewer : Form
    {
        #region PrivateMembers
        /// <summary>
        /// Used only to run the test operation from ButtonSaveAndPreview_Click.
        /// </summary>
        private readonly Butler butler;
        /// <summary>
        /// The operation being edited. Its Prop supplies Properties, and the whole operation is
        /// handed to butler.DoOperationTest.
        /// </summary>
        private readonly TE3Operation Ope;
        /// <summary>
        /// Read from Ope.Prop once in the constructor. SavePosList writes into Poss entries in
        /// place, while import and presets assign a new list to Poss.
        /// </summary>
        public readonly TE3Properties Properties;
        /// <summary>
        /// One marker per entry of Properties.Poss, kept in the same order. Every insert, remove
        /// and swap must update both lists together.
        /// </summary>
        private readonly List<PiCBoxWithNum> pList = new List<PiCBoxWithNum>();
        /// <summary>
        /// A transparent overlay the size of the preview. It carries the connecting lines and
        /// passes its clicks on to the add-position handler.
        /// </summary>
        private PiCBoxWithNum redLine;
        /// <summary>
        /// The instance created here is replaced in the constructor before MakeContextMenu fills
        /// it, so only the later instance is ever shown.
        /// </summary>
        ContextMenuStrip contextMenuStandardPoss = new ContextMenuStrip();
        /// <summary>
        /// Replaced in the constructor in the same way. MakeContextMenu adds the import and export
        /// items to the replacement.
        /// </summary>
        ContextMenuStrip contextMenuImportExport = new ContextMenuStrip();
        /// <summary>
        /// Preset with a random position on both axes. Its three-step sequence is attached as
        /// PosOptions in MakeContextMenu and read back by SP_Container_Click.
        /// </summary>
        private readonly MenuItemWithPos SP_Random5s = new MenuItemWithPos()
        {
            ForeColor = Color.White,
            BackColor = Color.Black,
        };
        /// <summary>
        /// Preset with explicit offsets of 0, 0. The four presets alternate black and dark blue
        /// backgrounds.
        /// </summary>
        private readonly MenuItemWithPos SP_TopLeft5s = new MenuItemWithPos()
        {
            ForeColor = Color.White,
            BackColor = Color.DarkBlue,
        };
        /// <summary>
        /// Full-screen preset that uses a fixed pixel size.
        /// </summary>
        private readonly MenuItemWithPos SP_TopLeft1920x1080_5s = new MenuItemWithPos()
        {
            ForeColor = Color.White,
            BackColor = Color.Black,
        };
        /// <summary>
        /// Preset anchored to the bottom-left base with a slide-down entrance.
        /// </summary>
        private readonly MenuItemWithPos SP_BottomLeftSlideDown_5s = new MenuItemWithPos()
        {
            ForeColor = Color.White,
            BackColor = Color.DarkBlue,
        };

        /// <summary>
        /// Added to the import/export menu and wired to IX_Import_Click in MakeContextMenu.
        /// </summary>
        private readonly ToolStripMenuItem IX_Import = new ToolStripMenuItem()
        {
            ForeColor = Color.White,
            BackColor = Color.Black,
        };
        /// <summary>
        /// Added to the same menu and wired to IX_Export_Click in MakeContextMenu.
        /// </summary>
        private readonly ToolStripMenuItem IX_Export = new ToolStripMenuItem()
        {
            ForeColor = Color.White,
            BackColor = Color.DarkBlue,
        };

        #endregion
        #region PrivateFields
        /// <summary>
        /// One bitmap shared by every marker whose axes are both fixed. Markers hold a reference to
        /// it rather than an image of their own.
        /// </summary>
        private readonly Bitmap BlackCircle;
        /// <summary>
        /// Shared the same way by every marker with at least one random axis.
        /// </summary>
        private readonly Bitmap BlueCircle;
        /// <summary>
        /// Top-left corner of a marker centred on the preview. It stands in for a random axis, for
        /// the previous location of the first entry and for any unset position value.
        /// </summary>
        private readonly Point PosCenter;
        /// <summary>
        /// Largest top-left corner that keeps a 7x7 marker inside the panel, used as the origin for
        /// right and bottom bases. It is held as a Point so it adds directly to coordinates.
        /// </summary>
        private readonly Point PanelSize;

        #endregion
        #region PublicConstructors
        /// <summary>
        /// Expects _ope.Prop and its Poss list to exist, since LoadProp reads Poss.Count and
        /// iterates the list during construction.
        /// </summary>
        public PositionViewer(TE3Operation _ope, Butler _butler)
        {
            butler = _butler;
            Ope = _ope;
            Properties = Ope.Prop;

            // Creates every control and gives the preview panel its 576x324 size. Nothing below
            // may touch a control before this returns.
            InitializeComponent();

            // Offset by 3 because markers are 7x7 and Location is their top-left corner. 576x324
            // gives a centre of (285, 159). This needs the panel size, so it must follow
            // InitializeComponent.
            PosCenter = new Point(PanelPositionViewer.Width / 2 - 3, PanelPositionViewer.Height / 2 - 3);
            // Subtracting 7 keeps a right- or bottom-anchored marker inside the panel: (569, 317)
            // for 576x324.
            PanelSize = new Point(PanelPositionViewer.Width - 7, PanelPositionViewer.Height - 7);
            pList.Clear();

            // The 7x7 bitmap with an ellipse from 0 to 6 keeps the whole outline inside the image.
            BlackCircle = new Bitmap(7,7);
            using (Graphics g = Graphics.FromImage(BlackCircle))
            {
                // Pixels outside the outline keep the new bitmap's transparent default, so the
                // panel shows through around the circle.
                g.DrawEllipse(Pens.Black, 0, 0, 6, 6);
                g.Dispose();
            }
            // Drawn with the blue pen. It is used for markers with a random axis.
            BlueCircle = new Bitmap(7, 7);
            using (Graphics g = Graphics.FromImage(BlueCircle))
            {
                g.DrawEllipse(Pens.Blue, 0, 0, 6, 6);
                g.Dispose();
            }
            // Must precede LoadProp. LoadPos only selects a base or effect whose name is already
            // in the combo boxes.
            MakeComboBox();
            // Builds the list rows and the markers, selects the first entry and creates the path
            // overlay through DrawRedLine.
            LoadProp();
            // The colours given here are overwritten by MakeContextMenu, which sets black text on
            // white for both strips.
            contextMenuStandardPoss = new ContextMenuStrip
            {
                ForeColor = Color.White,
                BackColor = Color.Black,
            };
            contextMenuImportExport = new ContextMenuStrip()
            {
                ForeColor = Color.White,
                BackColor = Color.Black,
            };
            // Runs after LoadProp so the size inputs' enabled state matches the loaded entry.
            SizeCheckBoxUpdater();
            // Needs both strips assigned above, because it fills whichever instances the fields
            // hold at that moment.
            MakeContextMenu();
            // Wired after LoadProp, so filling the controls at start-up does not mark the form as
            // unsaved. Later selection changes do, because LoadPos sets the same controls.
            SetAllChildrenSaveButtonEvent(this);
            // Runs last so the translated captions replace the texts that the designer code set.
            HonnyakuKonnyaku();
        }
        #endregion

        #region PrivateMethods

        /// <summary>
        /// Fills the preset menu and the import/export menu. Each call subscribes the same Click
        /// handlers again, so a click runs its handler once for every call made.
        /// </summary>
        public void MakeContextMenu()
        {
            // Layout is suspended while the items are swapped. ResumeLayout(false) at the end
            // resumes without forcing an immediate layout pass.
            contextMenuStandardPoss.SuspendLayout();
            contextMenuStandardPoss.ForeColor= Color.Black;
            contextMenuStandardPoss.BackColor = Color.White;
            // Clearing first means a repeated call lists each preset once rather than appending
            // duplicates.
            contextMenuStandardPoss.Items.Clear();
            contextMenuStandardPoss.Items.AddRange(new ToolStripItem[]
            {
                SP_Random5s,
                SP_TopLeft5s,
                SP_TopLeft1920x1080_5s,
                SP_BottomLeftSlideDown_5s
            });

            // Each preset is a three-step sequence: appear over 500 ms, hold for 5000 ms with size
            // and position unchanged, then fade out over 500 ms. That is 6000 ms in all unless
            // video auto-adjust changes the hold.
            TE3PosOption poss0 = new TE3PosOption
            {
                JqEffect = Effect.JQ.FadeIn,
            };
            // Durations are in milliseconds, matching the Duration input.
            poss0.SetSettings(Pos.Decimals.Duration, 500);
            poss0.SetSettings(Pos.Decimals.Opacity, 100);
            poss0.SetSettings(Pos.Decimals.WidthPercent, 100);
            poss0.SetSettings(Pos.Decimals.HeightPercent, 100);
            // No PositionX or PositionY is set, so LoadPos shows 0 for them, and
            // GenerateNewLocation parks this marker on the preview centre with the blue circle.
            poss0.SetSettings(Pos.Bools.IsRandomPosX, true);
            poss0.SetSettings(Pos.Bools.IsRandomPosY, true);
            // No effect or base is set, so the hold step keeps whatever defaults a new
            // TE3PosOption starts with.
            TE3PosOption poss1 = new TE3PosOption
            {
            };
            poss1.SetSettings(Pos.Decimals.Duration, 5000);
            // With both flags set, the step keeps the size and position of the step before it. On
            // the preview, ReNumberingPList places its marker on top of its predecessor's.
            poss1.SetSettings(Pos.Bools.IgnoreSizeSettings, true);
            poss1.SetSettings(Pos.Bools.IgnorePositionSettings, true);
            poss1.SetSettings(Pos.Bools.AutoAdjustDurationForVideos, true);
            // Besides the effect, only the duration and the two keep-previous flags are set, so
            // opacity stays unset and LoadPos shows 100.
            TE3PosOption poss2 = new TE3PosOption
            {
                JqEffect = Effect.JQ.FadeOut,
            };
            poss2.SetSettings(Pos.Decimals.Duration, 500);
            poss2.SetSettings(Pos.Bools.IgnoreSizeSettings, true);
            poss2.SetSettings(Pos.Bools.IgnorePositionSettings, true);
            // A new list of new option objects is built for each item every time this method runs.
            SP_Random5s.PosOptions = new List<TE3PosOption>() { poss0, poss1, poss2 };


            TE3PosOption poss3 = new TE3PosOption
            {
                JqEffect = Effect.JQ.FadeIn,
            };
            poss3.SetSettings(Pos.Decimals.Duration, 500);
            poss3.SetSettings(Pos.Decimals.Opacity, 100);
            poss3.SetSettings(Pos.Decimals.WidthPercent, 100);
            poss3.SetSettings(Pos.Decimals.HeightPercent, 100);
            // Offsets are measured from whatever PosBase a new TE3PosOption starts with, since
            // none is set for this step.
            poss3.SetSettings(Pos.Decimals.PositionX, 0);
            poss3.SetSettings(Pos.Decimals.PositionY, 0);
            TE3PosOption poss4 = new TE3PosOption
            {
            };
            poss4.SetSettings(Pos.Decimals.Duration, 5000);
            poss4.SetSettings(Pos.Bools.IgnoreSizeSettings, true);
            poss4.SetSettings(Pos.Bools.IgnorePositionSettings, true);
            poss4.SetSettings(Pos.Bools.AutoAdjustDurationForVideos, true);
            TE3PosOption poss5 = new TE3PosOption
            {
                JqEffect = Effect.JQ.FadeOut,
            };
            poss5.SetSettings(Pos.Decimals.Duration, 500);
            poss5.SetSettings(Pos.Bools.IgnoreSizeSettings, true);
            poss5.SetSettings(Pos.Bools.IgnorePositionSettings, true);
            SP_TopLeft5s.PosOptions = new List<TE3PosOption>() { poss3, poss4, poss5 };


            TE3PosOption poss6 = new TE3PosOption
            {
                JqEffect = Effect.JQ.FadeIn,
            };
            poss6.SetSettings(Pos.Decimals.Duration, 500);
            poss6.SetSettings(Pos.Decimals.Opacity, 100);
            // The full-screen preset uses a fixed 1920x1080 pixel size instead of percentages.
            poss6.SetSettings(Pos.Decimals.FixedWidth, 1920);
            poss6.SetSettings(Pos.Decimals.FixedHeight, 1080);
            poss6.SetSettings(Pos.Decimals.PositionX, 0);
            poss6.SetSettings(Pos.Decimals.PositionY, 0);
            // The pixel size is used instead of percentages. WidthPercent and HeightPercent stay
            // unset and show as 100 in LoadPos.
            poss6.SetSettings(Pos.Bools.UseFixedSize, true);
            TE3PosOption poss7 = new TE3PosOption
            {
            };
            poss7.SetSettings(Pos.Decimals.Duration, 5000);
            poss7.SetSettings(Pos.Bools.IgnoreSizeSettings, true);
            poss7.SetSettings(Pos.Bools.IgnorePositionSettings, true);
            poss7.SetSettings(Pos.Bools.AutoAdjustDurationForVideos, true);
            TE3PosOption poss8 = new TE3PosOption
            {
                JqEffect = Effect.JQ.FadeOut,
            };
            poss8.SetSettings(Pos.Decimals.Duration, 500);
            poss8.SetSettings(Pos.Bools.IgnoreSizeSettings, true);
            poss8.SetSettings(Pos.Bools.IgnorePositionSettings, true);
            SP_TopLeft1920x1080_5s.PosOptions = new List<TE3PosOption>() { poss6, poss7, poss8 };


            // Anchored to the bottom-left corner, so offset 0,0 places the item at the bottom
            // left.
            TE3PosOption poss9 = new TE3PosOption
            {
                JqEffect = Effect.JQ.SlideDown,
                PosBase = Pos.Base.BottomLeft
            };
            poss9.SetSettings(Pos.Decimals.Duration, 500);
            poss9.SetSettings(Pos.Decimals.Opacity, 100);
            poss9.SetSettings(Pos.Decimals.WidthPercent, 100);
            poss9.SetSettings(Pos.Decimals.HeightPercent, 100);
            poss9.SetSettings(Pos.Decimals.PositionX, 0);
            // With the BottomLeft base, X offset 0 gives preview X 0 and Y offset 0 gives
            // PanelSize.Y, 317, so the marker sits in the bottom-left corner.
            poss9.SetSettings(Pos.Decimals.PositionY, 0);
            TE3PosOption poss10 = new TE3PosOption
            {
            };
            poss10.SetSettings(Pos.Decimals.Duration, 5000);
            poss10.SetSettings(Pos.Bools.IgnoreSizeSettings, true);
            poss10.SetSettings(Pos.Bools.IgnorePositionSettings, true);
            poss10.SetSettings(Pos.Bools.AutoAdjustDurationForVideos, true);
            TE3PosOption poss11 = new TE3PosOption
            {
                JqEffect = Effect.JQ.FadeOut,
            };
            poss11.SetSettings(Pos.Decimals.Duration, 500);
            poss11.SetSettings(Pos.Bools.IgnoreSizeSettings, true);
            poss11.SetSettings(Pos.Bools.IgnorePositionSettings, true);
            SP_BottomLeftSlideDown_5s.PosOptions = new List<TE3PosOption>() { poss9, poss10, poss11 };

            // All presets share one handler, which reads the sequence from the clicked item.
            SP_Random5s.Click += new EventHandler(SP_Container_Click);
            SP_TopLeft5s.Click += new EventHandler(SP_Container_Click);
            SP_TopLeft1920x1080_5s.Click += new EventHandler(SP_Container_Click);
            SP_BottomLeftSlideDown_5s.Click += new EventHandler(SP_Container_Click);

            // Ends the layout batch started at the top of the method.
            contextMenuStandardPoss.ResumeLayout(false);

            contextMenuImportExport.SuspendLayout();
            contextMenuImportExport.ForeColor = Color.Black;
            contextMenuImportExport.BackColor = Color.White;
            contextMenuImportExport.Items.Clear();
            contextMenuImportExport.Items.AddRange(new ToolStripItem[]
            {
                IX_Import,
                IX_Export
            });
            // Import and export each have their own handler, unlike the presets, which share one.
            IX_Import.Click += new EventHandler(IX_Import_Click);
            IX_Export.Click += new EventHandler(IX_Export_Click);
            contextMenuImportExport.ResumeLayout(false);
        }
        /// <summary>
        /// Writes the whole position list, not just the selected entry, to one XML file chosen by
        /// the user. Cancelling the dialog writes nothing, and any failure is shown in a message
        /// box with its stack trace.
        /// </summary>
        private void IX_Export_Click(object sender, EventArgs e)
        {
            // The list is copied before the dialog opens. Edits are not possible while the dialog
            // is modal, so this is the data that gets written.
            List<TE3PosOption> posts = DeepCopy.From(Properties.Poss);

            try
            {
                // CreatePrompt asks before a new file is created. AddExtension appends the
                // filter's extension when the name has none, and RestoreDirectory puts the working
                // directory back after the dialog closes.
                using (SaveFileDialog f = new SaveFileDialog
                {
                    AddExtension = true,
                    CreatePrompt = true,
                    Filter = L13n.Tp("Position Viewer Form", "PrisaVo3PositionSettingFile(*.te3poss)|*.te3poss"),
                    Title = L13n.Tp("Position Viewer Form", "Input File Name for saving position data."),
                    RestoreDirectory = true
                })
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // Serialised with DataContract.ExportAsXml. IX_Import_Click reads the same
                        // format back with ImportFromXml.
                        DataContract.ExportAsXml(posts, f.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only reports the failure. Poss and the markers are left as they were.
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Replaces the whole list with one read from a chosen file. The user picks the file first
        /// and confirms second, and declining either step changes nothing.
        /// </summary>
        private void IX_Import_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog f = new OpenFileDialog
                {
                    Filter = L13n.Tp("Position Viewer Form", "PrisaVo3PositionSettingFile(*.te3poss)|*.te3poss"),
                    Title = L13n.Tp("Position Viewer Form", "Select File for position data."),
                    RestoreDirectory = true
                })
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // Shown only after a file has been picked, so cancelling the file dialog
                        // skips this prompt.
                        DialogResult dialogResult = MessageBox.Show(L13n.Tp("Position Viewer Form", "The current position list data will be removed.\nAre you sure you want to replace the position list?"), L13n.Tp("Position Viewer Form", "Confirmation"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                        // Only Yes replaces the list. No and Cancel both leave it unchanged.
                        if (dialogResult == DialogResult.Yes)
                        {
                            // A failed read throws before any marker is removed or Poss is
                            // replaced, and the catch below only reports the error.
                            List<TE3PosOption> posts = DataContract.ImportFromXml<List<TE3PosOption>>(f.FileName);
                            // Iterates over a snapshot because RemovePicBox edits pList. Each
                            // removal renumbers, so the next box's Number is still valid. The old
                            // markers go before Poss is replaced, so renumbering still finds
                            // matching entries.
                            foreach (PiCBoxWithNum box in pList.ToList())
                            {
                                RemovePicBox(box);
                            }
                            // The imported list becomes the new Poss. Markers for it are built by
                            // LoadProp just below.
                            Properties.Poss=DeepCopy.From(posts);

                            // Rebuilds rows and markers from the new list. If the imported list is
                            // empty, nothing is selected and the inputs keep their previous
                            // values.
                            LoadProp();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Handles all four preset items. The clicked item supplies the sequence that replaces
        /// Poss.
        /// </summary>
        private void SP_Container_Click(object sender, EventArgs e)
        {
            // A sender of any other type gives null, and the click is ignored.
            MenuItemWithPos mip = sender as MenuItemWithPos;

            if (mip != null)
            {
                // Same confirmation as the import path. Only Yes proceeds.
                DialogResult dialogResult = MessageBox.Show(L13n.Tp("Position Viewer Form", "The current position list data will be removed.\nAre you sure you want to replace the position list?"), L13n.Tp("Position Viewer Form", "Confirmation"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (dialogResult == DialogResult.Yes)
                {
                    // Same snapshot loop as in IX_Import_Click: each RemovePicBox renumbers before
                    // the next box is removed.
                    foreach (PiCBoxWithNum box in pList.ToList())
                    {
                        RemovePicBox(box);
                    }
                    // The preset list is passed through DeepCopy.From rather than assigned
                    // directly.
                    Properties.Poss = DeepCopy.From(mip.PosOptions);
                    // Builds the three preset markers and selects the first step.
                    LoadProp();
                }
            }
        }
        /// <summary>
        /// Applies translated texts from L13n.Tp under the "Position Viewer Form" context to every
        /// captioned control and menu item.
        /// </summary>
        public void HonnyakuKonnyaku()
        {
            // Form caption. Every string below is looked up under the same context name.
            this.Text = L13n.Tp("Position Viewer Form", "Position Editor");
            GroupBoxPosition.Text = L13n.Tp("Position Viewer Form", "Position");
            GroupBoxSize.Text = L13n.Tp("Position Viewer Form", "Size");
            GroupBoxOthers.Text = L13n.Tp("Position Viewer Form", "Other Settings");
            ButtonAddNewPosition.Text = L13n.Tp("Position Viewer Form", "Add");
            ButtonRemoveThisPosition.Text = L13n.Tp("Position Viewer Form", "Remove");
            ButtonUseStandardPosition.Text = L13n.Tp("Position Viewer Form", "Standard");
            ButtonUpThisPosition.Text = L13n.Tp("Position Viewer Form", "Up");
            ButtonDownThisPosition.Text = L13n.Tp("Position Viewer Form", "Down");
            ButtonImportExport.Text = L13n.Tp("Position Viewer Form", "Im/Export");
            LabelPosX.Text = L13n.Tp("Position Viewer Form", "Position X");
            CheckBoxRandomPosX.Text = L13n.Tp("Position Viewer Form", "Random X");
            LabelPosY.Text = L13n.Tp("Position Viewer Form", "Position Y");
            CheckBoxRandomPosY.Text = L13n.Tp("Position Viewer Form", "Random Y");
            CheckBoxIgnorePositionSettings.Text = L13n.Tp("Position Viewer Form", "No move from the previous position");
            CheckBoxUseRelativePositions.Text = L13n.Tp("Position Viewer Form", "Relative number from the previous position");
            LabelWidthPercent.Text = L13n.Tp("Position Viewer Form", "Width Percent");
            LabelHeightPercent.Text = L13n.Tp("Position Viewer Form", "Height Percent");
            LabelFixedWidth.Text = L13n.Tp("Position Viewer Form", "Width Pixel");
            LabelFixedHeight.Text = L13n.Tp("Position Viewer Form", "Height Pixel");
            CheckBoxIgnoreSizeSettings.Text = L13n.Tp("Position Viewer Form", "Same sizes of the previous");
            CheckBoxUseFixedSize.Text = L13n.Tp("Position Viewer Form", "Use Pixel Number, not Persent");
            LabelPositionBase.Text = L13n.Tp("Position Viewer Form", "Position Base");
            LabelEffect.Text = L13n.Tp("Position Viewer Form", "Effect");
            LabelDuration.Text = L13n.Tp("Position Viewer Form", "Duration (ms)");
            LabelOpacity.Text = L13n.Tp("Position Viewer Form", "Opacity");
            CheckBoxToWarp.Text = L13n.Tp("Position Viewer Form", "Warp to the next position, not seamless");
            CheckBoxIgnoreOpacitySettings.Text = L13n.Tp("Position Viewer Form", "Ignore Opacity");
            CheckBoxAutoAdjustDurationForTwitchVideos.Text = L13n.Tp("Position Viewer Form", "Auto-adjust duration for videos");
            ButtonSaveAndPreview.Text = L13n.Tp("Position Viewer Form", "Save and Preview");
            ButtonSave.Text = L13n.Tp("Position Viewer Form", "Save");
            // Preset captions. The sequences they stand for are built in MakeContextMenu.
            SP_Random5s.Text = L13n.Tp("Position Viewer Form", "5 sec at random");
            SP_TopLeft5s.Text = L13n.Tp("Position Viewer Form", "5 sec at 0, 0");
            SP_TopLeft1920x1080_5s.Text = L13n.Tp("Position Viewer Form", "5 sec full screen");
            SP_BottomLeftSlideDown_5s.Text = L13n.Tp("Position Viewer Form", "5 sec at bottom left");
            // Captions for the import/export menu items.
            IX_Import.Text = L13n.Tp("Position Viewer Form", "Import");
            IX_Export.Text = L13n.Tp("Position Viewer Form", "Export");
        }
        /// <summary>
        /// Matches SwitchSaveButtonColor, so Invoke can call it with both colours boxed in an
        /// object array.
        /// </summary>
        delegate void SaveButtonColorHandler(Color bcolor, Color fcolor);
        /// <summary>
        /// Turns the save button red to flag unsaved edits. This runs through Invoke to go via the
        /// form's UI thread.
        /// </summary>
        private void SaveButton2Red(object sender, EventArgs e)
        {
            // Cornsilk background with red text. SavePosList sets Azure and the control text
            // colour back.
            this.Invoke(new SaveButtonColorHandler(SwitchSaveButtonColor), new object[] { Color.Cornsilk, Color.Red });
        }
        /// <summary>
        /// The designer turns off UseVisualStyleBackColor on ButtonSave, so the BackColor set here
        /// is the colour actually drawn.
        /// </summary>
        private void SwitchSaveButtonColor(Color bcolor, Color fcolor)
        {
            ButtonSave.BackColor = bcolor;
            ButtonSave.ForeColor = fcolor;
        }
        /// <summary>
        /// Walks nested containers recursively, so inputs inside group boxes and layout panels are
        /// covered too.
        /// </summary>
        private void SetAllChildrenSaveButtonEvent(Control parent)
        {
            // Each child gets at most one of the four subscriptions below, and the recursion runs
            // whatever the child's type.
            foreach (Control ctrl in parent.Controls)
            {
                // Plain text boxes mark edits on every text change.
                if (ctrl is TextBox)
                {
                    ctrl.TextChanged += new EventHandler(SaveButton2Red);
                }
                else if (ctrl is CheckBox cb)
                {
                    cb.CheckedChanged += new EventHandler(SaveButton2Red);
                }
                else if (ctrl is NumericUpDown nud)
                {
                    // ValueChanged fires only when the value actually changes, so LoadPos setting
                    // an equal value leaves the button alone.
                    nud.ValueChanged += new EventHandler(SaveButton2Red);
                }
                else if (ctrl is ComboBox cob)
                {
                    // SelectedIndexChanged covers both drop-down lists, position base and effect.
                    cob.SelectedIndexChanged += new EventHandler(SaveButton2Red);
                }

                // Group boxes and table layout panels hold the inputs, so they are descended into
                // here.
                if (ctrl.HasChildren)
                {
                    SetAllChildrenSaveButtonEvent(ctrl);
                }
            }
        }

        /// <summary>
        /// Items are the raw enum names. SavePosList and the add handlers parse the combo text back
        /// with Enum.TryParse, so the displayed text must stay a valid name.
        /// </summary>
        private void MakeComboBox()
        {
            // Clearing first means a rerun lists each name once.
            ComboBoxPositionBase.Items.Clear();
            // Enum.GetNames returns the names in the order of their values, and the rows follow
            // that order.
            foreach (string name in Enum.GetNames(typeof(Pos.Base)))
            {
                ComboBoxPositionBase.Items.Add(name);
            }
            ComboBoxEffect.Items.Clear();
            foreach (string name in Enum.GetNames(typeof(Effect.JQ)))
            {
                ComboBoxEffect.Items.Add(name);
            }
        }
        /// <summary>
        /// Rebuilds rows and markers from Properties.Poss, selects the first entry and redraws the
        /// path. Callers start from an empty pList: the constructor has none yet, and the import
        /// and preset handlers remove every marker first.
        /// </summary>
        private void LoadProp()
        {
            // Clearing the list resets its selection. Setting index 0 below already fires LoadPos
            // once, and the explicit call afterwards covers the unchanged case.
            RefreshList();

            // With an empty Poss, nothing is selected and no marker is built.
            if (Properties.Poss.Count > 0)
            {
                ListBoxPositionList.SelectedIndex = 0;
            }
            // Each InsertPList call appends at index i, because pList already holds exactly i
            // markers at that point.
            for (int i = 0; i < Properties.Poss.Count; i++)
            {
                // Markers are built in order so each can use its predecessor as the relative
                // origin.
                InsertPList(i, Properties.Poss[i]);
            }
            LoadPos();
            // Draws the path once for the whole list rather than once per marker.
            DrawRedLine();
        }
        /// <summary>
        /// Copies the selected entry into the inputs. Setting a check box raises its CheckedChanged
        /// handler, so the enabled states of dependent inputs follow the loaded values.
        /// </summary>
        private void LoadPos()
        {
            if (ListBoxPositionList.SelectedIndex < 0)
            {
                return;
            }

            // RefreshList adds the Poss objects themselves as rows, so this is the same entry that
            // SavePosList later writes by index.
            TE3PosOption po = (TE3PosOption)ListBoxPositionList.SelectedItem;
            if(po is null)
            {
                return;
            }

            // Each NumericUpDown throws if given a value outside its range: positions ±3000, sizes
            // ±10000, duration 0 to 36,000,000 ms (10 hours), opacity 0 to 100. Stored or imported
            // values must lie in these ranges. Unset values fall back to 0, 100 or 5000 as shown.
            NumericUpDownPosX.Value = po.GetSettings(Pos.Decimals.PositionX) ?? 0;
            NumericUpDownPosY.Value = po.GetSettings(Pos.Decimals.PositionY) ?? 0;
            // Bool settings are assigned straight to Checked, so GetSettings on Pos.Bools gives a
            // plain bool, not a nullable one.
            CheckBoxRandomPosX.Checked = po.GetSettings(Pos.Bools.IsRandomPosX);
            CheckBoxRandomPosY.Checked = po.GetSettings(Pos.Bools.IsRandomPosY);

            CheckBoxIgnorePositionSettings.Checked = po.GetSettings(Pos.Bools.IgnorePositionSettings);
            CheckBoxUseRelativePositions.Checked = po.GetSettings(Pos.Bools.UseRelativePositions);

            NumericUpDownWidthPercent.Value = po.GetSettings(Pos.Decimals.WidthPercent) ?? 100;
            NumericUpDownHeightPercent.Value = po.GetSettings(Pos.Decimals.HeightPercent) ?? 100;
            // An unset pixel size shows as 100, like the percentages, not the 0 the designer
            // leaves in these inputs.
            NumericUpDownFixedWidth.Value = po.GetSettings(Pos.Decimals.FixedWidth) ?? 100;
            NumericUpDownFixedHeight.Value = po.GetSettings(Pos.Decimals.FixedHeight) ?? 100;

            CheckBoxIgnoreSizeSettings.Checked = po.GetSettings(Pos.Bools.IgnoreSizeSettings);
            CheckBoxUseFixedSize.Checked = po.GetSettings(Pos.Bools.UseFixedSize);

            // A base or effect name not in the list leaves the previous selection shown, and a
            // later save writes that selection back.
            if (ComboBoxPositionBase.Items.Contains(po.PosBase.ToString()))
            {
                ComboBoxPositionBase.SelectedItem = po.PosBase.ToString();
            }
            if (ComboBoxEffect.Items.Contains(po.JqEffect.ToString()))
            {
                ComboBoxEffect.SelectedItem = po.JqEffect.ToString();
            }

            NumericUpDownDuration.Value = po.GetSettings(Pos.Decimals.Duration) ?? 5000;
            NumericUpDownOpacity.Value = po.GetSettings(Pos.Decimals.Opacity) ?? 100;

            CheckBoxToWarp.Checked = po.GetSettings(Pos.Bools.ToWarp);
            CheckBoxIgnoreOpacitySettings.Checked = po.GetSettings(Pos.Bools.IgnoreOpacitySettings);
            // The input keeps its designer name, but it reads and writes the general
            // AutoAdjustDurationForVideos flag.
            CheckBoxAutoAdjustDurationForTwitchVideos.Checked = po.GetSettings(Pos.Bools.AutoAdjustDurationForVideos);

            // Editing stays disabled until at least one entry has been loaded.
            TableLayoutPanelBottom.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the rows from Poss in order. Each row's text comes from the entry's ToString
        /// through ListBoxPositionList_DrawItem.
        /// </summary>
        private void RefreshList()
        {
            ListBoxPositionList.SuspendLayout();
            // Clearing drops the selection, so callers set SelectedIndex again afterwards.
            ListBoxPositionList.Items.Clear();
            foreach (TE3PosOption po in Properties.Poss)
            {
                ListBoxPositionList.Items.Add(po);
            }
            ListBoxPositionList.ResumeLayout(false);
        }

        /// <summary>
        /// Maps a stored target-space position onto the 576x324 preview at 3/10 scale, so 1920x1080
        /// fills the panel exactly. For example, StandardX 1000 with a left base gives 1000 * 3 /
        /// 10 = 300 preview pixels. The result is the marker's top-left corner, not its centre.
        /// </summary>
        private Point GenerateNewLocation(Point prevLoc, TE3PosOption pos)
        {
            // Positions go through decimal arithmetic with a 3/10 factor and are cast to int at
            // the end, which truncates toward zero. PositionX 333 gives 99.9 and is drawn at 99,
            // and -333 gives -99.
            int posRate = 3;//3倍
            int scRate = 10;//10分の1
            // An axis whose PosBase matches none of the cases below keeps 0.
            Point loc = new Point(0, 0);
            // A random axis has no fixed coordinate, so the marker is parked on the preview centre
            // for that axis.
            if (pos.GetSettings(Pos.Bools.IsRandomPosX))
            {
                loc.X = PosCenter.X;
            }
            else
            {
                // Null when PositionX was never set, which sends every branch to the centre
                // fallback.
                var stX = pos.GetSettings(Pos.Decimals.PositionX);
                switch (pos.PosBase)
                {
                    case Pos.Base.TopLeft:
                    case Pos.Base.MiddleLeft:
                    case Pos.Base.BottomLeft:
                        if (pos.GetSettings(Pos.Bools.UseRelativePositions))
                        {
                            // With a relative position the offset is added to the previous marker
                            // for every base, so the base only matters for absolute values. An
                            // unset StandardX is null, which carries through the arithmetic and
                            // falls back to the preview centre.
                            loc.X = (int)(prevLoc.X + (stX * posRate / scRate) ?? PosCenter.X);
                        }
                        else
                        {
                            // Left bases measure from the panel's left edge, so PositionX 0 puts
                            // the marker's left side at preview X 0.
                            loc.X = (int)((stX * posRate / scRate) ?? PosCenter.X);
                        }
                        break;
                    case Pos.Base.TopCenter:
                    case Pos.Base.MiddleCenter:
                    case Pos.Base.BottomCenter:
                        if (pos.GetSettings(Pos.Bools.UseRelativePositions))
                        {
                            // Relative example: a previous marker at X 285 and PositionX 100 give
                            // 285 + 30 = 315. A null PositionX falls back to the centre, not to
                            // the previous marker.
                            loc.X = (int)(prevLoc.X + (stX * posRate / scRate) ?? PosCenter.X);
                        }
                        else
                        {
                            // Centre bases measure from the preview centre. StandardX -500 gives
                            // 285 + (-150) = 135.
                            loc.X = (int)((PosCenter.X + stX * posRate / scRate) ?? PosCenter.X);
                        }
                        break;
                    case Pos.Base.TopRight:
                    case Pos.Base.MiddleRight:
                    case Pos.Base.BottomRight:
                        if (pos.GetSettings(Pos.Bools.UseRelativePositions))
                        {
                            loc.X = (int)(prevLoc.X + (stX * posRate / scRate) ?? PosCenter.X);
                        }
                        else
                        {
                            // Right bases measure from the right edge, so negative values move
                            // inward. StandardX -200 gives 569 - 60 = 509.
                            loc.X = (int)((PanelSize.X + stX * posRate / scRate) ?? PosCenter.X);
                        }
                        break;
                }
            }
            // Same centre parking as for X. One random axis is enough for the blue marker image.
            if (pos.GetSettings(Pos.Bools.IsRandomPosY))
            {
                loc.Y = PosCenter.Y;
            }
            else
            {
                // The Y rules mirror the X rules with Top, Middle and Bottom in place of Left,
                // Center and Right.
                var stY = pos.GetSettings(Pos.Decimals.PositionY);
                switch (pos.PosBase)
                {
                    case Pos.Base.TopLeft:
                    case Pos.Base.TopCenter:
                    case Pos.Base.TopRight:
                        if (pos.GetSettings(Pos.Bools.UseRelativePositions))
                        {
                            // Relative Y: a previous Y of 159 and PositionY -200 give 159 - 60 =
                            // 99.
                            loc.Y = (int)(prevLoc.Y + (stY * posRate / scRate) ?? PosCenter.Y);
                        }
                        else
                        {
                            // Top bases measure down from the top edge: PositionY 500 gives 150.
                            loc.Y = (int)((stY * posRate / scRate) ?? PosCenter.Y);
                        }
                        break;
                    case Pos.Base.MiddleLeft:
                    case Pos.Base.MiddleCenter:
                    case Pos.Base.MiddleRight:
                        if (pos.GetSettings(Pos.Bools.UseRelativePositions))
                        {
                            loc.Y = (int)(prevLoc.Y + (stY * posRate / scRate) ?? PosCenter.Y);
                        }
                        else
                        {
                            // Middle bases measure from the vertical centre: PositionY -100 gives
                            // 159 - 30 = 129.
                            loc.Y = (int)((PosCenter.Y + stY * posRate / scRate) ?? PosCenter.Y);
                        }
                        break;
                    case Pos.Base.BottomLeft:
                    case Pos.Base.BottomCenter:
                    case Pos.Base.BottomRight:
                        if (pos.GetSettings(Pos.Bools.UseRelativePositions))
                        {
                            loc.Y = (int)(prevLoc.Y + (stY * posRate / scRate) ?? PosCenter.Y);
                        }
                        else
                        {
                            // Bottom bases measure from 317, so negative values move up: PositionY
                            // -200 gives 317 - 60 = 257.
                            loc.Y = (int)((PanelSize.Y + stY * posRate / scRate) ?? PosCenter.Y);
                        }
                        break;
                }
            }
            // The caller assigns this as the marker's Location. No clamping to the panel is
            // applied.
            return loc;
        }

        /// <summary>
        /// Builds the marker for pos and inserts it at index in pList, placed relative to the
        /// marker before it. Poss must already hold the entry at index, because the renumbering at
        /// the end reads Poss for every marker.
        /// </summary>
        private void InsertPList(int index, TE3PosOption pos)
        {
            // For the first entry the preview centre stands in as the previous location.
            PiCBoxWithNum frontBox = null;
            if (index > 0 && pList.Count > 0)
            {
                frontBox = pList[index - 1];
            }
            // The predecessor's current Location is used. If the predecessor is a no-move entry,
            // that location is already snapped onto its own predecessor.
            Point prevLoc = frontBox == null ? PosCenter : frontBox.Location;

            // Setting Parent already puts the marker into the panel's controls. The image follows
            // the same random-axis rule that SavePosList uses.
            PiCBoxWithNum pictureBox = new PiCBoxWithNum
            {
                Width = 7,
                Height = 7,
                Image = (pos.GetSettings(Pos.Bools.IsRandomPosX) || pos.GetSettings(Pos.Bools.IsRandomPosY)) ? BlueCircle : BlackCircle,
                Parent = PanelPositionViewer,
                BackColor = Color.Transparent,
                Cursor = Cursors.Hand,
                Location = GenerateNewLocation(prevLoc, pos),
            };
            // Clicking a marker selects its entry, using Number as the list index.
            pictureBox.Click += (o, ev) =>
            {
                // Number is read at click time, so later inserts, removals and swaps are honoured
                // without rewiring this handler.
                PiCBoxWithNum pimg = (PiCBoxWithNum)o;
                // Changing SelectedIndex raises SelectedIndexChanged, which loads the entry into
                // the inputs.
                ListBoxPositionList.SelectedIndex = pimg.Number;
            };


            // The marker is inserted before ReNumberingPList so Numbers and no-move locations
            // cover the new entry.
            pList.Insert(index, pictureBox);
            // Shifts the Number of every later marker up by one after the insert.
            ReNumberingPList();
            PanelPositionViewer.Controls.Add(pictureBox);
        }

        /// <summary>
        /// Number must equal the marker's index in pList, because RemovePicBox and the marker click
        /// handler use it as an index. This also reads Properties.Poss by the same index, so Poss
        /// must already hold at least as many entries as pList when this runs.
        /// </summary>
        private void ReNumberingPList()
        {
            // Numbers are reassigned from 0 for every marker, so the gap a removal leaves or the
            // order a swap changes is corrected in one pass.
            for (int i = 0; i < pList.Count; i++)
            {
                pList[i].Number = i;
                // A "no move" entry takes its predecessor's marker location. Walking in index
                // order lets a chain of such entries all collapse onto the last real position.
                if (i > 0 && Properties.Poss[i].GetSettings(Pos.Bools.IgnorePositionSettings))
                {
                    // Only Location moves. When no-move is later turned off, the marker stays here
                    // until SavePosList or LoadProp recomputes it.
                    pList[i].Location = pList[i - 1].Location;
                }
            }
        }

        /// <summary>
        /// The caller must keep Poss in step, because the renumbering here reads it.
        /// </summary>
        private void RemovePicBox(PiCBoxWithNum box)
        {
            // Relies on Number matching the marker's index. A stale Number would remove a
            // different marker.
            pList.RemoveAt(box.Number);
            // Detaches the marker from the panel, so it is no longer drawn or clickable.
            box.Parent.Controls.Remove(box);
            // The image is one of the shared circle bitmaps, so it is only unhooked here, not
            // disposed.
            box.Image = null;
            // In the remove button's path Poss has already lost the entry, and in the import and
            // preset paths Poss still holds the old list, so in both cases Poss is at least as
            // long as pList.
            ReNumberingPList();
        }
        /// <summary>
        /// "No move" disables every position input. Otherwise the X and Y numbers are enabled only
        /// when their axis is not random.
        /// </summary>
        private void CheckBoxIgnorePos_CheckedChanged(object sender, EventArgs e)
        {
            // Short local aliases only. The handler reads the current check states directly.
            NumericUpDown numX = NumericUpDownPosX;
            NumericUpDown numY = NumericUpDownPosY;
            CheckBox chX = CheckBoxRandomPosX;
            CheckBox chY = CheckBoxRandomPosY;
            CheckBox chR = CheckBoxUseRelativePositions;

            if (CheckBoxIgnorePositionSettings.Checked)
            {
                // All five position inputs are turned off together, including the two random check
                // boxes.
                chX.Enabled = chY.Enabled = chR.Enabled = numX.Enabled = numY.Enabled = false;
            }
            else
            {
                chX.Enabled = chY.Enabled = chR.Enabled = true;
                // Example: with Random X checked and Random Y clear, only the Y number is enabled.
                numX.Enabled = !chX.Checked;
                numY.Enabled = !chY.Checked;
            }
        }
        private void CheckBoxUseRelativePos_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The user can toggle this only while no-move is off, since
        /// CheckBoxIgnorePos_CheckedChanged disables it otherwise.
        /// </summary>
        private void CheckBoxRandomPosX_CheckedChanged(object sender, EventArgs e)
        {
            NumericUpDownPosX.Enabled = !CheckBoxRandomPosX.Checked;
        }
        private void CheckBoxRandomPosY_CheckedChanged(object sender, EventArgs e)
        {
            NumericUpDownPosY.Enabled = !CheckBoxRandomPosY.Checked;
        }
        /// <summary>
        /// Both size check boxes route to one method, so the four size inputs and the pixel choice
        /// are decided together.
        /// </summary>
        private void CheckBoxIgnoreSizeSettings_CheckedChanged(object sender, EventArgs e)
        {
            SizeCheckBoxUpdater();
        }
        private void CheckBoxUseFixedSize_CheckedChanged(object sender, EventArgs e)
        {
            SizeCheckBoxUpdater();
        }
        /// <summary>
        /// Pixel and percent sizes are exclusive. "Same size as previous" disables both, along with
        /// the choice between them.
        /// </summary>
        private void SizeCheckBoxUpdater()
        {
            NumericUpDown numH = NumericUpDownHeightPercent;
            NumericUpDown numW = NumericUpDownWidthPercent;
            NumericUpDown numHf = NumericUpDownFixedHeight;
            NumericUpDown numWf = NumericUpDownFixedWidth;
            CheckBox chf = CheckBoxUseFixedSize;

            // Keep-previous-size overrides the pixel/percent choice, and every size input is
            // disabled.
            if (CheckBoxIgnoreSizeSettings.Checked)
            {
                chf.Enabled = false;
                numW.Enabled = numH.Enabled = false;
                numWf.Enabled = numHf.Enabled = false;
            }
            else
            {
                chf.Enabled = true;
                // Example: with pixels chosen, width and height percent are disabled and the pixel
                // inputs enabled. Clearing the box swaps them.
                numW.Enabled = !chf.Checked;
                numH.Enabled = !chf.Checked;
                numWf.Enabled = chf.Checked;
                numHf.Enabled = chf.Checked;
            }

        }
        /// <summary>
        /// Only the opacity number depends on this. The check box itself stays enabled.
        /// </summary>
        private void CheckBoxIgnoreOpacitySettings_CheckedChanged(object sender, EventArgs e)
        {
            NumericUpDownOpacity.Enabled = !CheckBoxIgnoreOpacitySettings.Checked;
        }
        /// <summary>
        /// Writes the controls back into the selected entry in place. Properties is Ope.Prop, so
        /// the preview run sees the change.
        /// </summary>
        private void SavePosList()
        {
            // Writes into the entry at the selected index. With nothing selected (-1), no entry
            // changes and only the list is rebuilt.
            int num = ListBoxPositionList.SelectedIndex;
            if (num >= 0 && num < Properties.Poss.Count)
            {
                // The same object the list row holds, so the row's text changes once RefreshList
                // rebuilds it.
                TE3PosOption po = Properties.Poss[num];
                // Every input is written, including disabled ones, so values hidden behind a flag
                // are kept in the entry.
                po.SetSettings(Pos.Decimals.PositionX, NumericUpDownPosX.Value);
                po.SetSettings(Pos.Decimals.PositionY, NumericUpDownPosY.Value);
                po.SetSettings(Pos.Bools.IsRandomPosX, CheckBoxRandomPosX.Checked);
                po.SetSettings(Pos.Bools.IsRandomPosY, CheckBoxRandomPosY.Checked);

                po.SetSettings(Pos.Bools.IgnorePositionSettings, CheckBoxIgnorePositionSettings.Checked);
                po.SetSettings(Pos.Bools.UseRelativePositions, CheckBoxUseRelativePositions.Checked);

                po.SetSettings(Pos.Decimals.WidthPercent, NumericUpDownWidthPercent.Value);
                po.SetSettings(Pos.Decimals.HeightPercent, NumericUpDownHeightPercent.Value);
                po.SetSettings(Pos.Decimals.FixedWidth, NumericUpDownFixedWidth.Value);
                po.SetSettings(Pos.Decimals.FixedHeight, NumericUpDownFixedHeight.Value);

                po.SetSettings(Pos.Bools.IgnoreSizeSettings, CheckBoxIgnoreSizeSettings.Checked);
                po.SetSettings(Pos.Bools.UseFixedSize, CheckBoxUseFixedSize.Checked);

                // Case-insensitive parse. Both combo boxes are drop-down lists of enum names, so a
                // parse fails only with no selection, and then the stored base is left unchanged.
                if (Enum.TryParse(ComboBoxPositionBase.Text, true, out Pos.Base poBase))
                {
                    po.PosBase = poBase;
                }
                if (Enum.TryParse(ComboBoxEffect.Text, true, out Effect.JQ efJQ))
                {
                    po.JqEffect = efJQ;
                }

                po.SetSettings(Pos.Decimals.Duration, NumericUpDownDuration.Value);
                po.SetSettings(Pos.Decimals.Opacity, NumericUpDownOpacity.Value);
                po.SetSettings(Pos.Bools.ToWarp, CheckBoxToWarp.Checked);
                po.SetSettings(Pos.Bools.IgnoreOpacitySettings, CheckBoxIgnoreOpacitySettings.Checked);
                po.SetSettings(Pos.Bools.AutoAdjustDurationForVideos, CheckBoxAutoAdjustDurationForTwitchVideos.Checked);

                // Only this entry's marker is recomputed, from its predecessor. ReNumberingPList
                // then re-applies no-move locations.
                Point prevLoc = num == 0 ? PosCenter : pList[num - 1].Location;
                // Markers after this one are not recomputed, so a following relative entry keeps
                // its old marker location until it is saved itself.
                pList[num].Location = GenerateNewLocation(prevLoc, po);

                // Follows the check boxes rather than the stored entry. The two were just made
                // equal above.
                pList[num].Image = (CheckBoxRandomPosX.Checked || CheckBoxRandomPosY.Checked) ? BlueCircle : BlackCircle;

                // Re-snaps no-move markers, including any entry right after this one, which copies
                // its new location.
                ReNumberingPList();
                // Redraws the whole path with the moved marker.
                DrawRedLine();

                // Resets the save button to its normal colours once the entry is stored.
                this.Invoke(new SaveButtonColorHandler(SwitchSaveButtonColor), new object[] { Color.Azure, SystemColors.ControlText });
            }
            // Rebuilds the list so the entry's text reflects its new values, then restores the
            // selection.
            RefreshList();
            // Setting the index again raises SelectedIndexChanged, and LoadPos refills the inputs
            // from the entry just written.
            ListBoxPositionList.SelectedIndex = num;
        }
        /// <summary>
        /// Saves the selected entry, then runs the operation as a test.
        /// </summary>
        private void ButtonSaveAndPreview_Click(object sender, EventArgs e)
        {
            // Saves first so the test operation runs with the current edits.
            SavePosList();
            // Ope.Prop is Properties, so the test sees the entry that SavePosList just wrote.
            butler.DoOperationTest(Ope);
        }
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            SavePosList();
        }
        /// <summary>
        /// Inserts t3po after the selected row, selects it and builds its marker. The order is Poss
        /// first, then the rows and the selection, then the marker, then the path.
        /// </summary>
        private void InsertNewPosition(TE3PosOption t3po)
        {
            // Example: with row 2 selected, the new entry becomes index 3, and the later entries
            // shift down by one.
            int num = ListBoxPositionList.SelectedIndex + 1;

            // The entry goes in right after the selection, or at index 0 when nothing is selected
            // (index -1 + 1). Poss is updated before InsertPList because the renumbering there
            // reads Poss by index.
            Properties.Poss.Insert(num, t3po);
            // Rebuilds the rows so the new index exists before it is selected.
            RefreshList();

            //データが一つでも入れば編集可能化
            if (Properties.Poss.Count == 1)
            {
                TableLayoutPanelBottom.Enabled = true;
            }

            // Raises SelectedIndexChanged, so LoadPos runs here once and again on the next line.
            // LoadPos touches only the inputs, so the missing marker does not matter yet.
            ListBoxPositionList.SelectedIndex = num;
            LoadPos();

            // Built after Poss holds the entry and placed relative to pList[num - 1], the marker
            // of the entry just before it.
            InsertPList(num, t3po);
            DrawRedLine();
        }
        /// <summary>
        /// Creates an entry from the current input values, but with its position set to the preview
        /// centre. The random-axis, no-move and relative flags are not set here.
        /// </summary>
        private void ButtonAddNewPosition_Click(object sender, EventArgs e)
        {
            TE3PosOption t3po = new TE3PosOption();
            // Converts the preview centre back to target units with the inverse of the 3/10 scale:
            // 285 * 10 / 3 = 950 and 159 * 10 / 3 = 530. Integer division truncates, so 950 maps
            // back to 285 exactly.
            t3po.SetSettings(Pos.Decimals.PositionX, PosCenter.X*10/3);
            t3po.SetSettings(Pos.Decimals.PositionY, PosCenter.Y*10/3);
            t3po.SetSettings(Pos.Decimals.WidthPercent, NumericUpDownWidthPercent.Value);
            t3po.SetSettings(Pos.Decimals.HeightPercent, NumericUpDownHeightPercent.Value);
            t3po.SetSettings(Pos.Decimals.FixedWidth, NumericUpDownFixedWidth.Value);
            t3po.SetSettings(Pos.Decimals.FixedHeight, NumericUpDownFixedHeight.Value);

            t3po.SetSettings(Pos.Bools.IgnoreSizeSettings, CheckBoxIgnoreSizeSettings.Checked);
            t3po.SetSettings(Pos.Bools.UseFixedSize, CheckBoxUseFixedSize.Checked);

            if (Enum.TryParse(ComboBoxPositionBase.Text, true, out Pos.Base poBase))
            {
                t3po.PosBase = poBase;
            }
            if (Enum.TryParse(ComboBoxEffect.Text, true, out Effect.JQ efJQ))
            {
                t3po.JqEffect = efJQ;
            }

            t3po.SetSettings(Pos.Decimals.Duration, NumericUpDownDuration.Value);
            t3po.SetSettings(Pos.Decimals.Opacity, NumericUpDownOpacity.Value);
            t3po.SetSettings(Pos.Bools.ToWarp, CheckBoxToWarp.Checked);
            t3po.SetSettings(Pos.Bools.IgnoreOpacitySettings, CheckBoxIgnoreOpacitySettings.Checked);
            t3po.SetSettings(Pos.Bools.AutoAdjustDurationForVideos, CheckBoxAutoAdjustDurationForTwitchVideos.Checked);


            // Goes through the same insert path that clicks on the preview use.
            InsertNewPosition(t3po);
        }
        /// <summary>
        /// Removes the selected entry and its marker, then selects a neighbour. With nothing
        /// selected, the click does nothing.
        /// </summary>
        private void ButtonRemoveThisPosition_Click(object sender, EventArgs e)
        {
            int num = ListBoxPositionList.SelectedIndex;
            if (num >= 0)
            {
                // Disabled for the duration of the removal to block a second click on the same
                // stale index.
                ButtonRemoveThisPosition.Enabled = false;

                //リストからだけ除去
                Properties.Poss.RemoveAt(num);
                // Poss is already one entry shorter here, so the renumbering inside RemovePicBox
                // reads the shifted entries at their new indices.
                RemovePicBox(pList[num]);

                // Rebuilding clears the selection, which the branch below sets again when entries
                // remain.
                RefreshList();
                // With nothing left the editor is disabled. LoadPos returns early on index -1, so
                // the old values stay visible but cannot be edited.
                if (Properties.Poss.Count == 0)
                {//なくなったら編集不能化
                    TableLayoutPanelBottom.Enabled = false;
                }
                else
                {
                    // Selection moves to the previous entry, or to the first one when the head was
                    // removed.
                    ListBoxPositionList.SelectedIndex = num > 0 ? num - 1 : 0;
                }
                // Loads the newly selected neighbour. It returns at once when the list is empty.
                LoadPos();
                ReNumberingPList();
                // Redraws the path without the removed marker. With one marker left, the overlay
                // shows no segment.
                DrawRedLine();

                // Re-enabled only after the list, the markers and the path agree again.
                ButtonRemoveThisPosition.Enabled = true;
            }
        }
        /// <summary>
        /// Moves the selected entry one place up. The guard ignores both index 0 and no selection.
        /// </summary>
        private void ButtonUpThisPosition_Click(object sender, EventArgs e)
        {
            int num = ListBoxPositionList.SelectedIndex;
            if (num >= 1)
            {
                // Example: with entries A, B, C and C selected at index 2, C and B swap to give A,
                // C, B, and the selection follows C to index 1.
                TE3PosOption movingOp = Properties.Poss[num];
                TE3PosOption upperOp = Properties.Poss[num - 1];
                // Poss and pList are swapped in step. ReNumberingPList then fixes the Numbers;
                // swapped markers keep their drawn locations.
                Properties.Poss[num - 1] = movingOp;
                Properties.Poss[num] = upperOp;

                RefreshList();

                // Raises SelectedIndexChanged, so LoadPos already runs once before the explicit
                // call.
                ListBoxPositionList.SelectedIndex = num - 1;
                LoadPos();
                PiCBoxWithNum movingBox = pList[num];
                PiCBoxWithNum upperBox = pList[num - 1];
                pList[num - 1] = movingBox;
                pList[num] = upperBox;
                ReNumberingPList();
                // The path follows the new list order even though the markers have not moved, so
                // the line now joins them in a different sequence.
                DrawRedLine();

            }
        }

        /// <summary>
        /// Moves the selected entry one place down. The guard stops the last entry from moving.
        /// </summary>
        private void ButtonDownThisPosition_Click(object sender, EventArgs e)
        {
            int num = ListBoxPositionList.SelectedIndex;
            if (num < Properties.Poss.Count - 1)
            {
                TE3PosOption movingOp = Properties.Poss[num];
                TE3PosOption lowerOp = Properties.Poss[num + 1];
                // Mirrors the Up case: the entry and its marker trade places with the next one.
                Properties.Poss[num + 1] = movingOp;
                Properties.Poss[num] = lowerOp;

                RefreshList();

                // The selection follows the moved entry to its new index.
                ListBoxPositionList.SelectedIndex = num + 1;
                LoadPos();

                PiCBoxWithNum movingBox = pList[num];
                PiCBoxWithNum lowerBox = pList[num + 1];
                pList[num + 1] = movingBox;
                pList[num] = lowerBox;
                // Numbers are reassigned to match the new order before the path is redrawn.
                ReNumberingPList();
                DrawRedLine();
            }
        }

        /// <summary>
        /// Fires for user clicks and for every programmatic SelectedIndex change in this form.
        /// </summary>
        private void ListBoxPositionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPos();
        }

        /// <summary>
        /// Adds an entry at the clicked point. It handles both the panel's MouseUp and the
        /// overlay's MouseClick, and builds the entry from the current inputs in the same way as
        /// ButtonAddNewPosition_Click.
        /// </summary>
        private void PanelPositionViewer_MouseUp(object sender, MouseEventArgs e)
        {
            // Scales the click up by 10/3 into target units. A click at x = 100 stores 333, which
            // draws back at 99 after truncation.
            int x = e.X * 10 / 3;
            int y = e.Y * 10 / 3;

            TE3PosOption t3po = new TE3PosOption();

            // The stored values are measured from the top-left corner but are later read with the
            // selected base. With MiddleCenter, a click at x = 100 stores 333 and is drawn at 285
            // + 99 = 384.
            t3po.SetSettings(Pos.Decimals.PositionX, x);
            t3po.SetSettings(Pos.Decimals.PositionY, y);
            t3po.SetSettings(Pos.Decimals.WidthPercent, NumericUpDownWidthPercent.Value);
            t3po.SetSettings(Pos.Decimals.HeightPercent, NumericUpDownHeightPercent.Value);
            t3po.SetSettings(Pos.Decimals.FixedWidth, NumericUpDownFixedWidth.Value);
            t3po.SetSettings(Pos.Decimals.FixedHeight, NumericUpDownFixedHeight.Value);

            t3po.SetSettings(Pos.Bools.IgnoreSizeSettings, CheckBoxIgnoreSizeSettings.Checked);
            t3po.SetSettings(Pos.Bools.UseFixedSize, CheckBoxUseFixedSize.Checked);

            if (Enum.TryParse(ComboBoxPositionBase.Text, true, out Pos.Base poBase))
            {
                t3po.PosBase = poBase;
            }
            if (Enum.TryParse(ComboBoxEffect.Text, true, out Effect.JQ efJQ))
            {
                t3po.JqEffect = efJQ;
            }

            t3po.SetSettings(Pos.Decimals.Duration, NumericUpDownDuration.Value);
            t3po.SetSettings(Pos.Decimals.Opacity, NumericUpDownOpacity.Value);
            t3po.SetSettings(Pos.Bools.ToWarp, CheckBoxToWarp.Checked);
            t3po.SetSettings(Pos.Bools.IgnoreOpacitySettings, CheckBoxIgnoreOpacitySettings.Checked);
            t3po.SetSettings(Pos.Bools.AutoAdjustDurationForVideos, CheckBoxAutoAdjustDurationForTwitchVideos.Checked);

            // Inserted after the current selection, not at the end of the list.
            InsertNewPosition(t3po);
        }

        /// <summary>
        /// Redraws the path through all markers as a blue-to-red gradient, one segment per adjacent
        /// pair. With fewer than two markers no segment is drawn.
        /// </summary>
        private void DrawRedLine()
        {
            // The marker count. The path has one segment fewer.
            int num = pList.Count;

            // The overlay is created once and reused. It covers the whole panel, so without
            // forwarding its clicks, clicks on the preview would never add a position.
            if (redLine == null)
            {
                // Same size as the panel and at its default location 0, 0, so click coordinates on
                // the overlay equal panel coordinates.
                redLine = new PiCBoxWithNum
                {
                    Width = PanelPositionViewer.Width,
                    Height = PanelPositionViewer.Height,
                    Parent = PanelPositionViewer,
                    BackColor = Color.Transparent
                };
                PanelPositionViewer.Controls.Add(redLine);
                // The overlay's own clicks go to the same handler that the panel uses for MouseUp.
                redLine.MouseClick += new MouseEventHandler(PanelPositionViewer_MouseUp);
            }
            else
            {
                // The previous canvas is disposed before being replaced, so redraws do not pile up
                // bitmaps.
                redLine.Image?.Dispose();
            }
            // A new canvas the size of the panel is drawn on every redraw.
            Bitmap canvas = new Bitmap(PanelPositionViewer.Width, PanelPositionViewer.Height);
            using (Graphics g = Graphics.FromImage(canvas))
            {
                // Example: 4 markers give 3 segments, and cg.Next is read once for each of them.
                ColorGradation cg = new ColorGradation(Color.Blue, Color.Red, num - 1);
                // Segment i joins marker i to marker i + 1, so the line follows list order.
                for (int i = 0; i < num - 1; i++)
                {
                    // Adds 3 to reach the centre of the 7x7 marker.
                    g.DrawLine(new Pen(cg.Next), pList[i].Location.X + 3, pList[i].Location.Y + 3, (pList[i + 1].Location.X) + 3, (pList[i + 1].Location.Y) + 3);
                }
                g.Dispose();
            }
            // Kept behind the markers so they stay clickable above the line image.
            redLine.SendToBack();
            // The overlay holds this canvas until the next redraw disposes it.
            redLine.Image = canvas;
            // Repaints the markers over the new background.
            pList.ForEach(p => { p.Refresh(); });
        }
        /// <summary>
        /// Only controls without children are checked. Each image found is disposed when the form
        /// closes.
        /// </summary>
        private void ClosePictureBox(Control ctrl)
        {
            // Example: the preview panel's children, the markers and the overlay, have no children
            // of their own, so each of them has its image cleared.
            if (ctrl.HasChildren)
            {
                foreach (var item in ctrl.Controls)
                {
                    if (item is Control child)
                    {
                        ClosePictureBox(child);
                    }
                }
            }
            else if (ctrl is PictureBox box)
            {
                if (box != null)
                {
                    // Markers hold the shared circle bitmaps, so those are disposed through them,
                    // along with the overlay's canvas.
                    box.Image?.Dispose();
                    box.Image = null;
                }
            }
        }
        /// <summary>
        /// Releases the preview's images as the form closes.
        /// </summary>
        private void PositionViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClosePictureBox(PanelPositionViewer);
        }
        /// <summary>
        /// The designer sets DrawMode to OwnerDrawFixed, so each row is painted here.
        /// </summary>
        private void ListBoxPositionList_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The list raises DrawItem with index -1 when empty, and there is nothing to draw
            // then.
            if (e.Index < 0) return;

            Color backColor = Color.FromArgb(250,250,255);
            // Example: rows 0 and 2 get (250,250,255), and rows 1 and 3 get (244,250,250).
            if (e.Index % 2 == 1)
            {
                backColor = Color.FromArgb(244, 250, 250);
            }
            // For a selected row, DrawItemEventArgs reports the highlight colour as its back
            // colour, so the alternating shades show only on unselected rows.
            Color foreColor = e.State.HasFlag(DrawItemState.Selected) ? SystemColors.HighlightText : Color.FromArgb(32, 32, 32);

            SolidBrush br = new SolidBrush(foreColor);
            // Rebuilt with the alternating back colour so DrawBackground paints it. Odd rows get
            // the second shade.
            e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State, foreColor, backColor);

            e.DrawBackground();
            // The row text is the entry's ToString, drawn inside the row bounds.
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, br, e.Bounds, StringFormat.GenericDefault);
            // Draws the focus frame only when the row's state includes focus.
            e.DrawFocusRectangle();
        }
        /// <summary>
        /// Opens the preset menu next to the cursor.
        /// </summary>
        private void ButtonUseStandardPosition_Click(object sender, EventArgs e)
        {
            // Opens the menu at the cursor, converted into the button's coordinates.
            Point p = ((Control)sender).PointToClient(Cursor.Position);

            // Show with a control and a point places the menu relative to that control's client
            // area.
            contextMenuStandardPoss.Show((Control)sender, p);
        }
        /// <summary>
        /// Opens the import/export menu the same way.
        /// </summary>
        private void buttonImportExport_Click(object sender, EventArgs e)
        {
            Point p = ((Control)sender).PointToClient(Cursor.Position);

            contextMenuImportExport.Show((Control)sender, p);
        }

        #endregion

        /// <summary>
        /// Disposes the component container when present, then lets the Form base dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region PrivateControls

        /// <summary>
        /// Designer container for non-visual components. Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Fixed at 576x324 in the designer. PosCenter, PanelSize and the 3/10 scale all depend on
        /// that size.
        /// </summary>
        private Panel PanelPositionViewer;
        /// <summary>
        /// The rows are the TE3PosOption objects of Poss, in the same order as pList.
        /// </summary>
        private ListBox ListBoxPositionList;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private Button ButtonUpThisPosition;
        private Button ButtonDownThisPosition;
        private Button ButtonAddNewPosition;
        private Button ButtonRemoveThisPosition;
        /// <summary>
        /// Starts disabled in the designer. LoadPos and InsertNewPosition enable it, and removing
        /// the last entry disables it again.
        /// </summary>
        private TableLayoutPanel TableLayoutPanelBottom;
        private GroupBox GroupBoxPosition;
        private GroupBox GroupBoxSize;
        private GroupBox GroupBoxOthers;
        private TableLayoutPanel tableLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel9;
        private Label LabelPosX;
        /// <summary>
        /// Range ±3000 in target units, which at 3/10 is ±900 preview pixels.
        /// </summary>
        private NumericUpDown NumericUpDownPosX;
        private CheckBox CheckBoxRandomPosX;
        private Label LabelPosY;
        private NumericUpDown NumericUpDownPosY;
        private CheckBox CheckBoxRandomPosY;
        private CheckBox CheckBoxIgnorePositionSettings;
        private CheckBox CheckBoxUseRelativePositions;
        private Label LabelHeightPercent;
        private NumericUpDown NumericUpDownHeightPercent;
        private NumericUpDown NumericUpDownWidthPercent;
        private Label LabelWidthPercent;
        private Label LabelFixedWidth;
        private Label LabelFixedHeight;
        private NumericUpDown NumericUpDownFixedWidth;
        private NumericUpDown NumericUpDownFixedHeight;
        private CheckBox CheckBoxUseFixedSize;
        private CheckBox CheckBoxIgnoreSizeSettings;
        private Label LabelPositionBase;
        private ComboBox ComboBoxPositionBase;
        private ComboBox ComboBoxEffect;
        private Label LabelEffect;
        private NumericUpDown NumericUpDownDuration;
        private Label LabelDuration;
        private NumericUpDown NumericUpDownOpacity;
        private Label LabelOpacity;
        private CheckBox CheckBoxToWarp;
        private Button ButtonSave;
        private Button ButtonSaveAndPreview;
        private TableLayoutPanel tableLayoutPanel6;
        /// <summary>
        /// Stores the AutoAdjustDurationForVideos flag.
        /// </summary>
        private CheckBox CheckBoxAutoAdjustDurationForTwitchVideos;
        private CheckBox CheckBoxIgnoreOpacitySettings;
        private Button ButtonUseStandardPosition;
        private Button ButtonImportExport;
        #endregion
        /// <summary>
        /// Builds and lays out every control, fixes the form at 852x640 by making its minimum and
        /// maximum sizes equal, and wires the designer events. The panel's MouseUp and the list's
        /// DrawItem and SelectedIndexChanged handlers are wired here, while the save-marking
        /// handlers are wired later by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionViewer));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.PanelPositionViewer = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonUpThisPosition = new System.Windows.Forms.Button();
            this.ButtonDownThisPosition = new System.Windows.Forms.Button();
            this.ButtonAddNewPosition = new System.Windows.Forms.Button();
            this.ButtonRemoveThisPosition = new System.Windows.Forms.Button();
            this.ButtonUseStandardPosition = new System.Windows.Forms.Button();
            this.ButtonImportExport = new System.Windows.Forms.Button();
            this.ListBoxPositionList = new System.Windows.Forms.ListBox();
            this.TableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.GroupBoxPosition = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxUseRelativePositions = new System.Windows.Forms.CheckBox();
            this.LabelPosX = new System.Windows.Forms.Label();
            this.NumericUpDownPosX = new System.Windows.Forms.NumericUpDown();
            this.CheckBoxRandomPosX = new System.Windows.Forms.CheckBox();
            this.LabelPosY = new System.Windows.Forms.Label();
            this.NumericUpDownPosY = new System.Windows.Forms.NumericUpDown();
            this.CheckBoxRandomPosY = new System.Windows.Forms.CheckBox();
            this.CheckBoxIgnorePositionSettings = new System.Windows.Forms.CheckBox();
            this.GroupBoxSize = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxIgnoreSizeSettings = new System.Windows.Forms.CheckBox();
            this.CheckBoxUseFixedSize = new System.Windows.Forms.CheckBox();
            this.LabelFixedWidth = new System.Windows.Forms.Label();
            this.LabelFixedHeight = new System.Windows.Forms.Label();
            this.NumericUpDownFixedWidth = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDownFixedHeight = new System.Windows.Forms.NumericUpDown();
            this.LabelHeightPercent = new System.Windows.Forms.Label();
            this.LabelWidthPercent = new System.Windows.Forms.Label();
            this.NumericUpDownHeightPercent = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDownWidthPercent = new System.Windows.Forms.NumericUpDown();
            this.GroupBoxOthers = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonSave = new System.Windows.Forms.Button();
            this.CheckBoxToWarp = new System.Windows.Forms.CheckBox();
            this.NumericUpDownOpacity = new System.Windows.Forms.NumericUpDown();
            this.LabelOpacity = new System.Windows.Forms.Label();
            this.NumericUpDownDuration = new System.Windows.Forms.NumericUpDown();
            this.LabelDuration = new System.Windows.Forms.Label();
            this.LabelEffect = new System.Windows.Forms.Label();
            this.LabelPositionBase = new System.Windows.Forms.Label();
            this.ComboBoxPositionBase = new System.Windows.Forms.ComboBox();
            this.ButtonSaveAndPreview = new System.Windows.Forms.Button();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxAutoAdjustDurationForTwitchVideos = new System.Windows.Forms.CheckBox();
            this.CheckBoxIgnoreOpacitySettings = new System.Windows.Forms.CheckBox();
            this.ComboBoxEffect = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.TableLayoutPanelBottom.SuspendLayout();
            this.GroupBoxPosition.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownPosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownPosY)).BeginInit();
            this.GroupBoxSize.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownFixedWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownFixedHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHeightPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownWidthPercent)).BeginInit();
            this.GroupBoxOthers.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownDuration)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 576F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.TableLayoutPanelBottom, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(836, 601);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 586F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.PanelPositionViewer, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(830, 334);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // PanelPositionViewer
            // 
            this.PanelPositionViewer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PanelPositionViewer.BackColor = System.Drawing.Color.White;
            this.PanelPositionViewer.Location = new System.Drawing.Point(5, 5);
            this.PanelPositionViewer.Name = "PanelPositionViewer";
            this.PanelPositionViewer.Size = new System.Drawing.Size(576, 324);
            this.PanelPositionViewer.TabIndex = 0;
            this.PanelPositionViewer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PanelPositionViewer_MouseUp);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.ListBoxPositionList, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(589, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80.79269F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.20732F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(238, 328);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.Controls.Add(this.ButtonUpThisPosition, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.ButtonUseStandardPosition, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.ButtonAddNewPosition, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.ButtonRemoveThisPosition, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.ButtonDownThisPosition, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.ButtonImportExport, 1, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 268);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(232, 57);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // ButtonUpThisPosition
            // 
            this.ButtonUpThisPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonUpThisPosition.Location = new System.Drawing.Point(157, 4);
            this.ButtonUpThisPosition.Name = "ButtonUpThisPosition";
            this.ButtonUpThisPosition.Size = new System.Drawing.Size(72, 19);
            this.ButtonUpThisPosition.TabIndex = 22;
            this.ButtonUpThisPosition.Text = "Up";
            this.ButtonUpThisPosition.UseVisualStyleBackColor = true;
            this.ButtonUpThisPosition.Click += new System.EventHandler(this.ButtonUpThisPosition_Click);
            // 
            // ButtonDownThisPosition
            // 
            this.ButtonDownThisPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonDownThisPosition.Location = new System.Drawing.Point(157, 32);
            this.ButtonDownThisPosition.Name = "ButtonDownThisPosition";
            this.ButtonDownThisPosition.Size = new System.Drawing.Size(72, 20);
            this.ButtonDownThisPosition.TabIndex = 23;
            this.ButtonDownThisPosition.Text = "Down";
            this.ButtonDownThisPosition.UseVisualStyleBackColor = true;
            this.ButtonDownThisPosition.Click += new System.EventHandler(this.ButtonDownThisPosition_Click);
            // 
            // ButtonAddNewPosition
            // 
            this.ButtonAddNewPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonAddNewPosition.Location = new System.Drawing.Point(3, 4);
            this.ButtonAddNewPosition.Name = "ButtonAddNewPosition";
            this.ButtonAddNewPosition.Size = new System.Drawing.Size(71, 19);
            this.ButtonAddNewPosition.TabIndex = 20;
            this.ButtonAddNewPosition.Text = "Add";
            this.ButtonAddNewPosition.UseVisualStyleBackColor = true;
            this.ButtonAddNewPosition.Click += new System.EventHandler(this.ButtonAddNewPosition_Click);
            // 
            // ButtonRemoveThisPosition
            // 
            this.ButtonRemoveThisPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonRemoveThisPosition.Location = new System.Drawing.Point(3, 32);
            this.ButtonRemoveThisPosition.Name = "ButtonRemoveThisPosition";
            this.ButtonRemoveThisPosition.Size = new System.Drawing.Size(71, 20);
            this.ButtonRemoveThisPosition.TabIndex = 21;
            this.ButtonRemoveThisPosition.Text = "Remove";
            this.ButtonRemoveThisPosition.UseVisualStyleBackColor = true;
            this.ButtonRemoveThisPosition.Click += new System.EventHandler(this.ButtonRemoveThisPosition_Click);
            // 
            // ButtonUseStandardPosition
            // 
            this.ButtonUseStandardPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonUseStandardPosition.Location = new System.Drawing.Point(80, 4);
            this.ButtonUseStandardPosition.Name = "ButtonUseStandardPosition";
            this.ButtonUseStandardPosition.Size = new System.Drawing.Size(71, 19);
            this.ButtonUseStandardPosition.TabIndex = 22;
            this.ButtonUseStandardPosition.Text = "Standard";
            this.ButtonUseStandardPosition.UseVisualStyleBackColor = true;
            this.ButtonUseStandardPosition.Click += new System.EventHandler(this.ButtonUseStandardPosition_Click);
            // 
            // ButtonImportExport
            // 
            this.ButtonImportExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonImportExport.Location = new System.Drawing.Point(80, 32);
            this.ButtonImportExport.Name = "ButtonImportExport";
            this.ButtonImportExport.Size = new System.Drawing.Size(71, 20);
            this.ButtonImportExport.TabIndex = 23;
            this.ButtonImportExport.Text = "Im/Export";
            this.ButtonImportExport.UseVisualStyleBackColor = true;
            this.ButtonImportExport.Click += new System.EventHandler(this.buttonImportExport_Click);
            // 
            // ListBoxPositionList
            // 
            this.ListBoxPositionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListBoxPositionList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ListBoxPositionList.FormattingEnabled = true;
            this.ListBoxPositionList.HorizontalScrollbar = true;
            this.ListBoxPositionList.ItemHeight = 12;
            this.ListBoxPositionList.Location = new System.Drawing.Point(3, 3);
            this.ListBoxPositionList.Name = "ListBoxPositionList";
            this.ListBoxPositionList.ScrollAlwaysVisible = true;
            this.ListBoxPositionList.Size = new System.Drawing.Size(232, 259);
            this.ListBoxPositionList.TabIndex = 24;
            this.ListBoxPositionList.TabStop = false;
            this.ListBoxPositionList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ListBoxPositionList_DrawItem);
            this.ListBoxPositionList.SelectedIndexChanged += new System.EventHandler(this.ListBoxPositionList_SelectedIndexChanged);
            // 
            // TableLayoutPanelBottom
            // 
            this.TableLayoutPanelBottom.ColumnCount = 3;
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableLayoutPanelBottom.Controls.Add(this.GroupBoxPosition, 0, 0);
            this.TableLayoutPanelBottom.Controls.Add(this.GroupBoxSize, 1, 0);
            this.TableLayoutPanelBottom.Controls.Add(this.GroupBoxOthers, 2, 0);
            this.TableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelBottom.Enabled = false;
            this.TableLayoutPanelBottom.Location = new System.Drawing.Point(3, 343);
            this.TableLayoutPanelBottom.Name = "TableLayoutPanelBottom";
            this.TableLayoutPanelBottom.RowCount = 1;
            this.TableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelBottom.Size = new System.Drawing.Size(830, 255);
            this.TableLayoutPanelBottom.TabIndex = 1;
            // 
            // GroupBoxPosition
            // 
            this.GroupBoxPosition.Controls.Add(this.tableLayoutPanel7);
            this.GroupBoxPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxPosition.Location = new System.Drawing.Point(3, 3);
            this.GroupBoxPosition.Name = "GroupBoxPosition";
            this.GroupBoxPosition.Size = new System.Drawing.Size(270, 249);
            this.GroupBoxPosition.TabIndex = 0;
            this.GroupBoxPosition.TabStop = false;
            this.GroupBoxPosition.Text = "Position";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.CheckBoxUseRelativePositions, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.LabelPosX, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.NumericUpDownPosX, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.CheckBoxRandomPosX, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.LabelPosY, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.NumericUpDownPosY, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.CheckBoxRandomPosY, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.CheckBoxIgnorePositionSettings, 0, 4);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 15);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 5;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(264, 231);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // CheckBoxUseRelativePositions
            // 
            this.CheckBoxUseRelativePositions.AutoSize = true;
            this.CheckBoxUseRelativePositions.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxUseRelativePositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckBoxUseRelativePositions.Location = new System.Drawing.Point(135, 139);
            this.CheckBoxUseRelativePositions.Name = "CheckBoxUseRelativePositions";
            this.CheckBoxUseRelativePositions.Size = new System.Drawing.Size(126, 89);
            this.CheckBoxUseRelativePositions.TabIndex = 5;
            this.CheckBoxUseRelativePositions.Text = "Relative number from the previous position";
            this.CheckBoxUseRelativePositions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxUseRelativePositions.UseVisualStyleBackColor = true;
            this.CheckBoxUseRelativePositions.CheckedChanged += new System.EventHandler(this.CheckBoxUseRelativePos_CheckedChanged);
            // 
            // LabelPosX
            // 
            this.LabelPosX.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelPosX.AutoSize = true;
            this.LabelPosX.Location = new System.Drawing.Point(72, 11);
            this.LabelPosX.Name = "LabelPosX";
            this.LabelPosX.Size = new System.Drawing.Size(57, 12);
            this.LabelPosX.TabIndex = 0;
            this.LabelPosX.Text = "Position X";
            // 
            // NumericUpDownPosX
            // 
            this.NumericUpDownPosX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NumericUpDownPosX.Location = new System.Drawing.Point(135, 7);
            this.NumericUpDownPosX.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.NumericUpDownPosX.Minimum = new decimal(new int[] {
            3000,
            0,
            0,
            -2147483648});
            this.NumericUpDownPosX.Name = "NumericUpDownPosX";
            this.NumericUpDownPosX.Size = new System.Drawing.Size(126, 19);
            this.NumericUpDownPosX.TabIndex = 0;
            this.NumericUpDownPosX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownPosX.ThousandsSeparator = true;
            // 
            // CheckBoxRandomPosX
            // 
            this.CheckBoxRandomPosX.AutoSize = true;
            this.CheckBoxRandomPosX.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxRandomPosX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckBoxRandomPosX.Location = new System.Drawing.Point(135, 37);
            this.CheckBoxRandomPosX.Name = "CheckBoxRandomPosX";
            this.CheckBoxRandomPosX.Size = new System.Drawing.Size(126, 28);
            this.CheckBoxRandomPosX.TabIndex = 1;
            this.CheckBoxRandomPosX.Text = "Random X";
            this.CheckBoxRandomPosX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxRandomPosX.UseVisualStyleBackColor = true;
            this.CheckBoxRandomPosX.CheckedChanged += new System.EventHandler(this.CheckBoxRandomPosX_CheckedChanged);
            // 
            // LabelPosY
            // 
            this.LabelPosY.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelPosY.AutoSize = true;
            this.LabelPosY.Location = new System.Drawing.Point(72, 79);
            this.LabelPosY.Name = "LabelPosY";
            this.LabelPosY.Size = new System.Drawing.Size(57, 12);
            this.LabelPosY.TabIndex = 3;
            this.LabelPosY.Text = "Position Y";
            // 
            // NumericUpDownPosY
            // 
            this.NumericUpDownPosY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NumericUpDownPosY.Location = new System.Drawing.Point(135, 75);
            this.NumericUpDownPosY.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.NumericUpDownPosY.Minimum = new decimal(new int[] {
            3000,
            0,
            0,
            -2147483648});
            this.NumericUpDownPosY.Name = "NumericUpDownPosY";
            this.NumericUpDownPosY.Size = new System.Drawing.Size(126, 19);
            this.NumericUpDownPosY.TabIndex = 2;
            this.NumericUpDownPosY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownPosY.ThousandsSeparator = true;
            // 
            // CheckBoxRandomPosY
            // 
            this.CheckBoxRandomPosY.AutoSize = true;
            this.CheckBoxRandomPosY.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxRandomPosY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckBoxRandomPosY.Location = new System.Drawing.Point(135, 105);
            this.CheckBoxRandomPosY.Name = "CheckBoxRandomPosY";
            this.CheckBoxRandomPosY.Size = new System.Drawing.Size(126, 28);
            this.CheckBoxRandomPosY.TabIndex = 3;
            this.CheckBoxRandomPosY.Text = "Random Y";
            this.CheckBoxRandomPosY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxRandomPosY.UseVisualStyleBackColor = true;
            this.CheckBoxRandomPosY.CheckedChanged += new System.EventHandler(this.CheckBoxRandomPosY_CheckedChanged);
            // 
            // CheckBoxIgnorePositionSettings
            // 
            this.CheckBoxIgnorePositionSettings.AutoSize = true;
            this.CheckBoxIgnorePositionSettings.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxIgnorePositionSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckBoxIgnorePositionSettings.Location = new System.Drawing.Point(3, 139);
            this.CheckBoxIgnorePositionSettings.Name = "CheckBoxIgnorePositionSettings";
            this.CheckBoxIgnorePositionSettings.Size = new System.Drawing.Size(126, 89);
            this.CheckBoxIgnorePositionSettings.TabIndex = 4;
            this.CheckBoxIgnorePositionSettings.Text = "No move from the previous position";
            this.CheckBoxIgnorePositionSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxIgnorePositionSettings.UseVisualStyleBackColor = true;
            this.CheckBoxIgnorePositionSettings.CheckedChanged += new System.EventHandler(this.CheckBoxIgnorePos_CheckedChanged);
            // 
            // GroupBoxSize
            // 
            this.GroupBoxSize.Controls.Add(this.tableLayoutPanel8);
            this.GroupBoxSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxSize.Location = new System.Drawing.Point(279, 3);
            this.GroupBoxSize.Name = "GroupBoxSize";
            this.GroupBoxSize.Size = new System.Drawing.Size(270, 249);
            this.GroupBoxSize.TabIndex = 1;
            this.GroupBoxSize.TabStop = false;
            this.GroupBoxSize.Text = "Size";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.CheckBoxIgnoreSizeSettings, 0, 4);
            this.tableLayoutPanel8.Controls.Add(this.CheckBoxUseFixedSize, 0, 4);
            this.tableLayoutPanel8.Controls.Add(this.LabelFixedWidth, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.LabelFixedHeight, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.NumericUpDownFixedWidth, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.NumericUpDownFixedHeight, 1, 3);
            this.tableLayoutPanel8.Controls.Add(this.LabelHeightPercent, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.LabelWidthPercent, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.NumericUpDownHeightPercent, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.NumericUpDownWidthPercent, 1, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 15);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 5;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(264, 231);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // CheckBoxIgnoreSizeSettings
            // 
            this.CheckBoxIgnoreSizeSettings.AutoSize = true;
            this.CheckBoxIgnoreSizeSettings.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxIgnoreSizeSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckBoxIgnoreSizeSettings.Location = new System.Drawing.Point(3, 139);
            this.CheckBoxIgnoreSizeSettings.Name = "CheckBoxIgnoreSizeSettings";
            this.CheckBoxIgnoreSizeSettings.Size = new System.Drawing.Size(126, 89);
            this.CheckBoxIgnoreSizeSettings.TabIndex = 10;
            this.CheckBoxIgnoreSizeSettings.Text = "Same sizes of the previouts position";
            this.CheckBoxIgnoreSizeSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxIgnoreSizeSettings.UseVisualStyleBackColor = true;
            this.CheckBoxIgnoreSizeSettings.CheckedChanged += new System.EventHandler(this.CheckBoxIgnoreSizeSettings_CheckedChanged);
            // 
            // CheckBoxUseFixedSize
            // 
            this.CheckBoxUseFixedSize.AutoSize = true;
            this.CheckBoxUseFixedSize.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxUseFixedSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckBoxUseFixedSize.Location = new System.Drawing.Point(135, 139);
            this.CheckBoxUseFixedSize.Name = "CheckBoxUseFixedSize";
            this.CheckBoxUseFixedSize.Size = new System.Drawing.Size(126, 89);
            this.CheckBoxUseFixedSize.TabIndex = 11;
            this.CheckBoxUseFixedSize.Text = "Use Pixel Number, not Percent";
            this.CheckBoxUseFixedSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxUseFixedSize.UseVisualStyleBackColor = true;
            this.CheckBoxUseFixedSize.CheckedChanged += new System.EventHandler(this.CheckBoxUseFixedSize_CheckedChanged);
            // 
            // LabelFixedWidth
            // 
            this.LabelFixedWidth.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelFixedWidth.AutoSize = true;
            this.LabelFixedWidth.Location = new System.Drawing.Point(67, 79);
            this.LabelFixedWidth.Name = "LabelFixedWidth";
            this.LabelFixedWidth.Size = new System.Drawing.Size(62, 12);
            this.LabelFixedWidth.TabIndex = 6;
            this.LabelFixedWidth.Text = "Width Pixel";
            // 
            // LabelFixedHeight
            // 
            this.LabelFixedHeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelFixedHeight.AutoSize = true;
            this.LabelFixedHeight.Location = new System.Drawing.Point(62, 113);
            this.LabelFixedHeight.Name = "LabelFixedHeight";
            this.LabelFixedHeight.Size = new System.Drawing.Size(67, 12);
            this.LabelFixedHeight.TabIndex = 7;
            this.LabelFixedHeight.Text = "Height Pixel";
            // 
            // NumericUpDownFixedWidth
            // 
            this.NumericUpDownFixedWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NumericUpDownFixedWidth.Location = new System.Drawing.Point(135, 75);
            this.NumericUpDownFixedWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDownFixedWidth.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.NumericUpDownFixedWidth.Name = "NumericUpDownFixedWidth";
            this.NumericUpDownFixedWidth.Size = new System.Drawing.Size(126, 19);
            this.NumericUpDownFixedWidth.TabIndex = 8;
            this.NumericUpDownFixedWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownFixedWidth.ThousandsSeparator = true;
            // 
            // NumericUpDownFixedHeight
            // 
            this.NumericUpDownFixedHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NumericUpDownFixedHeight.Location = new System.Drawing.Point(135, 109);
            this.NumericUpDownFixedHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDownFixedHeight.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.NumericUpDownFixedHeight.Name = "NumericUpDownFixedHeight";
            this.NumericUpDownFixedHeight.Size = new System.Drawing.Size(126, 19);
            this.NumericUpDownFixedHeight.TabIndex = 9;
            this.NumericUpDownFixedHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownFixedHeight.ThousandsSeparator = true;
            // 
            // LabelHeightPercent
            // 
            this.LabelHeightPercent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelHeightPercent.AutoSize = true;
            this.LabelHeightPercent.Location = new System.Drawing.Point(48, 45);
            this.LabelHeightPercent.Name = "LabelHeightPercent";
            this.LabelHeightPercent.Size = new System.Drawing.Size(81, 12);
            this.LabelHeightPercent.TabIndex = 1;
            this.LabelHeightPercent.Text = "Height Percent";
            // 
            // LabelWidthPercent
            // 
            this.LabelWidthPercent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelWidthPercent.AutoSize = true;
            this.LabelWidthPercent.Location = new System.Drawing.Point(53, 11);
            this.LabelWidthPercent.Name = "LabelWidthPercent";
            this.LabelWidthPercent.Size = new System.Drawing.Size(76, 12);
            this.LabelWidthPercent.TabIndex = 4;
            this.LabelWidthPercent.Text = "Width Percent";
            // 
            // NumericUpDownHeightPercent
            // 
            this.NumericUpDownHeightPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NumericUpDownHeightPercent.Location = new System.Drawing.Point(135, 41);
            this.NumericUpDownHeightPercent.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDownHeightPercent.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.NumericUpDownHeightPercent.Name = "NumericUpDownHeightPercent";
            this.NumericUpDownHeightPercent.Size = new System.Drawing.Size(126, 19);
            this.NumericUpDownHeightPercent.TabIndex = 7;
            this.NumericUpDownHeightPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownHeightPercent.ThousandsSeparator = true;
            this.NumericUpDownHeightPercent.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // NumericUpDownWidthPercent
            // 
            this.NumericUpDownWidthPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NumericUpDownWidthPercent.Location = new System.Drawing.Point(135, 7);
            this.NumericUpDownWidthPercent.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NumericUpDownWidthPercent.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.NumericUpDownWidthPercent.Name = "NumericUpDownWidthPercent";
            this.NumericUpDownWidthPercent.Size = new System.Drawing.Size(126, 19);
            this.NumericUpDownWidthPercent.TabIndex = 6;
            this.NumericUpDownWidthPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownWidthPercent.ThousandsSeparator = true;
            this.NumericUpDownWidthPercent.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // GroupBoxOthers
            // 
            this.GroupBoxOthers.Controls.Add(this.tableLayoutPanel9);
            this.GroupBoxOthers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBoxOthers.Location = new System.Drawing.Point(555, 3);
            this.GroupBoxOthers.Name = "GroupBoxOthers";
            this.GroupBoxOthers.Size = new System.Drawing.Size(272, 249);
            this.GroupBoxOthers.TabIndex = 2;
            this.GroupBoxOthers.TabStop = false;
            this.GroupBoxOthers.Text = "Other Settings";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.61654F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.38346F));
            this.tableLayoutPanel9.Controls.Add(this.ButtonSave, 1, 5);
            this.tableLayoutPanel9.Controls.Add(this.CheckBoxToWarp, 0, 4);
            this.tableLayoutPanel9.Controls.Add(this.NumericUpDownOpacity, 1, 3);
            this.tableLayoutPanel9.Controls.Add(this.LabelOpacity, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.NumericUpDownDuration, 1, 2);
            this.tableLayoutPanel9.Controls.Add(this.LabelDuration, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.LabelEffect, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.LabelPositionBase, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.ComboBoxPositionBase, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.ButtonSaveAndPreview, 0, 5);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel6, 1, 4);
            this.tableLayoutPanel9.Controls.Add(this.ComboBoxEffect, 1, 1);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 15);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 6;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(266, 231);
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // ButtonSave
            // 
            this.ButtonSave.BackColor = System.Drawing.Color.Azure;
            this.ButtonSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonSave.Location = new System.Drawing.Point(126, 204);
            this.ButtonSave.Name = "ButtonSave";
            this.ButtonSave.Size = new System.Drawing.Size(137, 24);
            this.ButtonSave.TabIndex = 19;
            this.ButtonSave.Text = "Save";
            this.ButtonSave.UseVisualStyleBackColor = false;
            this.ButtonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // CheckBoxToWarp
            // 
            this.CheckBoxToWarp.AutoSize = true;
            this.CheckBoxToWarp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxToWarp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckBoxToWarp.Location = new System.Drawing.Point(3, 139);
            this.CheckBoxToWarp.Name = "CheckBoxToWarp";
            this.CheckBoxToWarp.Size = new System.Drawing.Size(117, 59);
            this.CheckBoxToWarp.TabIndex = 16;
            this.CheckBoxToWarp.Text = "Warp to the next position, not seamless";
            this.CheckBoxToWarp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxToWarp.UseVisualStyleBackColor = true;
            // 
            // NumericUpDownOpacity
            // 
            this.NumericUpDownOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NumericUpDownOpacity.Location = new System.Drawing.Point(126, 109);
            this.NumericUpDownOpacity.Name = "NumericUpDownOpacity";
            this.NumericUpDownOpacity.Size = new System.Drawing.Size(137, 19);
            this.NumericUpDownOpacity.TabIndex = 15;
            this.NumericUpDownOpacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownOpacity.ThousandsSeparator = true;
            this.NumericUpDownOpacity.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // LabelOpacity
            // 
            this.LabelOpacity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelOpacity.AutoSize = true;
            this.LabelOpacity.Location = new System.Drawing.Point(58, 113);
            this.LabelOpacity.Name = "LabelOpacity";
            this.LabelOpacity.Size = new System.Drawing.Size(62, 12);
            this.LabelOpacity.TabIndex = 11;
            this.LabelOpacity.Text = "Opacity (%)";
            // 
            // NumericUpDownDuration
            // 
            this.NumericUpDownDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NumericUpDownDuration.Location = new System.Drawing.Point(126, 75);
            this.NumericUpDownDuration.Maximum = new decimal(new int[] {
            36000000,
            0,
            0,
            0});
            this.NumericUpDownDuration.Name = "NumericUpDownDuration";
            this.NumericUpDownDuration.Size = new System.Drawing.Size(137, 19);
            this.NumericUpDownDuration.TabIndex = 14;
            this.NumericUpDownDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NumericUpDownDuration.ThousandsSeparator = true;
            this.NumericUpDownDuration.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            // 
            // LabelDuration
            // 
            this.LabelDuration.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelDuration.AutoSize = true;
            this.LabelDuration.Location = new System.Drawing.Point(33, 79);
            this.LabelDuration.Name = "LabelDuration";
            this.LabelDuration.Size = new System.Drawing.Size(87, 12);
            this.LabelDuration.TabIndex = 9;
            this.LabelDuration.Text = "Duration (msec)";
            // 
            // LabelEffect
            // 
            this.LabelEffect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelEffect.AutoSize = true;
            this.LabelEffect.Location = new System.Drawing.Point(84, 45);
            this.LabelEffect.Name = "LabelEffect";
            this.LabelEffect.Size = new System.Drawing.Size(36, 12);
            this.LabelEffect.TabIndex = 7;
            this.LabelEffect.Text = "Effect";
            // 
            // LabelPositionBase
            // 
            this.LabelPositionBase.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelPositionBase.AutoSize = true;
            this.LabelPositionBase.Location = new System.Drawing.Point(44, 11);
            this.LabelPositionBase.Name = "LabelPositionBase";
            this.LabelPositionBase.Size = new System.Drawing.Size(76, 12);
            this.LabelPositionBase.TabIndex = 5;
            this.LabelPositionBase.Text = "Position Base";
            // 
            // ComboBoxPositionBase
            // 
            this.ComboBoxPositionBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxPositionBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPositionBase.FormattingEnabled = true;
            this.ComboBoxPositionBase.Location = new System.Drawing.Point(126, 7);
            this.ComboBoxPositionBase.Name = "ComboBoxPositionBase";
            this.ComboBoxPositionBase.Size = new System.Drawing.Size(137, 20);
            this.ComboBoxPositionBase.TabIndex = 12;
            // 
            // ButtonSaveAndPreview
            // 
            this.ButtonSaveAndPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonSaveAndPreview.Location = new System.Drawing.Point(3, 204);
            this.ButtonSaveAndPreview.Name = "ButtonSaveAndPreview";
            this.ButtonSaveAndPreview.Size = new System.Drawing.Size(117, 24);
            this.ButtonSaveAndPreview.TabIndex = 18;
            this.ButtonSaveAndPreview.Text = "Save And Preview";
            this.ButtonSaveAndPreview.UseVisualStyleBackColor = true;
            this.ButtonSaveAndPreview.Click += new System.EventHandler(this.ButtonSaveAndPreview_Click);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.CheckBoxAutoAdjustDurationForTwitchVideos, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.CheckBoxIgnoreOpacitySettings, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(126, 139);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 39.62264F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60.37736F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(137, 59);
            this.tableLayoutPanel6.TabIndex = 20;
            // 
            // CheckBoxAutoAdjustDurationForTwitchVideos
            // 
            this.CheckBoxAutoAdjustDurationForTwitchVideos.AutoSize = true;
            this.CheckBoxAutoAdjustDurationForTwitchVideos.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxAutoAdjustDurationForTwitchVideos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckBoxAutoAdjustDurationForTwitchVideos.Location = new System.Drawing.Point(3, 26);
            this.CheckBoxAutoAdjustDurationForTwitchVideos.Name = "CheckBoxAutoAdjustDurationForTwitchVideos";
            this.CheckBoxAutoAdjustDurationForTwitchVideos.Size = new System.Drawing.Size(131, 30);
            this.CheckBoxAutoAdjustDurationForTwitchVideos.TabIndex = 19;
            this.CheckBoxAutoAdjustDurationForTwitchVideos.Text = "Auto-adjust duration for videos";
            this.CheckBoxAutoAdjustDurationForTwitchVideos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxAutoAdjustDurationForTwitchVideos.UseVisualStyleBackColor = true;
            // 
            // CheckBoxIgnoreOpacitySettings
            // 
            this.CheckBoxIgnoreOpacitySettings.AutoSize = true;
            this.CheckBoxIgnoreOpacitySettings.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxIgnoreOpacitySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckBoxIgnoreOpacitySettings.Location = new System.Drawing.Point(3, 3);
            this.CheckBoxIgnoreOpacitySettings.Name = "CheckBoxIgnoreOpacitySettings";
            this.CheckBoxIgnoreOpacitySettings.Size = new System.Drawing.Size(131, 17);
            this.CheckBoxIgnoreOpacitySettings.TabIndex = 18;
            this.CheckBoxIgnoreOpacitySettings.Text = "Ignore Opacity";
            this.CheckBoxIgnoreOpacitySettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CheckBoxIgnoreOpacitySettings.UseVisualStyleBackColor = true;
            this.CheckBoxIgnoreOpacitySettings.CheckedChanged += new System.EventHandler(this.CheckBoxIgnoreOpacitySettings_CheckedChanged);
            // 
            // ComboBoxEffect
            // 
            this.ComboBoxEffect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxEffect.FormattingEnabled = true;
            this.ComboBoxEffect.Location = new System.Drawing.Point(126, 41);
            this.ComboBoxEffect.Name = "ComboBoxEffect";
            this.ComboBoxEffect.Size = new System.Drawing.Size(137, 20);
            this.ComboBoxEffect.TabIndex = 13;
            // 
            // PositionViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 601);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(852, 640);
            this.MinimumSize = new System.Drawing.Size(852, 640);
            this.Name = "PositionViewer";
            this.Text = "PositionViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PositionViewer_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.TableLayoutPanelBottom.ResumeLayout(false);
            this.GroupBoxPosition.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownPosX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownPosY)).EndInit();
            this.GroupBoxSize.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownFixedWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownFixedHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHeightPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownWidthPercent)).EndInit();
            this.GroupBoxOthers.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownDuration)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
