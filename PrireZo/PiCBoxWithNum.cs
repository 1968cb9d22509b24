/*
 * Paints visible overlapping sibling controls that sit behind it in the parent's z-order onto its
 * own background, so they show beneath its image.
 */
namespace PrireZo
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 番号付きのPictureBox
    /// </summary>
    public class PiCBoxWithNum : PictureBox
    {
        /// <summary>
        /// PictureBoxの番号を取得、設定する
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// OnPaintBackgroundをオーバーライド
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;

            if (this.Parent == null)
            {
                return;
            }

            int myIndex = this.Parent.Controls.GetChildIndex(this);

            // Runs from the rearmost index toward this control's own, so nearer siblings paint
            // over farther ones.
            for (int i = this.Parent.Controls.Count - 1; i > myIndex; i--)
            {
                Control c = this.Parent.Controls[i];
                if (c.Bounds.IntersectsWith(this.Bounds) && c.Visible)
                {
                    Bitmap bmp = new Bitmap(c.Width, c.Height, g);
                    c.DrawToBitmap(bmp, c.ClientRectangle);

                    // A sibling at Left 10 with this box at Left 40 shifts the origin by -30,
                    // placing the copy where it sits on the parent.
                    g.TranslateTransform(c.Left - this.Left, c.Top - this.Top);
                    g.DrawImageUnscaled(bmp, Point.Empty);

                    // Undoes the shift for the next sibling.
                    g.TranslateTransform(this.Left - c.Left, this.Top - c.Top);
                    bmp.Dispose();
                }
            }
        }
    }   // class PiCBoxWithNum
}
