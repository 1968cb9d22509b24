/*
 * Models one global emote from JSON and builds its image URL from a template. The Has methods test
 * whether the emote's format, scale and theme_mode lists contain a given option, and the Prim
 * methods pick the first available option in a fixed order of preference. GetImageUrl combines
 * those picks and substitutes them, with the id, into the {{...}} placeholders. Every Prim method
 * writes a default even when it returns false, so GetImageUrl always has a value to insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace ZennoFen.TwitchAPIs.GlobalEmotes
{
    public class GlobalEmoteLine
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("images")]
        public Dictionary<string, string> Images { get; set; }

        /// <summary>
        /// Matched against lowercased enum names, so entries must be lowercase to be found.
        /// </summary>
        [JsonPropertyName("format")]
        public List<string> Format { get; set; }

        /// <summary>
        /// Holds strings like "1.0"; HasScale and ScaleString translate between these and the Scale
        /// enum.
        /// </summary>
        [JsonPropertyName("scale")]
        public List<string> Scale { get; set; }

        [JsonPropertyName("theme_mode")]
        public List<string> ThemeMode { get; set; }



        /// <summary>
        /// 指定されたフォーマットを持っているかを判定する
        /// </summary>
        /// <param name="format">調べたいフォーマット</param>
        public bool HasFormat(Format format)
        {
            // Compares the lowercased name of the value, so if format.ToString() is "Animated" the
            // list must contain "animated"; the match is case-sensitive.
            return Format.Contains(format.ToString().ToLower());
        }

        /// <summary>
        /// 指定したスケールを持っているかを判定する
        /// </summary>
        /// <param name="scale">スケール</param>
        public bool HasScale(Scale scale)
        {
            // Scale here names the list property, so the enum members need the full namespace to
            // be reached; the same applies to Format and ThemeMode below.
            switch (scale)
            {
                case ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url1x:
                    return Scale.Contains("1.0");
                case ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url2x:
                    return Scale.Contains("2.0");
                case ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url4x:
                    return Scale.Contains("3.0");
                default:
                    return false;
            }
        }

        /// <summary>
        /// 指定されたモードが使えるかを判定する
        /// </summary>
        /// <param name="mode">調べたいモード</param>
        public bool HasThemeMode(ThemeMode mode)
        {
            return ThemeMode.Contains(mode.ToString().ToLower());
        }


        /// <summary>
        /// 優先形式
        /// </summary>
        public bool PrimFormat(out Format fm)
        {
            // Animated is preferred over Static; if neither is listed, fm is still set to Animated
            // and false is returned.
            if (HasFormat(ZennoFen.TwitchAPIs.GlobalEmotes.Format.Animated))
            {
                fm = ZennoFen.TwitchAPIs.GlobalEmotes.Format.Animated;
                return true;
            }
            if (HasFormat(ZennoFen.TwitchAPIs.GlobalEmotes.Format.Static))
            {
                fm = ZennoFen.TwitchAPIs.GlobalEmotes.Format.Static;
                return true;
            }
            fm = ZennoFen.TwitchAPIs.GlobalEmotes.Format.Animated;
            return false;
        }


        /// <summary>
        /// アイコンにするならば優先するサイズ（とにかく小さくしたい）
        /// </summary>
        public bool PrimScaleSmall(out Scale scale)
        {
            // Tries 1x, then 2x, then 4x; with an empty Scale list it returns false and leaves
            // scale at Url1x.
            if (HasScale(ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url1x))
            {
                scale = ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url1x;
                return true;
            }
            if (HasScale(ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url2x))
            {
                scale = ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url2x;
                return true;
            }
            
            if (HasScale(ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url4x))
            {
                scale = ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url4x;
                return true;
            }
            
            scale = ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url1x;
            return false;
        }


        /// <summary>
        /// 大きな画像が欲しければこいつを使う
        /// </summary>
        public bool PrimScaleLarge(out Scale scale)
        {
            // The reverse of PrimScaleSmall: 4x, then 2x, then 1x, with Url1x as the fallback on
            // false.
            if (HasScale(ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url4x))
            {
                scale = ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url4x;
                return true;
            }
            if (HasScale(ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url2x))
            {
                scale = ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url2x;
                return true;
            }
            if (HasScale(ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url1x))
            {
                scale = ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url1x;
                return true;
            }
            scale = ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url1x;
            return false;
        }

        /// <summary>
        /// templateに渡すために必要な文字列を返す
        /// </summary>
        public string ScaleString(Scale scale)
        {
            // Uses the same strings HasScale looks for, so a scale picked by a Prim method turns
            // back into the list entry it matched; other values give an empty string.
            switch (scale)
            {
                case ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url1x:
                    return "1.0";
                case ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url2x:
                    return "2.0";
                case ZennoFen.TwitchAPIs.GlobalEmotes.Scale.Url4x:
                    return "3.0";
            }
            return string.Empty;
        }



        /// <summary>
        /// 優先テーマ
        /// </summary>
        public bool PrimThemeModeLight(out ThemeMode themeMode)
        {
            // Light first, then Dark; the fallback on false is Light.
            if (HasThemeMode(ZennoFen.TwitchAPIs.GlobalEmotes.ThemeMode.Light))
            {
                themeMode = ZennoFen.TwitchAPIs.GlobalEmotes.ThemeMode.Light;
                return true;
            }
            if (HasThemeMode(ZennoFen.TwitchAPIs.GlobalEmotes.ThemeMode.Dark))
            {
                themeMode = ZennoFen.TwitchAPIs.GlobalEmotes.ThemeMode.Dark;
                return true;
            }
            themeMode = ZennoFen.TwitchAPIs.GlobalEmotes.ThemeMode.Light;
            return false;
        }




        /// <summary>
        /// The bool results are discarded, so missing options silently fall back to Animated, Light
        /// and Url1x. For example, Id "25", Format ["static"], ThemeMode ["dark"], Scale ["2.0"]
        /// turn "{{id}}/{{format}}/{{theme_mode}}/{{scale}}" into "25/static/dark/2.0".
        /// </summary>
        public string GetImageUrl(string template)
        {
            PrimFormat(out Format format);
            PrimThemeModeLight(out ThemeMode themeMode);
            PrimScaleSmall(out Scale scale);
            return template.Replace("{{id}}", Id)
                .Replace("{{format}}",format.ToString().ToLower())
                .Replace("{{theme_mode}}",themeMode.ToString().ToLower())
                .Replace("{{scale}}",ScaleString(scale));
        }
    }
}
