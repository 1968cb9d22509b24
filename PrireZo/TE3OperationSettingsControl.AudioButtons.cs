/*
 * Defines two regular expressions and three delegate types on the partial settings control, plus
 * two buttons that drive a Windows Media Player control handed to their constructors. One button
 * plays the audio file at its FilePath, and the other stops playback. With a null player, clicking
 * either button does nothing.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;


/*=============================== 音声記事探しツール向け エッサ操作コントロール ==================================*/
namespace PrireZo
{
    /// <summary>
    /// このコントロールをエディタに追加し、プロジェクト設定情報を書いたコードを渡すだけで、
    /// エッサ記事の探索,視聴,投稿が可能となるコード。
    /// ----------------------------------------------------------------------
    /// エッサの記事探すのが煩わしい人と、良い記事を更に良くしてやろーぜとごり押す人向け
    /// ----------------------------------------------------------------------
    /// 音声機能を有効にする場合は、表示側でWindowsMediaPlayer2つを表に持っていてください。
    /// ----------------------------------------------------------------------
    /// 君のねば味をエッサで満たせ！！
    /// ----------------------------------------------------------------------
    /// </summary>
    public partial class TE3OperationSettingsControl : UserControl
    {
        /// <summary>
        /// Matches any single character from this set of full-width symbols, one match per
        /// character.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex SRankRegex = new System.Text.RegularExpressions.Regex("[　〜～／＼]");
        /// <summary>
        /// Ranges are UTF-16 code units, so a character outside the Basic Multilingual Plane can
        /// match once for each of its surrogate halves; combining diacritical marks match too.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex ABCRankRegex = new System.Text.RegularExpressions.Regex(@"[（）［］｛｝！？・＝＋－％＃＆\u0300-\u036F\uD83C-\uDBFF\uDC00-\uDFFF]");

        #region デリゲート
        /// <summary>押されたボタンの色によってボタン1と2の色を変える</summary>
        private delegate void SaveButtonColorHandler(Color bcolor, Color fcolor);
        /// <summary>ボタンが押された時のハンドラ</summary>
        public delegate void SaveButtonPressHandler(object sender, EventArgs e);
        /// <summary>ステータスバーにメッセージを送信するハンドラ</summary>
        public delegate void StatusBarHandler(object sender, string message);
        #endregion
    }//--class
}

#region button分割コード
namespace PrireZo
{
    /// <summary>投稿記事を分けて表示するコード（？？？？）
    /// axwmpがnullだとクリックしても何もしない。
    /// </summary>
    public class ButtonWithAudioFilePath : System.Windows.Forms.Button
    {
        /// <summary>
        /// Set only by the constructor; null turns the click handler into a no-op.
        /// </summary>
        private readonly AxWMPLib.AxWindowsMediaPlayer axwmp = null;

        /// <summary>このFilePathを開くとき、音声なら読んじゃうタイプの記事ボタンのFilepath持ち</summary>
        public string FilePath { set; get; }

        /// <summary>ファイルパスとボタンのテキストを入れるだけの簡単な構造（下地相当）</summary>
        /// <param name="filepath">開くファイルパス</param>
        /// <param name="text">ボタンのテキスト、デフォルトは何にもしない</param>
        /// <param name="axwmp2">音声再生機能つけるならWindowsMediaPlayerいれてとけ</param>
        public ButtonWithAudioFilePath(string filepath, string text, AxWMPLib.AxWindowsMediaPlayer axwmp2)
        {
            axwmp = axwmp2;
            this.Text = text;
            this.FilePath = filepath;
            // Each button handles its own click, so each instance plays its own FilePath.
            this.Click += ButtonWithAudioFilePath_Click;
            this.AutoSize = true;
        }

        /// <summary>クリックされたときの処理</summary>
        /// <param name="sender">おきゃくさま</param>
        /// <param name="e"></param>
        private void ButtonWithAudioFilePath_Click(object sender, EventArgs e)
        {
            if (axwmp != null)
            {
                // A relative FilePath is resolved against the process's current directory.
                var fullpath = Path.GetFullPath(this.FilePath);
                try
                {
                    // A path that does not exist is skipped without any message.
                    if (File.Exists(fullpath))
                    {
                        // Setting URL loads the file into the player, and play then starts it; the
                        // player's current media is replaced.
                        axwmp.URL = fullpath;
                        axwmp.Ctlcontrols.play();
                    }
                }
                catch (Exception x)
                {
                    // Shows the resolved path with the exception text and stack trace, so a
                    // failure while loading or playing is reported rather than crashing the form.
                    MessageBox.Show(fullpath + "\n" + x.Message + x.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }


        }

    }
    /// <summary>
    /// 音声の停止
    /// </summary>
    public class ButtonWithAudioStop : System.Windows.Forms.Button
    {
        private readonly AxWMPLib.AxWindowsMediaPlayer axwmp = null;

        /// <summary>音声の再生の有無に応じてそれを止めるボタン</summary>
        /// <param name="text"></param>
        /// <param name="axwmp2"></param>
        public ButtonWithAudioStop(string text, AxWMPLib.AxWindowsMediaPlayer axwmp2)
        {
            this.Text = text;
            this.axwmp = axwmp2;
            this.Click += ButtonWithAudioStop_Click;
            this.AutoSize = true;
        }

        private void ButtonWithAudioStop_Click(object sender, EventArgs e)
        {
            // Delegates to Stop, so code outside the button can stop playback in the same way as a
            // click.
            Stop();
        }

        /// <summary>音声の再生を止める</summary>
        public void Stop()
        {
            // Both the player and its Ctlcontrols are checked for null, so calling this with
            // nothing loaded does nothing.
            if (axwmp != null) axwmp.Ctlcontrols?.stop();
        }
    }
}
#endregion
