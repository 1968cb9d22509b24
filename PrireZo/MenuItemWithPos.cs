namespace PrireZo
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using TE3BaseLibraries;

    /// <summary>
    /// 座標指定設定付きのメニューアイテム
    /// </summary>
    internal class MenuItemWithPos : ToolStripMenuItem
    {
        /// <summary>
        /// 各キャラクターへの座標設定一覧を取得、設定する
        /// </summary>
        public List<TE3PosOption> PosOptions { get; set; } = new List<TE3PosOption>();

    }   // class MenuItemWithPos
}
