/*
 * Decides whether a Twitch event matches a trigger and which operations it then yields.
 * TE3TwitchTrigger picks a check from its Type: text events go through keyword sets, numeric
 * events through an inclusive min/max range held in TE3SpecialTriggerSetting, and the timed type
 * through an hour and minute comparison. TE3TwitchTriggerKeyword pairs keywords with matching
 * patterns by index and can test them either as all-must-match or any-may-match. A trigger's text
 * check passes when any including set matches in all-must-match mode and the excluding set does
 * not match in any-may-match mode. TE3SingleTriggerLine binds a trigger to its operations and, in
 * GetOperations, filters them by cooldown and user allow and deny lists, sorts by Priority and
 * hands them to a gacha box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BriroVia.DailyTimer;
using TE3BaseLibraries.Enums.Trigger;
using Type = TE3BaseLibraries.Enums.Trigger.Type;

namespace TE3BaseLibraries
{
  [Serializable]
  [DataContract(Namespace = "")]
  public class TE3TwitchTriggerKeyword
  {
    /// <summary>
    /// The default single empty keyword is skipped during matching, so a default set matches any
    /// text as an including set and never matches as an excluding set.
    /// </summary>
    [DataMember] public List<string> Keywords { get; set; } = new List<string>{""};

    [DataMember] 
    public List<MatchingPatterns> MatchingPatterns { get; set; } = new List<MatchingPatterns>{TE3BaseLibraries.Enums.Trigger.MatchingPatterns.PartialMatchIgnoreCase};

    public override string ToString()
    {
      return string.Join(", ",Keywords);
    }

    /// <summary>
    /// With _def true every non-empty keyword must match and the first miss returns false; with
    /// _def false the first hit returns true. Only the first min(Keywords.Count,
    /// MatchingPatterns.Count) pairs are checked, keyword 0 against first and every later keyword
    /// against second. Example: keywords ["", "hi"], both PartialMatch, first "title", second "hi
    /// there": index 0 is skipped, index 1 finds "hi" in "hi there", so the result is true.
    /// </summary>
    public bool IsKeyMatching(string first, string second, bool _def)
    {
      int l = Keywords.Count;
      int l2 = MatchingPatterns.Count;
      if (l > l2) l = l2;//<- cannot exceeds.
      // A null or empty second falls back to first, so single-text events compare every keyword
      // with the same string.
      if (second == null || second == "") second = first;
      string t = first;

      for (int i = 0; i < l; i++)
      {
        if (string.IsNullOrEmpty(Keywords[i]))
        {
          t = second;
          Console.WriteLine("keyword skipped");
          continue;
        }
        // A pattern value outside these four cases neither passes nor fails its keyword.
        switch (MatchingPatterns[i])
        {
          case TE3BaseLibraries.Enums.Trigger.MatchingPatterns.ExactMatch:
            if (_def)
            {if(t != Keywords[i])return false;}
            else
            {if(t == Keywords[i])return true;}
            break;
          case TE3BaseLibraries.Enums.Trigger.MatchingPatterns.PartialMatch:
            if (_def)
            {if(!t.Contains(Keywords[i]))return false;}
            else
            {if(t.Contains(Keywords[i]))return true;}
            break;
          case TE3BaseLibraries.Enums.Trigger.MatchingPatterns.ExactMatchIgnoreCase:
            // Ignore-case variants compare both sides lowered with ToLower, which uses the current
            // culture.
            if (_def)
            {if(t.ToLower() != Keywords[i].ToLower())return false;}
            else
            {if(t.ToLower() == Keywords[i].ToLower())return true;}
            break;
          case TE3BaseLibraries.Enums.Trigger.MatchingPatterns.PartialMatchIgnoreCase:
            if (_def)
            {if (!t.ToLower().Contains(Keywords[i].ToLower()))return false;}
            else
            {if(t.ToLower().Contains(Keywords[i].ToLower()))return true;}
            break;
        }
        t = second;
      }
      // Reaching the end means no keyword decided the result: true in all-must-match mode, where
      // every keyword matched or was skipped, and false in any-may-match mode.
      return _def;
    }
  }
  [Serializable]
  [DataContract(Namespace = "")]
  public class TE3SpecialTriggerSetting
  {
    /// <summary>
    /// Each dictionary is keyed by the name of an STrig enum member.
    /// </summary>
    [DataMember] public Dictionary<string, string> StringSettings { get; set; } = new Dictionary<string, string>();

    [DataMember] public Dictionary<string, int> IntSettings { get; set; } = new Dictionary<string, int>();

    [DataMember] public Dictionary<string, bool> BoolSettings { get; set; } = new Dictionary<string, bool>();

    /// <summary>
    /// Shows "*" for the hour when EveryHour is set and "?" for unset parts; hour 9 and minute 5
    /// give "9:5", without zero padding.
    /// </summary>
    public string ToStringAsTimer()
    {
      int? h = GetSettings(STrig.Ints.TimerHour);
      string hour = (GetSettings(STrig.Bools.EveryHour)) ? "*" : (h != null) ? h.ToString() : "?";
      int? min = GetSettings(STrig.Ints.TimerMinute);
      string minute = (min != null) ? min.ToString() : "?";
      return hour + ":" + minute;
    }

    /// <summary>
    /// An unset bound prints as empty text, so only a maximum of 10 shows as " &lt;-&gt; 10".
    /// </summary>
    public string ToStringAsIntRange()
    {
      int? min = GetSettings(STrig.Ints.IntMin);
      int? max = GetSettings(STrig.Ints.IntMax);
      return min + " <-> " + max;
    }

    public void SetSettings(STrig.Ints i, int num)
    {
      if (IntSettings.ContainsKey(i.ToString()))
      {
        IntSettings[i.ToString()] = num;
      }
      else
      {
        IntSettings.Add(i.ToString(), num);
      }
    }
    /// <summary>
    /// Decimal.ToInt32 truncates toward zero, so 3.9 is stored as 3, and throws OverflowException
    /// outside the int range.
    /// </summary>
    public void SetSettings(STrig.Ints i, decimal dec)
    {
      int inter = Decimal.ToInt32(dec);
      SetSettings(i, inter);
    }
    public void SetSettings(STrig.Strs s, string str)
    {
      if (StringSettings.ContainsKey(s.ToString()))
      {
        StringSettings[s.ToString()] = str;
      }
      else
      {
        StringSettings.Add(s.ToString(), str);
      }
    }
    public void SetSettings(STrig.Bools b, bool bl)
    {
      if (BoolSettings.ContainsKey(b.ToString()))
      {
        BoolSettings[b.ToString()] = bl;
      }
      else
      {
        BoolSettings.Add(b.ToString(), bl);
      }
    }

    public int? GetSettings(STrig.Ints i)
    {
      if (IntSettings.ContainsKey(i.ToString()))
      {
        return IntSettings[i.ToString()];
      }

      return null;
    }
    public string GetSettings(STrig.Strs s)
    {
      if (StringSettings.ContainsKey(s.ToString()))
      {
        return StringSettings[s.ToString()];
      }

      return null;
    }
    public bool GetSettings(STrig.Bools b)
    {
      return (BoolSettings.ContainsKey(b.ToString()) && BoolSettings[b.ToString()]);
    }

    /// <summary>
    /// Both bounds are inclusive and both must be set: with min 5 and max 10, 5 and 10 pass and 11
    /// fails; min above max matches nothing.
    /// </summary>
    public bool CheckNumericRange(int score)
    {
      int? min = GetSettings(STrig.Ints.IntMin);
      int? max = GetSettings(STrig.Ints.IntMax);
      return (min != null && max != null && score >= min && score <= max);
    }

    /// <summary>
    /// The every-hour path needs EveryHour in both this setting and the notifier plus an equal
    /// minute; otherwise hour and minute must both be set and equal the notifier's.
    /// </summary>
    public bool TimeCheck(TimerNotifier tn)
    {
      bool everyH = GetSettings(STrig.Bools.EveryHour);
      int? hour = GetSettings(STrig.Ints.TimerHour);
      int? minute = GetSettings(STrig.Ints.TimerMinute);

      if (everyH && tn.EveryHour && minute != null && minute == tn.Minute)
      {
        return true;
      }
      return (hour != null && hour == tn.Hour && minute != null && minute == tn.Minute);
    }

    /// <summary>
    /// Unset hour or minute become 0 in the notifier.
    /// </summary>
    public TimerNotifier GetTimerNotifier()
    {
      return new TimerNotifier
      {
        EveryHour = GetSettings(STrig.Bools.EveryHour),
        Hour = GetSettings(STrig.Ints.TimerHour) ?? default,
        Minute = GetSettings(STrig.Ints.TimerMinute) ?? default
      };
    }
  }
  [Serializable]
  [DataContract(Namespace = "")]
  public class TE3TwitchTrigger
  {
    [DataMember] public Type TType { get; set; } = Type.Void;

    /// <summary>
    /// Starts with one keyword set holding an empty keyword, which matches any text.
    /// </summary>
    [DataMember] public List<TE3TwitchTriggerKeyword> KeywordsIncludings { get; set; } = new List<TE3TwitchTriggerKeyword>{new TE3TwitchTriggerKeyword()};

    [DataMember] public TE3TwitchTriggerKeyword KeywordsExcluding { get; set; } = new TE3TwitchTriggerKeyword();

    [DataMember] public string RewardID { get; set; } = "";

    [DataMember] public bool IsEnabled { get; set; } = true;

    [DataMember] public TE3SpecialTriggerSetting Te3sts { get; set; } = new TE3SpecialTriggerSetting();

    public override string ToString()
    {
      // Reward types show their reward ID in parentheses before any keyword, text types show the
      // first keyword set, numeric types show their range and the timed type its time.
      switch (TType)
      {
        case Type.Reward:
        case Type.CustomPowerUp:
          if (!string.IsNullOrEmpty(RewardID)) return "(" + RewardID + ")";
          string s1 = (KeywordsIncludings.Count > 0) ? KeywordsIncludings[0].ToString() : string.Empty;
          return string.IsNullOrEmpty(s1)
            ? L13n.Tp("Trigger Settings", "* No Keyword *")
            : s1;
        case Type.Command:
        case Type.Chat:
        case Type.HighlightedMessage:
        case Type.GigantifiedEmoteMessage:
        case Type.AnimatedMessageSimmer:
        case Type.AnimatedMessageRainbowEclipse:
        case Type.AnimatedMessageCosmicAbyss:
          string s2 = (KeywordsIncludings.Count > 0) ? KeywordsIncludings[0].ToString() : string.Empty;
          return string.IsNullOrEmpty(s2)
            ? L13n.Tp("Trigger Settings", "* No Keyword *")
            : s2;

        case Type.Raid:
        case Type.Cheer:
        case Type.HypeBegin:
        case Type.HypeProgress:
        case Type.HypeEnd:
        case Type.SubGiftSender:
        case Type.ShoutOutReceived:
        case Type.BitsCombo:
          return Te3sts.ToStringAsIntRange();
        case Type.SpecTime:
          return Te3sts.ToStringAsTimer();
        default:
          return L13n.Tp("Trigger Settings", "* Anon Trigger *");
      }
    }

    /// <summary>
    /// Passes when at least one including set matches all its keywords and the excluding set
    /// matches none of its keywords.
    /// </summary>
    private bool KeyCheck(string s1, string s2)
    {
      bool isfound = false;
      foreach (var iki in KeywordsIncludings)
      {
        if (!iki.IsKeyMatching(s1, s2, true)) continue;
        isfound = true;
        break;
      }
      if (!isfound) return false;
      if (KeywordsExcluding.IsKeyMatching(s1, s2, false)) return false;
      return true;
    }

    private bool KeyCheck(string rid, string s1, string s2)
    {
      bool isfound = false;
      Console.WriteLine("keys: " + rid + ", [" + s1 + "], [" + s2 + "]; rid: " + RewardID);
      // A configured RewardID decides alone whether keywords are even checked: a different reward
      // ID fails at once.
      if (RewardID != "")
      {
        if (RewardID == rid)//if not equals, it should be false.. so nonsense check for keys.
          //https://community.twitch.tv/t5/Developer-Previews-Not-Yet-Supported/Support-Channel-Point-filtering-when-receiving-Custom-Power-up/td-p/5443633
        {
          // An empty s2 accepts; otherwise s2 is used for both text positions, so every keyword of
          // an including set is compared with it.
          return string.IsNullOrEmpty(s2) || KeyCheck(s2, s2);
        }

        return false;
      }
      
      // Without a RewardID this is the same keyword test as the two-text KeyCheck, on s1 and s2.
      foreach (var iki in KeywordsIncludings)
      {
        if (!iki.IsKeyMatching(s1, s2, true)) continue;
        isfound = true;
        break;
      }
      if (!isfound) return false;
      if (KeywordsExcluding.IsKeyMatching(s1, s2, false)) return false;
      return true;
    }

    /// <summary>
    /// The option's runtime type has to fit the trigger type: a List&lt;string&gt; for rewards and
    /// text events, an int for numeric ranges, a string for WatchStreak and a TimerNotifier for the
    /// timed type; anything else throws InvalidCastException, which is rethrown.
    /// </summary>
    public bool IsSuited(object option)
    {
      try
      {
        switch (TType)
        {
          case Type.Reward:
          case Type.CustomPowerUp://Reward = reward_id:title[0],input[1],title[2]
            //input = null -> title = input
            List<string> b = (List<string>)option;
            // The first item is passed as the reward ID and the next two as texts; a two-item list
            // is padded in place with a copy of its second item, so [id, "hello"] becomes [id,
            // "hello", "hello"] in the caller's list too.
            if (b.Count == 2) b.Add(b[1]);
            return KeyCheck(b[0], b[1], b[2]);
          case Type.Command:
          case Type.Chat:
          case Type.HighlightedMessage:
          case Type.GigantifiedEmoteMessage:
          case Type.AnimatedMessageSimmer:
          case Type.AnimatedMessageRainbowEclipse:
          case Type.AnimatedMessageCosmicAbyss:
            List<string> a = (List<string>)option;
            // A single-item list is padded in place with a copy of its text, changing the caller's
            // list.
            if (a.Count == 1) a.Add(a[0]);
            return KeyCheck(a[0],a[1]);

          case Type.Raid:
          case Type.Cheer:
          case Type.HypeBegin:
          case Type.HypeProgress:
          case Type.HypeEnd:
          case Type.SubGiftSender:
          case Type.ShoutOutReceived:
          case Type.BitsCombo:
            int il = (int)option;
            return Te3sts.CheckNumericRange(il);
          case Type.WatchStreak:
            // Text that does not parse as an int counts as 0, which passes only when the range
            // includes 0.
            int num = 0;
            if (Int32.TryParse((string)option, out int result))
            {
              num = result;
            }

            return Te3sts.CheckNumericRange(num);
          case Type.SpecTime://SpecialTimer TimerNotifier
            TimerNotifier tn = (TimerNotifier)option;
            return Te3sts.TimeCheck(tn);
        }

        // Trigger types with no case here match every event.
        return true;//default
      }
      catch
      {
        throw;
      }
    }
  }
  [Serializable]
  [DataContract(Namespace = "")]
  public class TE3SingleTriggerLine
  {
    [DataMember] public bool IsListedAsButton { get; set; } = false;

    [DataMember] public string TriggerLabel { get; set; } = "";

    [DataMember] public TE3TwitchTrigger Trigger { get; set; } = new TE3TwitchTrigger();

    [DataMember] public List<TE3Operation> TOps { get; set; } = new List<TE3Operation>();

    /// <summary>
    /// Neither XmlIgnore property is a DataMember, so these modes are not kept when the line is
    /// stored.
    /// </summary>
    [XmlIgnore] public bool ForceAnonMode { get; set; } = false;

    [XmlIgnore] public bool IgnoreCoolTime { get; set; } = false;

    [DataMember] 
    public int Priority { get; set; }

    public override string ToString()
    {
      if (!string.IsNullOrEmpty(TriggerLabel)) return TriggerLabel;
      return Trigger.ToString();
    }

    /// <summary>
    /// Anon mode switches to GetOperationsAnon, which skips the user lists; otherwise an operation
    /// is kept when the user is not in its cooldown by LoginID, passes its allowed list and does
    /// not hit its denied list. Survivors are sorted by ascending Priority, keeping the original
    /// order for equal priorities, and the list returned is the one from TE3GachaBox.GachaPom.
    /// </summary>
    public List<TE3Operation> GetOperations(TE3TwitchChatUserData userData, TE3CustomUserGroups userGroup)
    {
      try
      {
        if (ForceAnonMode) return GetOperationsAnon();
        List<TE3Operation> li;
        if (IgnoreCoolTime)
        {
          li = TOps.Where(x => (x.AllowedList.CheckStriction(userData, userGroup) && !x.DeniedList.CheckStriction(userData, userGroup))).OrderBy(x => x.Priority).ToList();
        }
        else
        {
          li = TOps.Where(x => !x.Te3CoolTimer.IsCoolTimeNow(userData.LoginID))
            .Where(x => (x.AllowedList.CheckStriction(userData, userGroup) && !x.DeniedList.CheckStriction(userData, userGroup)))
            .OrderBy(x => x.Priority).ToList();
        }

        TE3GachaBox gb = new TE3GachaBox(li);
        return gb.GachaPom();
      }
      catch
      {
        throw;
      }
    }

    public List<TE3Operation> GetOperationsAnon()
    {
      try
      {
        List<TE3Operation> li;
        if (IgnoreCoolTime)
        {
          li = TOps.OrderBy(x => x.Priority).ToList();
        }
        else
        {
          // Only the cooldown check that takes no user remains; allowed and denied lists are not
          // consulted in this mode.
          li = TOps.Where(x => !x.Te3CoolTimer.IsCoolTimeNowAnon()).OrderBy(x => x.Priority).ToList();
        }
        TE3GachaBox gb = new TE3GachaBox(li);
        return gb.GachaPom();
      }
      catch
      {
        throw;
      }
    }

    public TE3SingleTriggerLine Copy()
    {
      return DeepCopy.From(this);
    }
  }
}
