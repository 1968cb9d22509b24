/*
 * Checks that ArgTranslator replaces a %placeholder% only when its target is flagged in TTarget
 * and has a value, and that the UrlEncode option escapes the value it inserts.
 */
using TE3BaseLibraries;
using TE3BaseLibraries.Enums;
using Xunit;

namespace Tests.Butler
{
    public class ArgTranslatorTests
    {
        [Fact]
        public void OnlyFlaggedTargetsWithValuesAreReplacedAndUrlEncodeEscapesThem()
        {
            var at = new ArgTranslator { TTarget = TranslationTarget.Name | TranslationTarget.Comment | TranslationTarget.Number };
            at.AddReplacingList(TranslationTarget.Name.ToString(), "Ann");
            at.AddReplacingList(TranslationTarget.Comment.ToString(), "a b&c");
            at.AddReplacingList(TranslationTarget.LoginId.ToString(), "ann");
            // %loginid% has a value but is not flagged, and %number% is flagged but has no value,
            // so both stay as written.
            Assert.Equal("Ann said a b&c (%loginid%, %number%)", at.Translation("%name% said %comment% (%loginid%, %number%)"));
            // The space becomes %20 and the ampersand %26.
            Assert.Equal("q=a%20b%26c", at.Translation("q=%comment%", ArgTranslator.TranslationOptions.UrlEncode));
        }
    }
}
