/*
 * Event handlers for a settings UserControl that mostly turn user choices into text in the
 * control's own text boxes. Combo box changes send a localized explanation to StatusBarUpdater,
 * and only the channel point operation box also changes another control's enabled state. Color and
 * font buttons open standard dialogs seeded from the current text and write the result back on OK.
 * The color picker shares the customcolor field with the saved ColorPalette setting, so custom
 * colors carry over between openings. Modal helper forms edit a text box's content, and the
 * content is replaced only when the form reports success.
 */
using ZennoFen.TwitchAPIs.ChannelPointRewards;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TE3BaseLibraries;
using TE3BaseLibraries.Enums.Root;


namespace PrireZo
{
    /// <summary>
    /// PrisaVo3Trigger設定用コントロール
    /// </summary>
    public partial class TE3OperationSettingsControl : UserControl
    {

        /// <summary>
        /// 紹介カードの視聴オプション変更時のイベント
        /// </summary>
        /// <param name="sender">イベントエンジン</param>
        /// <param name="e">送信イベント</param>
        private void ComboBoxReferralCardViewingOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast gives null when nothing is selected or the item is not a string, so no
            // case matches and the status bar is left as it was; the ?. call also does nothing
            // when no handler is attached to StatusBarUpdater.
            switch (ComboBoxReferralCardViewingOption.SelectedItem as string)
            {
                case "Both":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Show a card on the browser source and send a message to twitch chat."));
                    break;
                case "CardOnly":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Just show a card on the browser source."));
                    break;
                case "ChatOnly":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Just send a message to twitch chat."));
                    break;
            }

        }

