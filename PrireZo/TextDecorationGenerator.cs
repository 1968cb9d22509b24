/*
 * Edits a text decoration string made of "(key:value)" entries through a dialog form. The
 * constructor reads entries from the front of the given text into controls: colour text boxes,
 * font size and family, four style checkboxes, writing-mode and alignment combo boxes, and a
 * no-wrap checkbox. Anything it cannot map goes into the free "Other settings" box. The colour and
 * font buttons open standard dialogs seeded from the current control values and write the picks
 * back, and the colour dialog's custom palette is read from and saved to the root settings. The
 * Set and Close button rebuilds the string from the controls, stores it in rawText, sets saved and
 * closes the form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TE3BaseLibraries;
using TE3BaseLibraries.Enums.Root;

namespace PrireZo
{
    /// <summary>
    /// Text装飾の設定のフォーム
    /// </summary>
    public class TextDecorationGenerator : System.Windows.Forms.Form
    {
        #region メンバ変数宣言

        /// <summary> Textオブジェクトから指定された現在の値 </summary>
        public string rawText = "";

        /// <summary> システム </summary>
        TE3RootSettings root = null;

        /// <summary> カスタム色 </summary>
        private int[] customcolor = new int[] { };

        /// <summary> セットされた場合 True </summary>
        public bool saved = false;

        /// <summary>
        /// Matches one "(key:value)" entry at the very start of the string. Neither key nor value
        /// may contain ':', '(' or ')'. Because of the ^ anchor, parsing stops at the first text
        /// that is not such an entry.
        /// </summary>
        Regex sReg = new Regex(@"^\((?<mkey>[^:\(\)]+):(?<mval>[^:\(\)]+)\)", RegexOptions.Compiled);

        /// <summary>
        /// Takes the first run of digits only, so "24px" gives 24 and "12.5px" gives 12. The unit
        /// is discarded, and "2em" becomes 2 and is written back as "2px".
        /// </summary>
        Regex sNum = new Regex(@"(?<num>\d+)", RegexOptions.Compiled);

        #endregion

        /// <summary>
        /// Text装飾生成のコンストラクタ
        /// </summary>
        /// <param name="_root">TE3RootSettings</param>
        /// <param name="_rawText">初期値</param>
        public TextDecorationGenerator(TE3RootSettings _root, string _rawText)
        {
            // Creates the controls; every later line in the constructor uses them.
            this.InitializeComponent();

            // The settings root is kept for the colour palette, which is read just below and
            // written back by ColorPickerOpen after each confirmed pick.
            this.root = _root;
            // The parse loop below consumes this field in place, cutting one entry off the front
            // on each pass.
            this.rawText = _rawText;

            // カスタムのカラーを取得してセット
            System.Console.WriteLine(rawText);
            // Custom colours are stored as a comma-separated list of integers in the shape
            // ColorDialog.CustomColors uses.
            string scc = root.Settings.GetSettings(Strings.ColorPalette);
            // An absent or empty palette setting leaves customcolor as the empty array it was
            // initialised with.
            if (!string.IsNullOrEmpty(scc))
            {
                try
                {
                    // If any item fails to parse, the whole list is discarded and the picker
                    // starts with no custom colours.
                    this.customcolor = scc.Split(',').Select(x => int.Parse(x)).ToArray();
                }
                catch (System.Exception ex)
                {
                    // The error does not stop construction; only its message is written to the
                    // console.
                    System.Console.WriteLine(ex.Message);
                }
            }

            // 書記モード
            this.ComboBoxWritingMode.Items.Add(L13n.Tp("Text Decorator Writing Mode", "Default"));
            // Indexes 1 to 3 correspond to horizontal-tb, vertical-rl and vertical-lr, in that
            // order, both in the parse switch and in the save switch. Only the index is used
            // elsewhere, so the displayed text does not affect the stored value.
            this.ComboBoxWritingMode.Items.Add(L13n.Tp("Text Decorator Writing Mode", "Horizontal"));
            this.ComboBoxWritingMode.Items.Add(L13n.Tp("Text Decorator Writing Mode", "Vertical: Right to Left"));
            this.ComboBoxWritingMode.Items.Add(L13n.Tp("Text Decorator Writing Mode", "Vertical: Left to Right"));
            // Item order must match the index switches in the constructor and in
            // ButtonTextDecorationSetAndClose_Click. Index 0 ("Default") writes no writingMode
            // entry.
            this.ComboBoxWritingMode.SelectedIndex = 0;

            // テキストの揃え方
            this.ComboBoxTextAlign.Items.Add(L13n.Tp("Text Decorator Text Align", "Default"));
            // Indexes 1 to 6 correspond in order to start, end, left, right, center and justify,
            // both when parsing and when saving.
            this.ComboBoxTextAlign.Items.Add(L13n.Tp("Text Decorator Text Align", "Start"));
            this.ComboBoxTextAlign.Items.Add(L13n.Tp("Text Decorator Text Align", "End"));
            this.ComboBoxTextAlign.Items.Add(L13n.Tp("Text Decorator Text Align", "Left"));
            this.ComboBoxTextAlign.Items.Add(L13n.Tp("Text Decorator Text Align", "Right"));
            this.ComboBoxTextAlign.Items.Add(L13n.Tp("Text Decorator Text Align", "Center"));
            this.ComboBoxTextAlign.Items.Add(L13n.Tp("Text Decorator Text Align", "Justify"));
            // Item order must match the textAlign index switches. Index 0 writes no textAlign
            // entry.
            this.ComboBoxTextAlign.SelectedIndex = 0;

            // The designer's label texts are overwritten with the results of L13n.Tp for the same
            // English keys under the "Text Decorator" context.
            this.LabelColor.Text = L13n.Tp("Text Decorator", "Color");
            this.LabelFontColor.Text = L13n.Tp("Text Decorator", "Font");
            this.LabelBackgroundColor.Text = L13n.Tp("Text Decorator", "Background");

            // LabelFontDetail and LabelFontColor are both given the "Font" key.
            this.LabelFontDetail.Text = L13n.Tp("Text Decorator", "Font");
            this.LabelFontSize.Text = L13n.Tp("Text Decorator", "Size (px)");
            this.LabelFontFamily.Text = L13n.Tp("Text Decorator", "Typeface");

            this.CheckBoxBold.Text = L13n.Tp("Text Decorator", "Bold");
            this.CheckBoxItalic.Text = L13n.Tp("Text Decorator", "Italic");
            this.CheckBoxUnderline.Text = L13n.Tp("Text Decorator", "Underline");
            this.CheckBoxStrike.Text = L13n.Tp("Text Decorator", "Strike");


            this.LabelWritingMode.Text = L13n.Tp("Text Decorator", "Writing Mode");
            this.LabelTextAlign.Text = L13n.Tp("Text Decorator", "Text Align");
            this.CheckBoxForceDisableBreaking.Text = L13n.Tp("Text Decorator", "Force disable line-breaking");

            this.LabelOtherSettings.Text = L13n.Tp("Text Decorator", "Other settings");
            // The designer text of the button is replaced in the same way.
            this.ButtonTextDecorationSetAndClose.Text = L13n.Tp("Text Decorator", "Set and Close");

            // sb collects the entries that were read but not mapped to a control, in their
            // original order and rebuilt in "(key:value)" form.
            StringBuilder sb = new StringBuilder();
            // One entry is read per pass until the front of rawText is not a complete entry. For
            // example, "(color:red)(x:1) tail" sets the font colour, moves "(x:1)" into sb and
            // leaves " tail" in rawText. A space between entries also stops parsing, so
            // "(color:red) (fontWeight:bold)" leaves the bold entry as other text.
            while (true)
            {
                try
                {
                    // Because rawText shrinks after each match, the ^ anchor always refers to the
                    // next unread character.
                    Match match = sReg.Match(rawText);
                    if (match.Success)
                    {
                        // Consumes the matched entry from the front. Each match is at least five
                        // characters ("(a:b)"), so every pass shortens rawText and the loop always
                        // ends.
                        rawText = rawText.Substring(match.Length);

                        string mkey = match.Groups["mkey"].Value;
                        string mval = match.Groups["mval"].Value;

                        // Keys are compared case-sensitively, so "Color" or "font-size" fall to
                        // default and are kept in Other settings. When a key repeats, the later
                        // entry wins for text boxes: "(color:red)(color:blue)" leaves blue.
                        switch (mkey)
                        {
                            // The colour value goes into the text box unchecked and is written
                            // back as typed on save.
                            case "color":
                                this.TextBoxFontColor.Text = mval;
                                break;

                            case "backgroundColor":
                                this.TextBoxBackgroundColor.Text = mval;
                                break;

                            case "fontSize":
                                {
                                    // numstr starts as the whole value, so that when sNum finds no
                                    // digits, TryParse is tried on the value itself.
                                    string numstr = mval;
                                    var m = this.sNum.Match(mval);
                                    if (m.Success)
                                    {
                                        numstr = m.Groups["num"].Value;
                                    }
                                    // A digit run too long for a decimal also fails here and gets
                                    // the default of 20.
                                    if (decimal.TryParse(numstr, out decimal decnum))
                                    {
                                        // NumericUpDownFontSize.Maximum is 1000, and assigning a
                                        // Value above Maximum throws, so larger sizes are clamped
                                        // first. Only digits are kept, so the value is never
                                        // negative.
                                        if (decnum > 1000)
                                        {
                                            decnum = 1000;
                                        }
                                        // A value of 0, as from "(fontSize:0px)", is accepted
                                        // here, but the save handler writes no fontSize entry for
                                        // 0.
                                        this.NumericUpDownFontSize.Value = decnum;
                                    }
                                    else
                                    {
                                        // A size with no digits, such as "large", falls back to
                                        // the designer default of 20.
                                        this.NumericUpDownFontSize.Value = 20;
                                    }
                                }
                                break;

                            // The family name is taken as written; it is not checked against
                            // installed fonts at this point.
                            case "fontFamily":
                                this.TextBoxFontFamily.Text = mval;
                                break;

                            case "fontWeight":
                                {
                                    // The comparison ignores case. Only "bold" maps to the
                                    // checkbox; numeric weights such as 700 are kept as other
                                    // settings.
                                    if (mval.ToLower() == "bold")
                                    {
                                        // Nothing in the loop clears a checkbox once set, so
                                        // "(fontWeight:bold)(fontWeight:normal)" leaves Bold
                                        // checked and also keeps "(fontWeight:normal)" in Other
                                        // settings.
                                        this.CheckBoxBold.Checked = true;
                                    }
                                    else
                                    {
                                        // Values that no control can show are kept in their
                                        // original form so they come back out through "Other
                                        // settings".
                                        sb.Append('(').Append(mkey).Append(':').Append(mval).Append(')');
                                    }
                                }
                                break;

                            case "fontStyle":
                                {
                                    // Only the exact word "italic", in any case, checks the box;
                                    // "oblique" is kept as other text.
                                    if (mval.ToLower() == "italic")
                                    {
                                        this.CheckBoxItalic.Checked = true;
                                    }
                                    else
                                    {
                                        sb.Append('(').Append(mkey).Append(':').Append(mval).Append(')');
                                    }
                                }
                                break;

                            case "textDecorationLine":
                                {
                                    // isset records whether either recognised word was found, so
                                    // that only a value containing neither is kept as other text.
                                    bool isset = false;
                                    // Matching is by substring and ignores case, so "underline
                                    // line-through" (the form written on save) checks both boxes.
                                    if (mval.ToLower().Contains("underline"))
                                    {
                                        this.CheckBoxUnderline.Checked = true;
                                        isset = true;
                                    }
                                    if (mval.ToLower().Contains("line-through"))
                                    {
                                        this.CheckBoxStrike.Checked = true;
                                        isset = true;
                                    }
                                    if (!isset)
                                    {
                                        sb.Append('(').Append(mkey).Append(':').Append(mval).Append(')');
                                    }
                                }
                                break;

                            case "writingMode":
                                {
                                    // The comparisons use the lower-cased value, so "Vertical-RL"
                                    // selects index 2. Spaces are not trimmed, so "(writingMode:
                                    // vertical-rl)" gives " vertical-rl" and is kept in Other
                                    // settings instead.
                                    if (mval.ToLower() == "horizontal-tb")
                                    {
                                        this.ComboBoxWritingMode.SelectedIndex = 1;
                                    }
                                    else if (mval.ToLower() == "vertical-rl")
                                    {
                                        this.ComboBoxWritingMode.SelectedIndex = 2;
                                    }
                                    else if (mval.ToLower() == "vertical-lr")
                                    {
                                        this.ComboBoxWritingMode.SelectedIndex = 3;
                                    }
                                    else
                                    {
                                        sb.Append('(').Append(mkey).Append(':').Append(mval).Append(')');
                                    }
                                }
                                break;

                            case "textAlign":
                                {
                                    // As for writingMode, matching ignores case but not spaces;
                                    // "Center" selects index 5.
                                    if (mval.ToLower() == "start")
                                    {
                                        this.ComboBoxTextAlign.SelectedIndex = 1;
                                    }
                                    else if (mval.ToLower() == "end")
                                    {
                                        this.ComboBoxTextAlign.SelectedIndex = 2;
                                    }
                                    else if (mval.ToLower() == "left")
                                    {
                                        this.ComboBoxTextAlign.SelectedIndex = 3;
                                    }
                                    else if (mval.ToLower() == "right")
                                    {
                                        this.ComboBoxTextAlign.SelectedIndex = 4;
                                    }
                                    else if (mval.ToLower() == "center")
                                    {
                                        this.ComboBoxTextAlign.SelectedIndex = 5;
                                    }
                                    else if (mval.ToLower() == "justify")
                                    {
                                        this.ComboBoxTextAlign.SelectedIndex = 6;
                                    }
                                    else
                                    {
                                        sb.Append('(').Append(mkey).Append(':').Append(mval).Append(')');
                                    }
                                }
                                break;

                            case "whiteSpace":
                                {
                                    // Matching is by substring and ignores case, so "NOWRAP" also
                                    // checks the box; on save it is written as
                                    // "(whiteSpace:nowrap)".
                                    if (mval.ToLower().Contains("nowrap"))
                                    {
                                        this.CheckBoxForceDisableBreaking.Checked = true;
                                    }
                                    else
                                    {
                                        sb.Append('(').Append(mkey).Append(':').Append(mval).Append(')');
                                    }
                                }
                                break;

                            default:
                                // Unknown keys are rebuilt from mkey and mval exactly, so their
                                // text is carried through unchanged.
                                sb.Append('(').Append(mkey).Append(':').Append(mval).Append(')');
                                break;
                        }
                    }
                    else
                    {
                        // No entry at the front of rawText ends parsing; an empty rawText ends
                        // here on the first pass.
                        break;
                    }
                }
                catch
                {
                    // Any exception ends the loop like a failed match. Regex.Match throws on a
                    // null string, so a null input ends here and then concatenates below as an
                    // empty string.
                    break;
                }
            }
            // Entries that were parsed but not mapped come first, followed by any trailing text
            // the pattern could not read. On save this block follows the generated entries, so
            // unmapped entries move to the end.
            this.TextBoxOtherSettings.Text = sb.ToString() + rawText;
        }

        /// <summary>
        /// フォントの文字色選択ダイアログ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonFontColor_Click(object sender, System.EventArgs e)
        {
            // The target text box is both the input that seeds the dialog and the output that
            // receives the picked colour.
            ColorPickerOpen(this.TextBoxFontColor);
        }

        /// <summary>
        /// 背景色選択ダイアログ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonBackgroundColor_Click(object sender, System.EventArgs e)
        {
            // Shares ColorPickerOpen with the font-colour button, so both pickers use the same
            // custom palette.
            ColorPickerOpen(this.TextBoxBackgroundColor);
        }

        /// <summary>
        /// カラー選択ダイアログ表示
        /// </summary>
        /// <param name="target">色コードを入出力するテキストボックス</param>
        void ColorPickerOpen(TextBox target)
        {
            // c and isok carry the parsed colour out of the if, so the dialog is seeded only when
            // the text could be read.
            Color c = new Color();
            string txt = target.Text;
            bool isok = false;
            // If the current text cannot be read as a colour, the dialog opens on its own default
            // colour.
            if (FromHTMLFormat(txt, out Color color))
            {
                c = color;
                isok = true;
            }
            // CustomColors is given the palette loaded in the constructor, or the one saved by an
            // earlier pick in this form.
            using (ColorDialog cd = new ColorDialog()
            {
                AllowFullOpen = true,
                AnyColor = true,
                FullOpen = true,
                CustomColors = customcolor
            })
            {
                if (isok)
                {
                    cd.Color = c;
                }
                // Cancel leaves both the text box and the stored palette as they were.
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    // Always writes "#RRGGBB" and drops alpha. For example R=255, G=10, B=200
                    // gives "#FF0AC8".
                    target.Text = HTMLFormat(cd.Color);

                    // Custom colours are saved only when the dialog is confirmed with OK. They are
                    // written to the main settings at once, independently of whether this form is
                    // later saved.
                    this.customcolor = cd.CustomColors;
                    // The palette is joined with commas, the same format the constructor splits
                    // and parses.
                    this.root.Settings.SetSettings(
                        Strings.ColorPalette,
                        string.Join(",", this.customcolor)
                    );
                    this.root.SaveMainSettings();
                }
            }
        }

        /// <summary>
        /// HTML形式に変換する
        /// </summary>
        /// <param name="color">色</param>
        /// <returns>HTML色コード</returns>
        private string HTMLFormat(Color color)
        {
            // X2 pads each channel to two uppercase hex digits, so a channel of 10 becomes "0A"
            // and 0 becomes "00".
            return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }

        /// <summary>
        /// HTML形式からColorに変換する
        /// </summary>
        /// <param name="colorCode">HTML形式色コード</param>
        /// <param name="color">変換したモノのout</param>
        /// <returns>成功？</returns>
        private bool FromHTMLFormat(string colorCode, out Color color)
        {
            try
            {
                // FromHtml throws on text it cannot read; that is turned into false here. It also
                // accepts known colour names besides hex codes.
                color = System.Drawing.ColorTranslator.FromHtml(colorCode);
            }
            catch
            {
                // On failure the out value is the default Color, and each caller checks the return
                // value before using it.
                color = new Color();
                return false;
            }

            return true;
        }

        /// <summary>
        /// フォント選択ダイアログ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonFontFamily_Click(object sender, EventArgs e)
        {
            // ダイアログを表示する
            string fontname = this.TextBoxFontFamily.Text;
            // The decimal size is truncated to an int for the Font.
            int fontsize = (int)this.NumericUpDownFontSize.Value;
            // MinSize 1 and MaxSize 1000 match the size range the form accepts; the NumericUpDown
            // tops out at 1000.
            using (FontDialog fd = new FontDialog()
            {
                MaxSize = 1000,
                MinSize = 1,
                FontMustExist = true,
                AllowVerticalFonts = false,
                ShowColor = false,
                ShowEffects = true
            })
            {
                // If the current values cannot form a Font, for example size 0, which the Font
                // constructor rejects, the dialog opens without a preset font.
                try
                {
                    // The four checkboxes are combined as flags; for example, Bold and Strike
                    // checked gives Bold | Strikeout.
                    FontStyle style = FontStyle.Regular;
                    if (this.CheckBoxBold.Checked)
                    {
                        style |= FontStyle.Bold;
                    }
                    if (this.CheckBoxItalic.Checked)
                    {
                        style |= FontStyle.Italic;
                    }
                    if (this.CheckBoxUnderline.Checked)
                    {
                        style |= FontStyle.Underline;
                    }
                    if (this.CheckBoxStrike.Checked)
                    {
                        style |= FontStyle.Strikeout;
                    }

                    Font font = new Font(fontname, fontsize, style);
                    // The font colour only seeds the dialog; after OK the dialog's colour is not
                    // read back.
                    if (FromHTMLFormat(this.TextBoxFontColor.Text, out Color tc))
                    {
                        fd.Color = tc;
                    }
                    fd.Font = font;
                }
                catch { }

                // Cancel changes nothing. On OK the family, size and all four style checkboxes are
                // replaced from the chosen font, while the colour text boxes are left alone.
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    this.TextBoxFontFamily.Text = fd.Font.Name;
                    // The size is truncated, not rounded, so 10.5 becomes 10. FontDialog.MaxSize
                    // is 1000, which keeps the result within the NumericUpDown range.
                    this.NumericUpDownFontSize.Value = (decimal)(int)fd.Font.Size;

                    // ShowEffects is true, so underline and strikeout come from the dialog too,
                    // and boxes that were checked are cleared when the chosen font lacks that
                    // style.
                    this.CheckBoxBold.Checked = fd.Font.Bold;
                    this.CheckBoxItalic.Checked = fd.Font.Italic;
                    this.CheckBoxUnderline.Checked = fd.Font.Underline;
                    this.CheckBoxStrike.Checked = fd.Font.Strikeout;
                }
            }
        }


        /// <summary>
        /// 完了ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonTextDecorationSetAndClose_Click(object sender, EventArgs e)
        {
            // Callers read saved and rawText after the form closes.
            this.saved = true;

            // Entries are written in a fixed order: color, backgroundColor, fontSize, fontFamily,
            // fontWeight, fontStyle, textDecorationLine, writingMode, textAlign, whiteSpace, then
            // the Other settings text. For example, with only Bold checked and the size left at
            // 20, the result is "(fontSize:20px)(fontWeight:bold)".
            StringBuilder sb = new StringBuilder();
            string color = this.TextBoxFontColor.Text;
            // For the value to load back into this box next time, it must not contain ':', '(' or
            // ')'; "(color:rgb(1,2,3))" stops parsing on reopen, and the whole string lands in
            // Other settings.
            if (!string.IsNullOrEmpty(color))
            {
                sb.Append("(color:").Append(color).Append(")");
            }
            string backgroundColor = this.TextBoxBackgroundColor.Text;
            if (!string.IsNullOrEmpty(backgroundColor))
            {
                sb.Append("(backgroundColor:").Append(backgroundColor).Append(")");
            }
            // The size control starts at 20 when the input had no fontSize entry, so saving then
            // adds "(fontSize:20px)".
            decimal fontSize = this.NumericUpDownFontSize.Value;
            // A size of 0 writes no fontSize entry. Any other size is written as whole pixels.
            if (fontSize > 0)
            {
                sb.Append("(fontSize:").Append((int)fontSize).Append("px)");
            }
            string fontFamily = this.TextBoxFontFamily.Text;
            if (!string.IsNullOrEmpty(fontFamily))
            {
                sb.Append("(fontFamily:").Append(fontFamily).Append(")");
            }
            if (this.CheckBoxBold.Checked)
            {
                sb.Append("(fontWeight:bold)");
            }
            if (this.CheckBoxItalic.Checked)
            {
                sb.Append("(fontStyle:italic)");
            }
            if (this.CheckBoxUnderline.Checked || this.CheckBoxStrike.Checked)
            {
                // With both boxes checked this yields "(textDecorationLine:underline
                // line-through)", which the constructor reads back into both boxes.
                sb.Append("(textDecorationLine:");
                // line holds the words separately so a single space can be placed between them.
                StringBuilder line = new StringBuilder();
                // use marks that "underline" was already added, so the space is written only when
                // both words are present.
                bool use = false;
                if (this.CheckBoxUnderline.Checked)
                {
                    line.Append("underline");
                    use = true;
                }
                if (this.CheckBoxStrike.Checked)
                {
                    if (use)
                    {
                        line.Append(' ');
                    }
                    line.Append("line-through");
                }
                sb.Append(line).Append(")");
            }
            // SelectedIndex is -1 when nothing is selected, and that also writes nothing because
            // of the > 0 test.
            int writingmode = this.ComboBoxWritingMode.SelectedIndex;
            // Index 0 means no writingMode entry, so a previously unmapped writingMode survives
            // only through "Other settings".
            if (writingmode > 0)
            {
                sb.Append("(writingMode:");
                switch (writingmode)
                {
                    case 1:
                        sb.Append("horizontal-tb");
                        break;
                    case 2:
                        sb.Append("vertical-rl");
                        break;
                    case 3:
                        sb.Append("vertical-lr");
                        break;
                }
                sb.Append(")");
            }
            int textalign = this.ComboBoxTextAlign.SelectedIndex;
            // As with writing mode, index 0 or -1 writes no textAlign entry.
            if (textalign > 0)
            {
                sb.Append("(textAlign:");
                switch (textalign)
                {
                    case 1:
                        sb.Append("start");
                        break;
                    case 2:
                        sb.Append("end");
                        break;
                    case 3:
                        sb.Append("left");
                        break;
                    case 4:
                        sb.Append("right");
                        break;
                    case 5:
                        sb.Append("center");
                        break;
                    case 6:
                        sb.Append("justify");
                        break;

                }
                sb.Append(")");
            }
            // Only "nowrap" is ever written for this checkbox; other whiteSpace values come back
            // only through Other settings.
            if (this.CheckBoxForceDisableBreaking.Checked)
            {
                sb.Append("(whiteSpace:nowrap)");
            }
            // The free text is appended unchecked and last. A key that also has a generated entry
            // appears twice, in this order.
            string others = this.TextBoxOtherSettings.Text;
            // The text is appended as it is, with no check that it forms valid entries.
            if (!string.IsNullOrEmpty(others))
            {
                sb.Append(others);
            }

            // rawText is replaced only here. If the form is closed any other way, rawText holds
            // the unparsed remainder left by the constructor, not the original input, and saved
            // stays false, so callers must check saved before using it.
            rawText = sb.ToString();
            // saved is already true at this point, which lets callers tell this path from closing
            // the window in any other way.
            this.Close();
        }

        #region フォーム内のアレ
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only created by designer code; this form's designer code does not
            // create it, so it stays null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposal releases the window and the controls added to it.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// tableLayoutPanel1 splits the form into the settings grid on top and a fixed 35-pixel
        /// bottom row that holds the Set and Close button.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// TableLayoutPanelMain has seven equal rows of a label column and a control column:
        /// colours, font, styles, writing mode, alignment, no-wrap and other settings.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelMain;
        private System.Windows.Forms.Button ButtonTextDecorationSetAndClose;
        private System.Windows.Forms.Label LabelColor;
        /// <summary>
        /// tableLayoutPanel2 lays out a label, text box and palette button for the font colour,
        /// then the same three for the background.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label LabelFontColor;
        private System.Windows.Forms.Label LabelBackgroundColor;
        private System.Windows.Forms.TextBox TextBoxBackgroundColor;
        private System.Windows.Forms.TextBox TextBoxFontColor;
        private System.Windows.Forms.Button ButtonFontColor;
        private System.Windows.Forms.Button ButtonBackgroundColor;
        private System.Windows.Forms.Label LabelFontDetail;
        /// <summary>
        /// tableLayoutPanel3 holds the size control, the family text box and the button that opens
        /// the font dialog.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label LabelFontSize;
        /// <summary>
        /// The designer sets Maximum 1000 and Value 20 and leaves the control's default Minimum of
        /// 0; the clamp in the constructor and the font dialog limits depend on these bounds.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NumericUpDownFontSize;
        private System.Windows.Forms.TextBox TextBoxFontFamily;
        private System.Windows.Forms.Label LabelFontFamily;
        private System.Windows.Forms.Button ButtonFontFamily;
        /// <summary>
        /// tableLayoutPanel4 holds the four style checkboxes, each drawn in the style it stands
        /// for.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.CheckBox CheckBoxStrike;
        private System.Windows.Forms.CheckBox CheckBoxUnderline;
        private System.Windows.Forms.CheckBox CheckBoxItalic;
        private System.Windows.Forms.CheckBox CheckBoxBold;
        private System.Windows.Forms.Label LabelWritingMode;
        /// <summary>
        /// Both combo boxes are DropDownList, so only the items added in the constructor can be
        /// chosen and the index fully describes the choice.
        /// </summary>
        private System.Windows.Forms.ComboBox ComboBoxWritingMode;
        private System.Windows.Forms.Label LabelTextAlign;
        private System.Windows.Forms.ComboBox ComboBoxTextAlign;
        private System.Windows.Forms.CheckBox CheckBoxForceDisableBreaking;
        /// <summary>
        /// TextBoxOtherSettings is a single-line box holding the unmapped entries and unreadable
        /// tail, and it is appended last on save.
        /// </summary>
        private System.Windows.Forms.TextBox TextBoxOtherSettings;
        private System.Windows.Forms.Label LabelOtherSettings;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextDecorationGenerator));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonTextDecorationSetAndClose = new System.Windows.Forms.Button();
            this.TableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.LabelFontDetail = new System.Windows.Forms.Label();
            this.LabelColor = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonFontColor = new System.Windows.Forms.Button();
            this.ButtonBackgroundColor = new System.Windows.Forms.Button();
            this.TextBoxBackgroundColor = new System.Windows.Forms.TextBox();
            this.LabelFontColor = new System.Windows.Forms.Label();
            this.LabelBackgroundColor = new System.Windows.Forms.Label();
            this.TextBoxFontColor = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonFontFamily = new System.Windows.Forms.Button();
            this.TextBoxFontFamily = new System.Windows.Forms.TextBox();
            this.LabelFontFamily = new System.Windows.Forms.Label();
            this.LabelFontSize = new System.Windows.Forms.Label();
            this.NumericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxStrike = new System.Windows.Forms.CheckBox();
            this.CheckBoxUnderline = new System.Windows.Forms.CheckBox();
            this.CheckBoxItalic = new System.Windows.Forms.CheckBox();
            this.CheckBoxBold = new System.Windows.Forms.CheckBox();
            this.TextBoxOtherSettings = new System.Windows.Forms.TextBox();
            this.LabelWritingMode = new System.Windows.Forms.Label();
            this.ComboBoxWritingMode = new System.Windows.Forms.ComboBox();
            this.LabelTextAlign = new System.Windows.Forms.Label();
            this.ComboBoxTextAlign = new System.Windows.Forms.ComboBox();
            this.CheckBoxForceDisableBreaking = new System.Windows.Forms.CheckBox();
            this.LabelOtherSettings = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.TableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownFontSize)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ButtonTextDecorationSetAndClose, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.TableLayoutPanelMain, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(652, 472);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ButtonTextDecorationSetAndClose
            // 
            this.ButtonTextDecorationSetAndClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ButtonTextDecorationSetAndClose.Location = new System.Drawing.Point(271, 443);
            this.ButtonTextDecorationSetAndClose.Name = "ButtonTextDecorationSetAndClose";
            this.ButtonTextDecorationSetAndClose.Size = new System.Drawing.Size(109, 23);
            this.ButtonTextDecorationSetAndClose.TabIndex = 1;
            this.ButtonTextDecorationSetAndClose.Text = "Set And Close";
            this.ButtonTextDecorationSetAndClose.UseVisualStyleBackColor = true;
            this.ButtonTextDecorationSetAndClose.Click += new System.EventHandler(this.ButtonTextDecorationSetAndClose_Click);
            // 
            // TableLayoutPanelMain
            // 
            this.TableLayoutPanelMain.AutoScroll = true;
            this.TableLayoutPanelMain.ColumnCount = 2;
            this.TableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.95666F));
            this.TableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82.04334F));
            this.TableLayoutPanelMain.Controls.Add(this.LabelFontDetail, 0, 1);
            this.TableLayoutPanelMain.Controls.Add(this.LabelColor, 0, 0);
            this.TableLayoutPanelMain.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.TableLayoutPanelMain.Controls.Add(this.tableLayoutPanel3, 1, 1);
            this.TableLayoutPanelMain.Controls.Add(this.tableLayoutPanel4, 1, 2);
            this.TableLayoutPanelMain.Controls.Add(this.TextBoxOtherSettings, 1, 6);
            this.TableLayoutPanelMain.Controls.Add(this.LabelWritingMode, 0, 3);
            this.TableLayoutPanelMain.Controls.Add(this.ComboBoxWritingMode, 1, 3);
            this.TableLayoutPanelMain.Controls.Add(this.LabelTextAlign, 0, 4);
            this.TableLayoutPanelMain.Controls.Add(this.ComboBoxTextAlign, 1, 4);
            this.TableLayoutPanelMain.Controls.Add(this.CheckBoxForceDisableBreaking, 1, 5);
            this.TableLayoutPanelMain.Controls.Add(this.LabelOtherSettings, 0, 6);
            this.TableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableLayoutPanelMain.Location = new System.Drawing.Point(3, 3);
            this.TableLayoutPanelMain.Name = "TableLayoutPanelMain";
            this.TableLayoutPanelMain.RowCount = 7;
            this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.TableLayoutPanelMain.Size = new System.Drawing.Size(646, 376);
            this.TableLayoutPanelMain.TabIndex = 0;
            // 
            // LabelFontDetail
            // 
            this.LabelFontDetail.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelFontDetail.AutoSize = true;
            this.LabelFontDetail.Location = new System.Drawing.Point(85, 73);
            this.LabelFontDetail.Name = "LabelFontDetail";
            this.LabelFontDetail.Size = new System.Drawing.Size(28, 12);
            this.LabelFontDetail.TabIndex = 2;
            this.LabelFontDetail.Text = "Font";
            // 
            // LabelColor
            // 
            this.LabelColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelColor.AutoSize = true;
            this.LabelColor.Location = new System.Drawing.Point(81, 20);
            this.LabelColor.Name = "LabelColor";
            this.LabelColor.Size = new System.Drawing.Size(32, 12);
            this.LabelColor.TabIndex = 0;
            this.LabelColor.Text = "Color";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel2.Controls.Add(this.ButtonFontColor, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.ButtonBackgroundColor, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.TextBoxBackgroundColor, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.LabelFontColor, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.LabelBackgroundColor, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.TextBoxFontColor, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(119, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(524, 47);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // ButtonFontColor
            // 
            this.ButtonFontColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonFontColor.Image = global::PrireZo.Properties.Resources.palette32px;
            this.ButtonFontColor.Location = new System.Drawing.Point(219, 3);
            this.ButtonFontColor.Name = "ButtonFontColor";
            this.ButtonFontColor.Size = new System.Drawing.Size(36, 41);
            this.ButtonFontColor.TabIndex = 5;
            this.ButtonFontColor.UseVisualStyleBackColor = true;
            this.ButtonFontColor.Click += new System.EventHandler(this.ButtonFontColor_Click);
            // 
            // ButtonBackgroundColor
            // 
            this.ButtonBackgroundColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonBackgroundColor.Image = global::PrireZo.Properties.Resources.palette32px;
            this.ButtonBackgroundColor.Location = new System.Drawing.Point(477, 3);
            this.ButtonBackgroundColor.Name = "ButtonBackgroundColor";
            this.ButtonBackgroundColor.Size = new System.Drawing.Size(44, 41);
            this.ButtonBackgroundColor.TabIndex = 4;
            this.ButtonBackgroundColor.UseVisualStyleBackColor = true;
            this.ButtonBackgroundColor.Click += new System.EventHandler(this.ButtonBackgroundColor_Click);
            // 
            // TextBoxBackgroundColor
            // 
            this.TextBoxBackgroundColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxBackgroundColor.Location = new System.Drawing.Point(347, 14);
            this.TextBoxBackgroundColor.Name = "TextBoxBackgroundColor";
            this.TextBoxBackgroundColor.Size = new System.Drawing.Size(124, 19);
            this.TextBoxBackgroundColor.TabIndex = 2;
            // 
            // LabelFontColor
            // 
            this.LabelFontColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelFontColor.AutoSize = true;
            this.LabelFontColor.Location = new System.Drawing.Point(55, 17);
            this.LabelFontColor.Name = "LabelFontColor";
            this.LabelFontColor.Size = new System.Drawing.Size(28, 12);
            this.LabelFontColor.TabIndex = 0;
            this.LabelFontColor.Text = "Font";
            // 
            // LabelBackgroundColor
            // 
            this.LabelBackgroundColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelBackgroundColor.AutoSize = true;
            this.LabelBackgroundColor.Location = new System.Drawing.Point(276, 17);
            this.LabelBackgroundColor.Name = "LabelBackgroundColor";
            this.LabelBackgroundColor.Size = new System.Drawing.Size(65, 12);
            this.LabelBackgroundColor.TabIndex = 0;
            this.LabelBackgroundColor.Text = "Background";
            // 
            // TextBoxFontColor
            // 
            this.TextBoxFontColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxFontColor.Location = new System.Drawing.Point(89, 14);
            this.TextBoxFontColor.Name = "TextBoxFontColor";
            this.TextBoxFontColor.Size = new System.Drawing.Size(124, 19);
            this.TextBoxFontColor.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.Controls.Add(this.ButtonFontFamily, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.TextBoxFontFamily, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.LabelFontFamily, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.LabelFontSize, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.NumericUpDownFontSize, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(119, 56);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(524, 47);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // ButtonFontFamily
            // 
            this.ButtonFontFamily.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonFontFamily.Image = global::PrireZo.Properties.Resources.fude32px;
            this.ButtonFontFamily.Location = new System.Drawing.Point(475, 3);
            this.ButtonFontFamily.Name = "ButtonFontFamily";
            this.ButtonFontFamily.Size = new System.Drawing.Size(46, 41);
            this.ButtonFontFamily.TabIndex = 6;
            this.ButtonFontFamily.UseVisualStyleBackColor = true;
            this.ButtonFontFamily.Click += new System.EventHandler(this.ButtonFontFamily_Click);
            // 
            // TextBoxFontFamily
            // 
            this.TextBoxFontFamily.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxFontFamily.Location = new System.Drawing.Point(333, 14);
            this.TextBoxFontFamily.Name = "TextBoxFontFamily";
            this.TextBoxFontFamily.Size = new System.Drawing.Size(136, 19);
            this.TextBoxFontFamily.TabIndex = 4;
            // 
            // LabelFontFamily
            // 
            this.LabelFontFamily.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelFontFamily.AutoSize = true;
            this.LabelFontFamily.Location = new System.Drawing.Point(275, 17);
            this.LabelFontFamily.Name = "LabelFontFamily";
            this.LabelFontFamily.Size = new System.Drawing.Size(52, 12);
            this.LabelFontFamily.TabIndex = 3;
            this.LabelFontFamily.Text = "Typeface";
            // 
            // LabelFontSize
            // 
            this.LabelFontSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelFontSize.AutoSize = true;
            this.LabelFontSize.Location = new System.Drawing.Point(41, 17);
            this.LabelFontSize.Name = "LabelFontSize";
            this.LabelFontSize.Size = new System.Drawing.Size(50, 12);
            this.LabelFontSize.TabIndex = 1;
            this.LabelFontSize.Text = "Size (px)";
            // 
            // NumericUpDownFontSize
            // 
            this.NumericUpDownFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NumericUpDownFontSize.Location = new System.Drawing.Point(97, 14);
            this.NumericUpDownFontSize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NumericUpDownFontSize.Name = "NumericUpDownFontSize";
            this.NumericUpDownFontSize.Size = new System.Drawing.Size(136, 19);
            this.NumericUpDownFontSize.TabIndex = 2;
            this.NumericUpDownFontSize.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.Controls.Add(this.CheckBoxStrike, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.CheckBoxUnderline, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.CheckBoxItalic, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.CheckBoxBold, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(119, 109);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(524, 47);
            this.tableLayoutPanel4.TabIndex = 4;
            // 
            // CheckBoxStrike
            // 
            this.CheckBoxStrike.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckBoxStrike.AutoSize = true;
            this.CheckBoxStrike.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CheckBoxStrike.Location = new System.Drawing.Point(396, 15);
            this.CheckBoxStrike.Name = "CheckBoxStrike";
            this.CheckBoxStrike.Size = new System.Drawing.Size(54, 16);
            this.CheckBoxStrike.TabIndex = 3;
            this.CheckBoxStrike.Text = "Strike";
            this.CheckBoxStrike.UseVisualStyleBackColor = true;
            // 
            // CheckBoxUnderline
            // 
            this.CheckBoxUnderline.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckBoxUnderline.AutoSize = true;
            this.CheckBoxUnderline.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CheckBoxUnderline.Location = new System.Drawing.Point(265, 15);
            this.CheckBoxUnderline.Name = "CheckBoxUnderline";
            this.CheckBoxUnderline.Size = new System.Drawing.Size(72, 16);
            this.CheckBoxUnderline.TabIndex = 2;
            this.CheckBoxUnderline.Text = "Underline";
            this.CheckBoxUnderline.UseVisualStyleBackColor = true;
            // 
            // CheckBoxItalic
            // 
            this.CheckBoxItalic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckBoxItalic.AutoSize = true;
            this.CheckBoxItalic.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CheckBoxItalic.Location = new System.Drawing.Point(134, 15);
            this.CheckBoxItalic.Name = "CheckBoxItalic";
            this.CheckBoxItalic.Size = new System.Drawing.Size(49, 16);
            this.CheckBoxItalic.TabIndex = 1;
            this.CheckBoxItalic.Text = "Italic";
            this.CheckBoxItalic.UseVisualStyleBackColor = true;
            // 
            // CheckBoxBold
            // 
            this.CheckBoxBold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckBoxBold.AutoSize = true;
            this.CheckBoxBold.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CheckBoxBold.Location = new System.Drawing.Point(3, 15);
            this.CheckBoxBold.Name = "CheckBoxBold";
            this.CheckBoxBold.Size = new System.Drawing.Size(51, 16);
            this.CheckBoxBold.TabIndex = 0;
            this.CheckBoxBold.Text = "Bold";
            this.CheckBoxBold.UseVisualStyleBackColor = true;
            // 
            // TextBoxOtherSettings
            // 
            this.TextBoxOtherSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxOtherSettings.Location = new System.Drawing.Point(119, 337);
            this.TextBoxOtherSettings.Name = "TextBoxOtherSettings";
            this.TextBoxOtherSettings.Size = new System.Drawing.Size(524, 19);
            this.TextBoxOtherSettings.TabIndex = 1;
            // 
            // LabelWritingMode
            // 
            this.LabelWritingMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelWritingMode.AutoSize = true;
            this.LabelWritingMode.Location = new System.Drawing.Point(42, 179);
            this.LabelWritingMode.Name = "LabelWritingMode";
            this.LabelWritingMode.Size = new System.Drawing.Size(71, 12);
            this.LabelWritingMode.TabIndex = 2;
            this.LabelWritingMode.Text = "Writing Mode";
            // 
            // ComboBoxWritingMode
            // 
            this.ComboBoxWritingMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboBoxWritingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxWritingMode.FormattingEnabled = true;
            this.ComboBoxWritingMode.Location = new System.Drawing.Point(119, 175);
            this.ComboBoxWritingMode.Name = "ComboBoxWritingMode";
            this.ComboBoxWritingMode.Size = new System.Drawing.Size(237, 20);
            this.ComboBoxWritingMode.TabIndex = 5;
            // 
            // LabelTextAlign
            // 
            this.LabelTextAlign.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelTextAlign.AutoSize = true;
            this.LabelTextAlign.Location = new System.Drawing.Point(55, 232);
            this.LabelTextAlign.Name = "LabelTextAlign";
            this.LabelTextAlign.Size = new System.Drawing.Size(58, 12);
            this.LabelTextAlign.TabIndex = 6;
            this.LabelTextAlign.Text = "Text Align";
            // 
            // ComboBoxTextAlign
            // 
            this.ComboBoxTextAlign.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ComboBoxTextAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxTextAlign.FormattingEnabled = true;
            this.ComboBoxTextAlign.Location = new System.Drawing.Point(119, 228);
            this.ComboBoxTextAlign.Name = "ComboBoxTextAlign";
            this.ComboBoxTextAlign.Size = new System.Drawing.Size(237, 20);
            this.ComboBoxTextAlign.TabIndex = 5;
            // 
            // CheckBoxForceDisableBreaking
            // 
            this.CheckBoxForceDisableBreaking.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CheckBoxForceDisableBreaking.AutoSize = true;
            this.CheckBoxForceDisableBreaking.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CheckBoxForceDisableBreaking.Location = new System.Drawing.Point(119, 283);
            this.CheckBoxForceDisableBreaking.Name = "CheckBoxForceDisableBreaking";
            this.CheckBoxForceDisableBreaking.Size = new System.Drawing.Size(161, 16);
            this.CheckBoxForceDisableBreaking.TabIndex = 7;
            this.CheckBoxForceDisableBreaking.Text = "force disable line-breaking";
            this.CheckBoxForceDisableBreaking.UseVisualStyleBackColor = true;
            // 
            // LabelOtherSettings
            // 
            this.LabelOtherSettings.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.LabelOtherSettings.AutoSize = true;
            this.LabelOtherSettings.Location = new System.Drawing.Point(34, 341);
            this.LabelOtherSettings.Name = "LabelOtherSettings";
            this.LabelOtherSettings.Size = new System.Drawing.Size(79, 12);
            this.LabelOtherSettings.TabIndex = 6;
            this.LabelOtherSettings.Text = "Other Settings";
            // 
            // TextDecorationGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 472);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(668, 511);
            this.Name = "TextDecorationGenerator";
            this.Text = "Text Decoration Generator";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.TableLayoutPanelMain.ResumeLayout(false);
            this.TableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownFontSize)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
