/*
 * Wraps one shared NGettext catalog for the "te3" domain under ./locale and exposes gettext-style
 * lookups through it. SetCulture swaps in a catalog for a named culture and also sets the calling
 * thread's UI culture. T looks up plain text, Tn handles plural forms, Tp adds a context, and Tpn
 * combines context with plurals. The overloads that take args format the translated template with
 * those arguments. Every lookup reads the static _Catalog, so SetCulture affects all later calls
 * from any thread.
 */
using NGettext;

namespace TE3BaseLibraries
{
    public class L13n
    {
        /// <summary>
        /// Built at type initialization without an explicit culture. The relative "./locale" path
        /// resolves against the process's current directory, not the executable's directory.
        /// </summary>
        private static ICatalog _Catalog = new NGettext.Catalog("te3","./locale");

        public static void SetCulture(string _culture)
        {
            // An unknown culture name throws here, before the thread culture or the catalog has
            // been changed.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(_culture);
            // Only the calling thread's UI culture changes; other threads keep their own.
            System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
            _Catalog = new NGettext.Catalog("te3", "./locale", culture);
        }

        #region gettext関連

        ///<summary>翻訳する文字列を返します。</summary>
        ///<param name="text">翻訳対象の文字列</param>
        ///<returns>目的の言語に翻訳された文字列。</returns>
        public static string T(string text)
        {
            // In the gettext convention, text that has no translation comes back unchanged as the
            // lookup key.
            return _Catalog.GetString(text);
        }

        ///<summary>翻訳する文字列を返します。</summary>
        ///<remarks>"Sum: {0}, {1}" のようにフォーマット文字列を使用できます。</remarks>
        ///<param name="text">翻訳対象の文字列</param>
        ///<param name="args">フォーマット文字列に適用するオブジェクトの配列</param>
        ///<returns>目的の言語に翻訳された文字列。</returns>
        public static string T(string text, params object[] args)
        {
            // The unformatted template is the lookup key, and args are applied after translation,
            // so translators see the {0} placeholders.
            return _Catalog.GetString(text, args);
        }

        ///<summary>翻訳する複数系表現の文字列を返します。</summary>
        ///<param name="text">翻訳対象の文字列</param>
        ///<param name="pluralText">翻訳対象の複数系表現の文字列</param>
        ///<param name="n">複数扱いに足る数</param>
        ///<returns>目的の言語に翻訳された文字列。</returns>
        public static string Tn(string text, string pluralText, long n)
        {
            // n selects the plural form through the catalog's plural rules. Without a translation,
            // text is used for n of 1 and pluralText otherwise.
            return _Catalog.GetPluralString(text, pluralText, n);
        }

        ///<summary>翻訳する複数系表現の文字列を返します。</summary>
        ///<remarks>"Sum: {0}, {1}" のようにフォーマット文字列を使用できます。</remarks>
        ///<param name="text">翻訳対象の文字列</param>
        ///<param name="pluralText">翻訳対象の複数系表現の文字列</param>
        ///<param name="n">複数扱いに足る数</param>
        ///<param name="args">フォーマット文字列に適用するオブジェクトの配列</param>
        ///<returns>目的の言語に翻訳された文字列。</returns>
        public static string Tn(string text, string pluralText, long n, params object[] args)
        {
            return _Catalog.GetPluralString(text, pluralText, n, args);
        }

        ///<summary>文脈付きで、翻訳する文字列を返します。</summary>
        ///<param name="context">文脈を表す文字列</param>
        ///<param name="text">翻訳対象の文字列</param>
        ///<returns>目的の言語に翻訳された文字列。</returns>
        public static string Tp(string context, string text)
        {
            // The context separates identical source strings that need different translations.
            return _Catalog.GetParticularString(context, text);
        }

        ///<summary>文脈付きで、翻訳する文字列を返します。</summary>
        ///<remarks>"Sum: {0}, {1}" のようにフォーマット文字列を使用できます。</remarks>
        ///<param name="context">文脈を表す文字列</param>
        ///<param name="text">翻訳対象の文字列</param>
        ///<param name="args">フォーマット文字列に適用するオブジェクトの配列</param>
        ///<returns>目的の言語に翻訳された文字列。</returns>
        public string Tp(string context, string text, params object[] args)
        {
            return _Catalog.GetParticularString(context, text, args);
        }

        ///<summary>文脈付きで、翻訳する複数系表現の文字列を返します。</summary>
        ///<param name="context">文脈を表す文字列</param>
        ///<param name="text">翻訳対象の文字列</param>
        ///<param name="pluralText">翻訳対象の複数系表現の文字列</param>
        ///<param name="n">複数扱いに足る数</param>
        ///<returns>目的の言語に翻訳された文字列。</returns>
        public string Tpn(string context, string text, string pluralText, long n)
        {
            return _Catalog.GetParticularPluralString(context, text, pluralText, n);
        }

        ///<summary>文脈付きで、翻訳する複数系表現の文字列を返します。</summary>
        ///<remarks>"Sum: {0}, {1}" のようにフォーマット文字列を使用できます。</remarks>
        ///<param name="context">文脈を表す文字列</param>
        ///<param name="text">翻訳対象の文字列</param>
        ///<param name="pluralText">翻訳対象の複数系表現の文字列</param>
        ///<param name="n">複数扱いに足る数</param>
        ///<param name="args">フォーマット文字列に適用するオブジェクトの配列</param>
        ///<returns>目的の言語に翻訳された文字列。</returns>
        public string Tpn(string context, string text, string pluralText, long n, params object[] args)
        {
            return _Catalog.GetParticularPluralString(context, text, pluralText, n, args);
        }
        #endregion
    }
}
