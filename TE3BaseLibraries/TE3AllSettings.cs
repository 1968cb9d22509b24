/*
 * Holds string, boolean and decimal settings in three name-keyed dictionaries that are serialized
 * by DataContract, with typed get/set overloads keyed by enum members from Enums.Root. Each key is
 * the enum member's ToString name, so renaming a member leaves its stored value unreachable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;	// パブリックプロパティをシリアラズするために使用する

namespace TE3BaseLibraries
{
  [DataContract(Namespace = "")]
  [Serializable]
  public class TE3AllSettings
  {
    [DataMember]
    public Dictionary<string, string> SStrings { get; set; } = new Dictionary<string, string>();
    [DataMember]
    public Dictionary<string, bool> SBools { get; set; } = new Dictionary<string, bool>();
    [DataMember]
    public Dictionary<string, decimal> SDecimals { get; set; } = new Dictionary<string, decimal>();
    /// <summary>
    /// An absent key reads as false here, as an empty string for strings and as null for decimals,
    /// so callers can tell an unset decimal from zero.
    /// </summary>
    public bool GetSettings(Enums.Root.Bools bl)
    {
      return SBools.ContainsKey(bl.ToString()) ? SBools[bl.ToString()] : false;
    }
    /// <summary>
    /// Inserts or overwrites, so repeated calls keep one entry per key.
    /// </summary>
    public void SetSettings(Enums.Root.Bools bl, bool val)
    {
      if (SBools.ContainsKey(bl.ToString())) SBools[bl.ToString()] = val;
      else SBools.Add(bl.ToString(), val);
    }
    public string GetSettings(Enums.Root.Strings st)
    {
      return SStrings.ContainsKey(st.ToString()) ? SStrings[st.ToString()] : "";
    }
    public void SetSettings(Enums.Root.Strings st, string val)
    {
      if (SStrings.ContainsKey(st.ToString())) SStrings[st.ToString()] = val;
      else SStrings.Add(st.ToString(), val);
    }
    public decimal? GetSettings(Enums.Root.Decimals dc)
    {
      return SDecimals.ContainsKey(dc.ToString()) ? SDecimals[dc.ToString()] : (decimal?)null;
    }
    public void SetSettings(Enums.Root.Decimals dc, decimal val)
    {
      if (SDecimals.ContainsKey(dc.ToString())) SDecimals[dc.ToString()] = val;
      else SDecimals.Add(dc.ToString(), val);
    }
    /// <summary>
    /// Widens the int to decimal and stores it under the same key as the decimal overload, so both
    /// share one value.
    /// </summary>
    public void SetSettings(Enums.Root.Decimals dc, int val)
    {
      SetSettings(dc, (decimal)val);
    }
  }
}