        /// <summary>
        /// カラーパレットを開く
        /// </summary>
        /// <param name="target">対象の色情報テキストボックス</param>
        private void ColorPickerOpen(TextBox target)
        {
            // The default Color is only a placeholder and is never shown, because the dialog
            // receives a color only when parsing succeeds.
            Color color = new Color();

            //読み込みを試行する
            string colorText = target.Text;
            bool success = false;
            // Any text that ColorTranslator.FromHtml accepts, such as "#FF8000" or a color name,
            // seeds the dialog; text it rejects leaves the dialog on its own default color.
            if (FromHTMLFormat(colorText, out Color preColor))
            {
                color = preColor;
                success = true;
            }

            // インスタンスを作る

            using var cd = new ColorDialog
            {
                // 色の詳細設定を行えるかどうかを設定する
                AllowFullOpen = true,
                // 幅広い色を選択できるように制限をかける
                AnyColor = true,
                // 色の詳細指定を初めから表示するどうかを設定する
                FullOpen = true,
                // 保存済みのカスタムカラーを利用する
                CustomColors = customcolor
            };
            // Seeding only on success keeps unparsable or empty text from pushing the placeholder
            // color into the dialog.
            if (success) cd.Color = color;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                // The result is always written as #RRGGBB, so a box holding a color name such as
                // "Red" reads "#FF0000" after OK, and any alpha is dropped.
                target.Text = HTMLFormat(cd.Color);
                // The palette is kept in the field and saved as comma-joined integers under
                // ColorPalette, so the next dialog starts with it through CustomColors; this save
                // runs on every OK, while Cancel leaves both the text and the palette untouched.
                customcolor = cd.CustomColors;
                root.Settings.SetSettings(Strings.ColorPalette, string.Join(",", customcolor));
                root.SaveMainSettings();
            }
        }
        /// <summary>
        /// HTMLカラーコードに変換する
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private string HTMLFormat(Color color)
        {
            // X2 gives two uppercase hex digits per channel, for example R=255, G=128, B=0 gives
            // "#FF8000"; the alpha channel is not written.
            return $"#{color.R:X2}{color.G:X2}{color.B:X2}";
        }
        /// <summary>
        /// HTMLカラーコードから変換する
        /// </summary>
        /// <param name="colorCode"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        private bool FromHTMLFormat(string colorCode, out Color color)
        {
            // Any exception from FromHtml becomes a false return with a default color, so callers
            // branch on the result and never see the exception.
            try
            {
                color = ColorTranslator.FromHtml(colorCode);
            }
            catch
            {
                color = new Color();
                return false;
            }
            return true;
        }


        /// <summary>
        /// カラーピッカーを展開する
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">送信時イベント引数</param>
        private void ButtonReferralFontColor_Click(object sender, EventArgs e)
        {
            // Both color buttons share ColorPickerOpen and differ only in the text box that is
            // read and written.
            ColorPickerOpen(TextBoxReferralTextColor);
        }

        /// <summary>
        /// カラーピッカーを展開する
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">送信時イベント引数</param>
        private void ButtonReferralBackgroundColor_Click(object sender, EventArgs e)
        {
            ColorPickerOpen(TextBoxReferralBackgroundColor);
        }

        /// <summary>
        /// フォントダイアログを展開する
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">送信時イベント引数</param>
        private void ButtonReferralFontFamily_Click(object sender, EventArgs e)
        {
            //自分の詳細設定を確保する
            var fontName = TextBoxReferralFontFamily.Text;
            // The cast drops the fractional part, so a value of 12.5 seeds the dialog with size
            // 12.
            int fontSize = (int)NumericUpDownReferralFontSize.Value;

            // The dialog allows sizes from 1 to 1000, requires an installed font and hides the
            // color and effects options, so only the name and size are read back.
            using var fontDialog = new FontDialog()
            {
                MaxSize = 1000,
                MinSize = 1,
                FontMustExist = true,
                AllowVerticalFonts = false,
                ShowColor = false,
                ShowEffects = false,
            };


            // If building the seed font fails, for example because the stored values are rejected
            // by the Font constructor, the empty catch lets the dialog open with its own defaults.
            try
            {
                const FontStyle defaultStyle = FontStyle.Regular;
                var font = new Font(fontName, (float)fontSize, defaultStyle);
                if (FromHTMLFormat(TextBoxReferralTextColor.Text, out Color preColor))
                {
                    fontDialog.Color = preColor;
                }
                fontDialog.Font = font;
            }
            catch
            {

            }

            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                TextBoxReferralFontFamily.Text = fontDialog.Font.Name;
                // Font.Size is a float in points and the cast truncates it, so a chosen 10.5 is
                // stored as 10.
                NumericUpDownReferralFontSize.Value = (int)fontDialog.Font.Size;
            }


        }

        /// <summary>
        /// 紹介カードの装飾ボタンの設定
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void ButtonReferralCardDecorationMagic_Click(object sender, EventArgs e)
        {

            // The generator receives root and the current raw text, and the using declaration
            // disposes it when the method returns.
            using var dlg = new TextDecorationGenerator(root, TextBoxReferralCardDecorationMagic.Text);
            dlg.ShowDialog();

            // The box is overwritten only when the generator reports saved; SaveButton2Red is then
            // called directly with null sender and arguments, while a cancelled dialog changes
            // nothing.
            if (dlg.saved)
            {
                TextBoxReferralCardDecorationMagic.Text = dlg.rawText;
                SaveButton2Red(null, null);
            }

        }

        /// <summary>
        /// 割り当てボタンのイベント
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">送信時イベント引数</param>
        private void ButtonTE3CPAssign_Click(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so the target stays unchanged; when an
            // item is selected, the combo box's display text is copied, not an id.
            if (ComboBoxTE3CPList.SelectedIndex > -1)
            {
                TextBoxTE3CPTargetName.Text = ComboBoxTE3CPList.Text;
            }

        }



        /// <summary>
        /// PrisaVo3Trigger 操作コンボボックス
        /// 操作の内容
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">送信時イベント引数</param>
        private void ComboBoxTE3CPManupilation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every operation except CostModify disables the cost modifier panel, so the formula
            // can be edited only for CostModify; a null or unknown item leaves the panel's enabled
            // state as it was.
            switch (ComboBoxTE3CPManupilation.SelectedItem as string)
            {
                case "ON":
                    TableLayoutPanelTE3CostModifier.Enabled = false;
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Turn on channel point reward."));
                    break;
                case "OFF":
                    TableLayoutPanelTE3CostModifier.Enabled = false;
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Turn off channel point reward."));
                    break;
                case "ToggleONOFF":
                    TableLayoutPanelTE3CostModifier.Enabled = false;
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Toggle on/off channel point reward."));
                    break;
                case "Pause":
                    TableLayoutPanelTE3CostModifier.Enabled = false;
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Pause redemption of channel point reward."));
                    break;
                case "Resume":
                    TableLayoutPanelTE3CostModifier.Enabled = false;
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Resume redemption of channel point reward."));
                    break;
                case "TogglePauseResume":
                    TableLayoutPanelTE3CostModifier.Enabled = false;
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Toggle pause/resume redemption of channel point reward."));
                    break;
                case "CostModify":
                    TableLayoutPanelTE3CostModifier.Enabled = true;
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Modifying the cost of a channel point reward with formula. * need test *"));
                    break;
            }
        }


        /// <summary>
        /// ファイル参照を介しBitmapを生成および画像を表示
        /// 「System.OutOfMemoryExceptionが発生する」を回避する方法
        /// </summary>
        /// <param name="filename">ファイル</param>
        /// <returns>画像データ</returns>
        public static Image CreateImage( string filename )
        {
            // Null is the result when the file cannot be opened or decoded, after the exception
            // message is shown, so callers must check for null.
            Image returnImage = null;

            try
            {
                // Image.FromStream needs its stream kept open while the image is used, so the
                // pixels are copied into a new Bitmap before the stream and source image are
                // disposed, leaving an image that no longer depends on the file.
                using ( FileStream fs = new FileStream( filename , FileMode.Open , FileAccess.Read ) )
                using ( Image image = Image.FromStream( fs ) )
                {
                    returnImage = new Bitmap( image );
                }
            }
            catch ( Exception e )
            {
                MessageBox.Show( e.Message );
            }
            return returnImage;
        }

        /// <summary>
        /// Tenor検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LinkLabelTenorSearch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The page is opened with the main Twitch account's user name as a query value, so
            // this needs root.mainTwitchAccount to be set when the link is clicked.
            Process.Start($"https://streamtools.example/test/tenor.html?user={root.mainTwitchAccount.UserName}");
        }



        /// <summary>
        /// タイトル及びカテゴリー変更の入力状態を切り替える
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void CheckBoxStreamInfoUpdater(object sender, EventArgs e)
        {
            // The handler ignores sender and recomputes every dependent control from the current
            // check boxes, so several check boxes can share it.
            StreamInfoLabelSwitcher();
        }

        /// <summary>
        /// 配信情報ラベルの変更作業を行う
        /// </summary>
        private void StreamInfoLabelSwitcher()
        {
            // The title box is usable only while the change title check box is checked.
            TextBoxStreamInfoStreamTitle.Enabled = CheckBoxStreamInfoChangeTitle.Checked;

            TableLayoutPanelTryByCategoryName.Enabled = CheckBoxStreamInfoChangeStreamCategory.Checked;

            // With category change on and by-name off, the search panel is enabled; with by-name
            // on it is disabled, and with category change off both inputs are disabled. The &
            // operator here is a logical AND on bools that evaluates both sides.
            TableLayoutPanelSearchCategory.Enabled = CheckBoxStreamInfoChangeStreamCategoryByName.Checked == false &
                CheckBoxStreamInfoChangeStreamCategory.Checked == true;

            // This is the reverse of the search panel: the raw category name box is enabled only
            // when category change and by-name are both checked, so at most one of the two inputs
            // is active.
            TextBoxStreamInfoCategoryNameRaw.Enabled = CheckBoxStreamInfoChangeStreamCategory.Checked == true & CheckBoxStreamInfoChangeStreamCategoryByName.Checked == true;
        }
        /// <summary>
        /// カテゴリー情報を検索
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void ButtonStreamInfoSearchCategory_Click(object sender, EventArgs e)
        {
            // The butler is passed to the search form before it is shown modally, and the using
            // declaration disposes the form at the end of the method.
            using var selectCategory = new SearchCategoryForm();
            selectCategory.SetButler(butler);
            selectCategory.ShowDialog();
            // The category id goes to the ID box and the name only to the label; if no category
            // was selected, both keep their previous values.
            if (selectCategory.IsSelected)
            {
                var category = selectCategory.Category;
                TextBoxStreamInfoCategoryID.Text = category.Id;
                LabelStreamInfoCategoryLabel.Text = category.Name;
            }

        }


        /// <summary>
        /// 割り当てボタンのイベント
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">送信時イベント引数</param>
        private void ButtonTE3TriggerTargetAssign_Click(object sender, EventArgs e)
        {
            // Same pattern as the channel point assign button: no selection leaves the target as
            // it is, and otherwise the display text is copied.
            if (ComboBoxTE3TriggerTargetList.SelectedIndex > -1)
            {
                TextBoxTE3TriggerTarget.Text = ComboBoxTE3TriggerTargetList.Text;
            }
        }
        /// <summary>
        /// PrisaVo3Trigger 操作コンボボックス
        /// 操作の内容
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">送信時イベント引数</param>
        private void ComboBoxTE3TriggerManType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the channel point operation box, this one only updates the status bar and
            // enables or disables no other controls.
            switch (ComboBoxTE3TriggerManType.SelectedItem as string)
            {
                case "ON":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Turn on PrisaVo3 Trigger."));
                    break;
                case "OFF":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Turn off PrisaVo3 Trigger."));
                    break;
                case "ToggleONOFF":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Toggle on/off PrisaVo3 Trigger."));
                    break;
            }

        }






        /// <summary>
        /// チャットモードのコンボボックスを変更した時
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void ComboBoxStreamInfoChatSettingsEmoteMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // UNCHANGED, ON and OFF only produce status text here; the four chat mode handlers
            // below follow the same pattern, and a null or unknown item shows nothing.
            switch (ComboBoxStreamInfoChatSettingsEmoteMode.SelectedItem as string)
            {
                case "UNCHANGED":
                    StatusBarUpdater?.Invoke(this,
                        L13n.Tp("StatusBar", "Not change"));
                    break;
                case "ON":
                    StatusBarUpdater?.Invoke(this,
                        L13n.Tp("StatusBar", "Turn on emote only mode in Twitch chat."));
                    break;
                case "OFF":
                    StatusBarUpdater?.Invoke(this,
                        L13n.Tp("StatusBar", "Turn off emote only mode in Twitch chat."));
                    break;
            }

        }
        /// <summary>
        /// チャットモードのコンボボックスを変更した時
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void ComboBoxStreamInfoChatSettingsFollowerMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Follower mode uses the same three values as the emote mode box.
            switch (ComboBoxStreamInfoChatSettingsFollowerMode.SelectedItem as string)
            {
                case "UNCHANGED":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Not change"));
                    break;
                case "ON":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Turn on follower only mode in Twitch chat."));
                    break;
                case "OFF":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Turn off follower only mode in Twitch chat."));
                    break;
            }

        }
        /// <summary>
        /// チャットモードのコンボボックスを変更した時
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void ComboBoxStreamInfoChatSettingsSlowMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Slow mode uses the same three values as the emote mode box.
            switch (ComboBoxStreamInfoChatSettingsSlowMode.SelectedItem as string)
            {
                case "UNCHANGED":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Not change"));
                    break;
                case "ON":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Turn on slow mode in Twitch chat."));
                    break;
                case "OFF":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Turn off slow mode in Twitch chat."));
                    break;
            }
        }

        /// <summary>
        /// チャットモードのコンボボックスを変更した時
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void ComboBoxStreamInfoChatSettingsSubscriberMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Subscriber mode uses the same three values as the emote mode box.
            switch (ComboBoxStreamInfoChatSettingsSubscriberMode.SelectedItem as string)
            {
                case "UNCHANGED":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Not change"));
                    break;
                case "ON":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Turn on subscriber only mode in Twitch chat."));
                    break;
                case "OFF":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Turn off subscriber only mode in Twitch chat."));
                    break;
            }
        }

        /// <summary>
        /// チャットモードのコンボボックスを変更した時
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void ComboBoxStreamInfoChatSettingsUniqueChatMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unique chat mode uses the same three values as the emote mode box.
            switch (ComboBoxStreamInfoChatSettingsUniqueChatMode.SelectedItem as string)
            {
                case "UNCHANGED":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Not change"));
                    break;
                case "ON":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Turn on unique chat mode in Twitch chat."));
                    break;
                case "OFF":
                    StatusBarUpdater?.Invoke(this, L13n.Tp("StatusBar", "Turn off unique chat mode in Twitch chat."));
                    break;

            }
        }

        /// <summary>
        /// Twitchコマンド内の割り当てボタンを押したとき
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void ButtonTwtichCommandAssingButton_Click(object sender, EventArgs e)
        {
            // The type pattern skips both an empty selection and any item that is not a
            // RewardLine, and unlike the other assign buttons it copies the reward's Id, not its
            // display text.
            if (ComboBoxTwitchCommandManagableCPList.SelectedItem is RewardLine rewardLine)
            {
                TextBoxTwitchCommandTarget.Text = rewardLine.Id;
            }
        }

        /// <summary>
        /// チャンネルポイント向けのコスト計算サンプルテストイベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">送信時イベント引数</param>
        private void ButtonTE3CostModifierTest_Click(object sender, EventArgs e)
        {
            // A fixed sample cost of 10 is substituted for every %cost% placeholder, so "%cost% *
            // 1.5" becomes "10 * 1.5".
            string Cost = "10";
            var setExp = TextBoxTE3CostModifier.Text.Replace("%cost%", Cost);
            try
            {

                // DataTable.Compute evaluates the expression with an empty filter; syntax errors
                // and invalid operations throw and are reported by the catch below, while a result
                // whose text is not a number goes to the parse failure branch.
                var tableDt = new DataTable();
                if (double.TryParse(tableDt.Compute(setExp, "").ToString(), out double result))
                {
                    Console.WriteLine(result);
                    // The result is floored and then raised to at least 1, for example "10 / 3"
                    // gives 3.33 and then 3, and "10 * 0.05" gives 0.5, then 0, then 1; negative
                    // results also become 1.
                    int ans = (int)Math.Floor(result);
                    if (ans < 1)
                    {
                        ans = 1;
                    }
                    // The success message shows the sample cost and the resulting value, for
                    // example "10 => 15".
                    MessageBox.Show(L13n.Tp("Operation Settings", "Examination passed. ") + "\r\n" + Cost + " => " + ans);
                }
                else
                {
                    MessageBox.Show(L13n.Tp("Operation Settings", "Examination failure. ") + "\r\n" + L13n.Tp("Operation Settings", "Cannot parse the value."));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(L13n.Tp("Operation Settings", "Examination failure. ") + "\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// URL引数作成ボタンを押したとき
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void ButtonURLArgsGenerate_Click(object sender, EventArgs e)
        {
            // The generator is seeded with the current URL argument text and centered on the
            // parent form.
            using var dlg = new PNGTuberPlusTanuGenerator(TextBoxURLArgs.Text)
            {
                StartPosition = FormStartPosition.CenterParent
            };
            dlg.ShowDialog();
            // The box is replaced with the generated JSON only when the dialog reports Generated;
            // otherwise the previous text stays.
            if (dlg.Generated)
            {
                TextBoxURLArgs.Text = dlg.Json;
            }

        }

        /// <summary>
        /// チャットコマンド内の選択肢作成ボタンを押したとき
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void ButtonTwitchCommandChoiceMaker_Click(object sender, EventArgs e)
        {
            // The choice limit is 5 by default and 10 only when the command type text is exactly
            // "CreatePrediction".
            int limit = 5;
            if (ComboBoxTwitchCommandType.Text == "CreatePrediction")
            {
                limit = 10;
            }
            // The choice maker receives the limit and the current choices text, and the box is
            // overwritten only when it reports Saved.
            using var dlg = new PollChoiceMaker(
                limit,
                TextBoxTwitchCommandOptionalText.Text)
            {
                StartPosition = FormStartPosition.CenterParent
            };
            dlg.ShowDialog();
            if (dlg.Saved)
            {
                TextBoxTwitchCommandOptionalText.Text = dlg.Choices;
            }
        }

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only during explicit disposal and only if the
            // container exists, while base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
