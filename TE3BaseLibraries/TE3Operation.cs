/*
 * Holds one configured action: a target type, three option bags (strings, bools, decimals) keyed
 * by enum member names, and per-operation cooldown, gacha, property and user allow/deny data. The
 * typed SetOption and GetOption overloads turn enum members into dictionary keys, so the stored
 * and serialized forms carry plain string keys. Translation rewrites every string option in place
 * through an ArgTranslator, and GetSerialized runs it before producing JSON, while
 * GetSerializedWithoutTranslation leaves the options as stored. GetSTDOUT can run an external
 * program and register its output as an extra replacement on the same translator, so it has to
 * finish before translation for that output to be substituted.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Unicode;
using System.Threading.Tasks;
using System.Xml.Serialization;
using BriroVia.ProcessOperator;
using TE3BaseLibraries.Enums;

namespace TE3BaseLibraries
{
  [Serializable]
  [DataContract(Namespace = "")]
  public class TE3Operation
  {
    [DataMember] public TargetType TType { get; set; } = TargetType.Void;

    /// <summary>
    /// String options; SetOption removes a key when given an empty value, so through GetOption an
    /// absent key and an empty value both read as "".
    /// </summary>
    [DataMember] public ConcurrentDictionary<string, string> TOptions { get; set; } = new ConcurrentDictionary<string, string>();

    [DataMember] public ConcurrentDictionary<string, bool> TOptionBools { get; set; } = new ConcurrentDictionary<string, bool>();

    [DataMember] public ConcurrentDictionary<string, decimal> TOptionDecimals { get; set; } = new ConcurrentDictionary<string, decimal>();

    /// <summary>
    /// Has no DataMember and is excluded from JSON, so the combo count starts again at 0 on a
    /// restored instance.
    /// </summary>
    [JsonIgnore]
    public decimal ComboCounter { get; set; }

    [JsonIgnore]
    public bool ComboChecker
    {
      get
      {
        // The divisor is the ComboNumber option floored, 1 when unset, and raised to 1 if lower,
        // so the modulo never divides by zero.
        var i = Math.Floor((GetOption(Ope.Decimals.ComboNumber) ?? 1));
        if (i < 1) i = 1;
        // Every read advances the counter, so reading this property changes state: with
        // ComboNumber 3 (or 3.7) successive reads from a fresh counter give false, false, true,
        // false, false, true.
        ComboCounter++;
        ComboCounter %= i;
        return (ComboCounter == 0);
      }
    }

    [JsonIgnore] [DataMember] public int Priority { get; set; } = 0;

    [DataMember] [JsonIgnore] public TE3CoolTimer Te3CoolTimer { get; set; } = new TE3CoolTimer();

    [DataMember] [JsonIgnore] public TE3Gacha Te3Gacha { get; set; } = new TE3Gacha();

    [DataMember] public TE3Properties Prop { get; set; } = new TE3Properties(true);

    [DataMember] [JsonIgnore] public TE3TwitchUserStriction AllowedList { get; set; } = new TE3TwitchUserStriction(true);

    [DataMember] [JsonIgnore] public TE3TwitchUserStriction DeniedList { get; set; } = new TE3TwitchUserStriction(false);

    /// <summary>
    /// For media and HTML targets the configured path is made absolute with Path.GetFullPath, then
    /// expressed relative to ExecPath.Path through Uri.MakeRelativeUri with slashes turned back
    /// into backslashes; other target types and unset paths give "".
    /// </summary>
    [XmlIgnore]
    public string RelativePath
    {
      get
      {
        switch (TType)
        {
          case TargetType.MediaFile:
            string path1 = GetOption(Ope.Strings.MediaFilePath);
            if (!string.IsNullOrEmpty(path1))
            {
              Uri exPath = new Uri(ExecPath.Path);
              Uri filePath = new Uri(Path.GetFullPath(path1));
              return exPath.MakeRelativeUri(filePath).ToString().Replace('/', '\\');
            }
            return "";
          case TargetType.HTML:
            string path2 = GetOption(Ope.Strings.HTMLFilePath);
            if (!string.IsNullOrEmpty(path2))
            {
              Uri exPath = new Uri(ExecPath.Path);
              Uri filePath = new Uri(Path.GetFullPath(path2));
              return exPath.MakeRelativeUri(filePath).ToString().Replace('/', '\\');
            }
            return "";
          default:
            return "";
        }
      }
    }

    [DataMember]
    [JsonIgnore]
    public bool UsingExecSTDOUT { get; set; } = false;

    [DataMember]
    [JsonIgnore]
    public List<string> ExecSTDOUTArgs { get; set; } = new List<string>
      { "%name%", "%title%", "%comment%" };

    [DataMember]
    [JsonIgnore]
    public string ExecPathForSTDOUT { get; set; } = "";

    [XmlIgnore]
    [JsonIgnore]
    public string StdoutFromExec { get; set; } = "";

    public async Task GetSTDOUT(Client _poClient, ArgTranslator _at)
    {
      // When disabled or when the program file is missing, StdoutFromExec and the translator keep
      // whatever they held before.
      if (!UsingExecSTDOUT || !File.Exists(ExecPathForSTDOUT)) return;
      // Each argument such as %name% is translated first, then passed through S64Encode and
      // wrapped in double quotes, and the results are joined with spaces into one argument string.
      Task<string> t = _poClient.ExecuteProgramWithGettingSTDOUT(ExecPathForSTDOUT,
        string.Join(" ", ExecSTDOUTArgs.Select(x => "\"" + _poClient.S64Encode(_at.Translation(x)) + "\"")
          .ToArray()));
      await t.ConfigureAwait(false);
      StdoutFromExec = t.Result;
      // The output is registered under the Stdout target's name and that flag is ORed into
      // TTarget, so later translations through this translator substitute it.
      _at.AddReplacingList(TranslationTarget.Stdout.ToString(),StdoutFromExec);
      _at.TTarget |= TranslationTarget.Stdout;
    }

    /// <summary>
    /// UnicodeRanges.All keeps non-ASCII text unescaped in the JSON, and the converter writes enums
    /// as their names instead of numbers.
    /// </summary>
    [JsonIgnore]
    [XmlIgnore]
    private static readonly JsonSerializerOptions jsSeOpt = new JsonSerializerOptions
    {
      Encoder = JavaScriptEncoder.Create(UnicodeRanges.All),
      Converters = { new JsonStringEnumConverter() }
    };

    public string GetSerializedWithoutTranslation()
    {
      return JsonSerializer.Serialize(this, jsSeOpt);
    }

    /// <summary>
    /// Performs a translation of all string options of TE3Operation.
    /// </summary>
    /// <param name="_at">ArgTranslator</param>
    public void Translation(ArgTranslator _at)
    {
      Translation(_at, ArgTranslator.TranslationOptions.None);
    }

    /// <summary>
    /// Overwrites each string option with its translated text, so placeholders are gone after the
    /// first call; bool and decimal options are untouched, and a null translator changes nothing.
    /// </summary>
    public void Translation(ArgTranslator _at, ArgTranslator.TranslationOptions _option)
    {
      if (_at == null) return;
      foreach (var opkey in TOptions.Keys)
      {
        // ReSharper disable once UseIndexedProperty
        TOptions[opkey] = _at.Translation(TOptions[opkey], _option);
      }
    }

    /// <summary>
    /// Get obj as serialized string. It can dynamic replace %xxxx% strings, per using ArgTranslator.
    /// </summary>
    /// <param name="_at">ArgTranslator</param>
    /// <returns>String of Serialized object.</returns>
    public string GetSerialized(ArgTranslator _at)
    {
      return GetSerialized(_at, ArgTranslator.TranslationOptions.None);
    }

    /// <summary>
    /// Get obj as serialized string. It can dynamic replace %xxxx% strings, per using ArgTranslator.
    /// </summary>
    /// <param name="_at">ArgTranslator</param>
    /// <param name="_option">TranslationOption</param>
    /// <returns>String of Serialized object.</returns>
    public string GetSerialized(ArgTranslator _at, ArgTranslator.TranslationOptions _option)
    {
      // Because translation happens in place, a second call serializes the already translated
      // values.
      Translation(_at, _option);
      return JsonSerializer.Serialize(this, jsSeOpt);
    }

    /// <summary>
    /// Keeps the invariant that a stored string option is never null or empty: an empty value
    /// removes the key, and an absent key with an empty value stays absent.
    /// </summary>
    public void SetOption(Ope.Strings _st, string val)
    {
      if (TOptions.ContainsKey(_st.ToString()))
      {
        if (string.IsNullOrEmpty(val))
        {
          string dummy;
          TOptions.TryRemove(_st.ToString(), out dummy);
        }
        else
        {
          TOptions[_st.ToString()] = val;
        }
      }
      else
      {
        if (!string.IsNullOrEmpty(val)) TOptions.TryAdd(_st.ToString(), val);
      }
    }

    /// <summary>
    /// Unlike SetOption, stores empty or null values too, so the key stays present.
    /// </summary>
    public void SetOptionForce(Ope.Strings _st, string val)
    {
      if (TOptions.ContainsKey(_st.ToString()))
      {
        TOptions[_st.ToString()] = val;
      }
      else
      {
        TOptions.TryAdd(_st.ToString(), val);
      }
    }

    public string GetOption(Ope.Strings _st)
    {
      if (TOptions.ContainsKey(_st.ToString()))
      {
        return TOptions[_st.ToString()];
      }

      return "";
    }

    /// <summary>
    /// Only true is stored; false removes the key, which GetOption reads as false anyway.
    /// </summary>
    public void SetOption(Ope.Bools _bl, bool val)
    {
      if (TOptionBools.ContainsKey(_bl.ToString()))
      {
        if (val)
        {
          TOptionBools[_bl.ToString()] = val;
        }
        else
        {
          bool dummy;
          TOptionBools.TryRemove(_bl.ToString(), out dummy);
        }
      }
      else
      {
        if (val) TOptionBools.TryAdd(_bl.ToString(), val);
      }
    }

    public void SetOptionForce(Ope.Bools _bl, bool val)
    {
      if (TOptionBools.ContainsKey(_bl.ToString()))
      {
        TOptionBools[_bl.ToString()] = val;
      }
      else
      {
        TOptionBools.TryAdd(_bl.ToString(), val);
      }
    }

    public bool GetOption(Ope.Bools _bl)
    {
      return TOptionBools.ContainsKey(_bl.ToString()) && TOptionBools[_bl.ToString()];
    }

    /// <summary>
    /// Every value is stored, zero included; no overload removes a decimal option.
    /// </summary>
    public void SetOption(Ope.Decimals _dc, decimal val)
    {
      if (TOptionDecimals.ContainsKey(_dc.ToString()))
      {
        TOptionDecimals[_dc.ToString()] = val;
      }
      else
      {
        TOptionDecimals.TryAdd(_dc.ToString(), val);
      }
    }

    /// <summary>
    /// Null separates an unset option from zero, which ComboChecker relies on to default to 1.
    /// </summary>
    public decimal? GetOption(Ope.Decimals _dc)
    {
      if (TOptionDecimals.ContainsKey(_dc.ToString()))
      {
        return TOptionDecimals[_dc.ToString()];
      }

      return null;
    }
    public override string ToString()
    {
      // The display name wins when set; otherwise a localized fallback label is returned.
      string label = GetOption(Ope.Strings.DisplayName);
      if (!string.IsNullOrEmpty(label)) return label;
      return L13n.Tp("Operation", "Anon Operation");
    }
  }
}
