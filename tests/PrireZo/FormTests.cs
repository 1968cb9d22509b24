/*
 * Drives the PrireZo editor forms without a visible window. Each test builds a form, forces its
 * handle, and calls private click handlers by name. Any modal dialog a handler opens is answered
 * by a callback queued just before the call. The position editor test round-trips presets, an edit
 * and a .te3poss file. The category search test serves one Helix reply from a local HttpListener,
 * and the generator tests compare what is written back with what was read in.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using PrireZo;
using TE3BaseLibraries;
using Xunit;
using static Tests.PrireZo.EditorTests;
using Pos = TE3BaseLibraries.Enums.Pos;

namespace Tests.PrireZo
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel with each other, so they do not contend
    /// for the fixed local port used below.
    /// </summary>
    [Collection("Twitch local test")]
    public class FormTests
    {
        /// <summary>Answers the next message box with Yes.</summary>
        static void AnswerYes() => OnDialog<Form>(f => f.DialogResult = DialogResult.Yes, "MessageBoxForm");

        /// <summary>Picks path in the next open/save file dialog (confirming any prompt with Yes).</summary>
        static void PickFile(string path) => OnDialog<Form>(f =>
        {
            // The FileDialog is reached through the host form's private owner field, and the path
            // is typed into its file name box before the button handler runs.
            var dialog = Get<FileDialog>(f, "owner");
            Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
            // This is queued before the click so that a follow-up prompt, such as an overwrite
            // confirmation, is answered instead of blocking.
            AnswerYes();
            Call(dialog, "OnClickOpenSaveButton");
        }, "DialogForm");

        [Fact]
        public void PositionEditorAppliesPresetsSavesEditsAndExportsAndImportsTe3poss()
        {
            var (_, butler) = RootAndButler();
            var op = new TE3Operation { Prop = new TE3Properties(true) };
            var pv = new PositionViewer(op, butler);
            // Reading Handle forces the window handle to be created before any handler is called.
            _ = pv.Handle;

            // The answer is queued before the preset click because the confirmation it shows is
            // modal; the TopLeft5s preset is expected to leave three positions starting at
            // TopLeft.
            AnswerYes();
            Call(pv, "SP_Container_Click", Get<object>(pv, "SP_TopLeft5s"));
            Assert.Equal(3, op.Prop.Poss.Count);
            Assert.Equal(Pos.Base.TopLeft, op.Prop.Poss[0].PosBase);

            // Selecting index 1 picks the second position, so the saved duration of 1234 must land
            // in Poss[1].
            Get<ListBox>(pv, "ListBoxPositionList").SelectedIndex = 1;
            Get<NumericUpDown>(pv, "NumericUpDownDuration").Value = 1234;
            Call(pv, "ButtonSave_Click");
            Assert.Equal(1234, op.Prop.Poss[1].GetSettings(Pos.Decimals.Duration));

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".te3poss");
            PickFile(file);
            Call(pv, "IX_Export_Click");
            Assert.True(File.Exists(file));

            // Applying the random preset replaces the edited duration, so only the import can
            // bring 1234 back, along with TopLeft at index 0.
            AnswerYes();
            Call(pv, "SP_Container_Click", Get<object>(pv, "SP_Random5s"));
            Assert.NotEqual(1234, op.Prop.Poss[1].GetSettings(Pos.Decimals.Duration));
            PickFile(file);
            Call(pv, "IX_Import_Click");
            Assert.Equal(1234, op.Prop.Poss[1].GetSettings(Pos.Decimals.Duration));
            Assert.Equal(Pos.Base.TopLeft, op.Prop.Poss[0].PosBase);
        }

        [Fact]
        public void CategorySearchAsksHelixThroughTheButlerAndFillsTheStreamInfoTab()
        {
            var (root, butler) = RootAndButler();
            // One request is served: BeginGetContext fires once, records the path, query and
            // Authorization header, and writes a single category as the reply.
            using var helix = new HttpListener();
            helix.Prefixes.Add("http://127.0.0.1:8080/helix/");
            helix.Start();
            string asked = null;
            helix.BeginGetContext(ar =>
            {
                var ctx = helix.EndGetContext(ar);
                asked = ctx.Request.Url.PathAndQuery + " " + ctx.Request.Headers["Authorization"];
                var body = Encoding.UTF8.GetBytes("{\"data\":[{\"id\":\"509658\",\"name\":\"Just Chatting\",\"box_art_url\":\"\"}]}");
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }, null);

            var c = new TE3OperationSettingsControl();
            c.StatusBarUpdater += (s, m) => { };
            c.StatusBarAlartUpdater += (s, m) => { };
            _ = c.Handle;
            c.SetRoot(root);
            c.SetButler(butler);
            c.SetOpe(new TE3Operation());
            // The outer callback searches for just. The inner one, registered for the same form,
            // waits until the result list has an entry, then clicks the first entry and assigns
            // it.
            OnDialog<SearchCategoryForm>(f =>
            {
                Get<TextBox>(f, "TextBoxSearchWord").Text = "just";
                Call(f, "ButtonSearch_Click");
                OnDialog<SearchCategoryForm>(g =>
                {
                    Click(Get<FlowLayoutPanel>(g, "FlowLayoutPanelCategoryList").Controls[0]);
                    Call(g, "ButtonAssign_Click");
                }, null, g => Get<FlowLayoutPanel>(g, "FlowLayoutPanelCategoryList").Controls.Count > 0);
            });
            Call(c, "ButtonStreamInfoSearchCategory_Click");
            // The butler must call search/categories with the typed word, first=20 and a bearer
            // token, and the reply's id and name must end up in the tab.
            Assert.Equal("/helix/search/categories?query=just&first=20 Bearer token", asked);
            Assert.Equal("509658", Get<TextBox>(c, "TextBoxStreamInfoCategoryID").Text);
            Assert.Equal("Just Chatting", Get<Label>(c, "LabelStreamInfoCategoryLabel").Text);
        }

        [Theory]
        // Known keys go to their controls and are written back in a fixed order; sizes keep the first digits as px;
        // unknown keys and values, and the text after the first non-entry, are kept as they were.
        [InlineData("(fontWeight:bold)(color:#fff)(fontSize:24.5em)(textDecorationLine:line-through underline)(textAlign:center)(opacity:0.5)tail(color:red)",
                    "(color:#fff)(fontSize:24px)(fontWeight:bold)(textDecorationLine:underline line-through)(textAlign:center)(opacity:0.5)tail(color:red)")]
        [InlineData("(fontStyle:oblique)(writingMode:vertical-rl)(whiteSpace:nowrap)(fontSize:5000px)",
                    "(fontSize:1000px)(writingMode:vertical-rl)(whiteSpace:nowrap)(fontStyle:oblique)")]
        public void StyleStringIsParsedIntoTheGeneratorAndWrittenBack(string style, string expected)
        {
            var (root, _) = RootAndButler();
            using var g = new TextDecorationGenerator(root, style);
            Call(g, "ButtonTextDecorationSetAndClose_Click");
            // saved shows that the set-and-close path ran, and rawText holds the rebuilt string;
            // for example, 24.5em comes back as 24px and 5000px as 1000px.
            Assert.True(g.saved);
            Assert.Equal(expected, g.rawText);
        }

        [Theory]
        [InlineData("{\"type\":\"avatar_move\",\"x\":10,\"y\":-20,\"duration\":1.5,\"mode\":\"absolute\"}")]
        [InlineData("{\"type\":\"zoom\",\"value\":1.25}")]
        public void GeneratorReadsAPNGTuberPlusCommandAndWritesTheSameJson(string json)
        {
            // The exact match means that key order and number text such as -20, 1.5 and 1.25
            // survive the read and the write.
            using var g = new PNGTuberPlusTanuGenerator(json);
            Call(g, "ButtonGenerate_Click");
            Assert.True(g.Generated);
            Assert.Equal(json, g.Json);
        }
    }
}
