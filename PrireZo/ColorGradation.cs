namespace PrireZo
{
    using System.Drawing;

    /// <summary>
    /// 色の変化を表すクラス
    /// </summary>
    public class ColorGradation
    {
        /// <summary>
        /// スタート色
        /// </summary>
        public readonly Color StartColor;

        /// <summary>
        /// 終了色
        /// </summary>
        public readonly Color EndColor;

        /// <summary>
        /// 色数
        /// </summary>
        public readonly int ColorCount;

        /// <summary>
        /// インデックス
        /// </summary>
        private int index = 0;

        /// <summary>
        /// スタート色のR値
        /// </summary>
        private readonly int s_r;

        /// <summary>
        /// スタート色のG値
        /// </summary>
        private readonly int s_g;

        /// <summary>
        /// スタート色のB値
        /// </summary>
        private readonly int s_b;

        /// <summary>
        /// 終了色のR値
        /// </summary>
        private readonly int e_r;

        /// <summary>
        /// 終了色のG値
        /// </summary>
        private readonly int e_g;

        /// <summary>
        /// 終了色のB値
        /// </summary>
        private readonly int e_b;

        /// <summary>
        /// 次の色を取得する
        /// </summary>
        public Color Next
        {
            get
            {
                // With zero, one or a negative count there is no span to divide by, so the start
                // colour is returned every time and the index never advances.
                if (this.ColorCount <= 1)
                {
                    return this.StartColor;
                }
                // Linear step from start to end: with a count of 5, red 0 to 200, indexes 0..4
                // give 0, 50, 100, 150, 200. Integer division truncates toward zero.
                int r = s_r + (e_r - s_r) * index / (ColorCount - 1);
                int g = s_g + (e_g - s_g) * index / (ColorCount - 1);
                int b = s_b + (e_b - s_b) * index / (ColorCount - 1);
                // The index is never reset or capped; reading past ColorCount - 1 keeps
                // extrapolating beyond the end colour, and once a channel leaves 0..255, FromArgb
                // throws.
                this.index++;
                return Color.FromArgb(r, g, b);
            }
        }

        /// <summary>
        /// 色を指定してインスタンスを初期化する
        /// </summary>
        /// <param name="startColor">スタート色</param>
        /// <param name="endColor">終了色</param>
        /// <param name="colorCount">色数</param>
        public ColorGradation(Color startColor, Color endColor, int colorCount)
        {
            this.StartColor = startColor;
            this.EndColor = endColor;
            this.ColorCount = colorCount;
            // Only R, G and B are kept, so the alpha of both colours is dropped and every result
            // is opaque.
            this.s_r = startColor.R;
            this.s_g = startColor.G;
            this.s_b = startColor.B;
            this.e_r = endColor.R;
            this.e_g = endColor.G;
            this.e_b = endColor.B;
        }

    }   // class ColorGradation
}
