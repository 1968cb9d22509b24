namespace PrireZo.Properties
{
    /// <summary>
    /// The 32-px button images the forms name (palette, brush, mixer). Blank placeholders: the image
    /// files are not in the repository.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap palette32px => new System.Drawing.Bitmap(32, 32);
        internal static System.Drawing.Bitmap fude32px => new System.Drawing.Bitmap(32, 32);
        internal static System.Drawing.Bitmap mixericon32 => new System.Drawing.Bitmap(32, 32);
    }
}
