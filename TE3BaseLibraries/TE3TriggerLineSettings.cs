/*
 * Keeps trigger lines grouped by trigger type, persists them as one unindented UTF-8 XML file, and
 * filters them for lookup. LoadFrom fixes the file that Save later writes. Before Save overwrites
 * that file, the existing file is moved into a sibling backup folder that keeps at most fifty
 * timestamped copies. SearchTriggers and SearchTriggersByName return new filtered lists, while
 * GetTriggersByType hands out the stored list itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;			// for FileStream
using System.Runtime.Serialization;	// for Serialize/Deserialize
using System.Xml;			// for XmlWriter/XmlReader


namespace TE3BaseLibraries
{
  public class TE3TriggerLineSettings
  {
    public Dictionary<TE3BaseLibraries.Enums.Trigger.Type, List<TE3SingleTriggerLine>> twitchEventTriggers = new Dictionary<TE3BaseLibraries.Enums.Trigger.Type, List<TE3SingleTriggerLine>>();
    /// <summary>
    /// Set only by LoadFrom; while it is null, Save does nothing.
    /// </summary>
    private string saveFile = null;
    public void Save()
    {
      if(saveFile != null)
      {
        if (File.Exists(saveFile)) BackUp();
        SaveAs(saveFile);
      }
    }
    private void BackUp()
    {
      if (saveFile != null)
      {
        string bckdir = saveFile + ".backup/";
        if (Directory.Exists(bckdir) == true)
        {
          string[] _ofns = Directory.GetFiles(bckdir, "*.xml", SearchOption.TopDirectoryOnly);
          string[] _ofns2 = Directory.GetFiles(bckdir, "*.bk", SearchOption.TopDirectoryOnly);
          List<string> _ofns3 = new List<string>();
          _ofns3.AddRange(_ofns);
          _ofns3.AddRange(_ofns2);
          if (_ofns3.Count > 0)
          {
            _ofns3.Sort();
            // Names are timestamps, so sorting puts the oldest first. Deleting all but the last 49
            // leaves room for the copy added below: for example, 52 files lose the three oldest
            // and 50 remain.
            for(int i = 0; i <  _ofns3.Count-49; i++)
            {
              File.Delete(_ofns3[i]);
            }
          }
        }
        else Directory.CreateDirectory(bckdir);
        try
        {
          string newfile = bckdir + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";
          while(File.Exists(newfile)) newfile += ".bk";
          // Moving rather than copying frees the path for SaveAs. Any failure here is swallowed,
          // and the save still goes ahead.
          System.IO.File.Move(saveFile, newfile);
        }
        catch { }
      }
    }
    public void SaveAs(string fname)
    {
      XmlWriter w = null;
      try
      {
        DataContractSerializer     ser = new DataContractSerializer(this.twitchEventTriggers.GetType());
        XmlWriterSettings settings = new XmlWriterSettings();

        settings.Encoding = new UTF8Encoding(false);
        settings.Indent = false;

        w = XmlWriter.Create(fname, settings);

        ser.WriteObject(w, this.twitchEventTriggers);
        w.Close();
      }
      catch { throw; }
      finally
      {
        if (w != null)
        {
          w.Close();
        }
      }
    }
    public void LoadFrom(string fname)
    {
      // Set before the existence check, so loading a missing file still makes it the save target
      // while leaving the triggers unchanged.
      if(saveFile == null) saveFile = fname;
      XmlReader r = null;
      try
      {
        if (File.Exists(fname) == false)
        {
          return;
        }

        DataContractSerializer ser = new DataContractSerializer(this.twitchEventTriggers.GetType());
        r = XmlReader.Create(fname);

        twitchEventTriggers = (Dictionary<TE3BaseLibraries.Enums.Trigger.Type, List<TE3SingleTriggerLine>>)ser.ReadObject(r);
        r.Close();
        // After a successful read, this also replaces a save target set by an earlier load.
        saveFile = fname;
      }
      catch { throw; }
      finally
      {
        if (r != null)
        {
          r.Close();
        }
      }
    }



    public List<TE3SingleTriggerLine> SearchTriggers(TE3BaseLibraries.Enums.Trigger.Type tt, object _option = null)
    {
      List<TE3SingleTriggerLine> ans = new List<TE3SingleTriggerLine>();
      // A type with no entry yields an empty list instead of throwing.
      if (!twitchEventTriggers.ContainsKey(tt)) return ans;
      switch (tt)
      {
        case Enums.Trigger.Type.Command:
        case Enums.Trigger.Type.Chat:
        case Enums.Trigger.Type.Reward:
        case Enums.Trigger.Type.HighlightedMessage:
        case Enums.Trigger.Type.GigantifiedEmoteMessage:
        case Enums.Trigger.Type.AnimatedMessageSimmer:
        case Enums.Trigger.Type.AnimatedMessageRainbowEclipse:
        case Enums.Trigger.Type.AnimatedMessageCosmicAbyss:
        case Enums.Trigger.Type.CustomPowerUp:
          {
            ans = twitchEventTriggers[tt].Where(x => x.Trigger.IsEnabled == true && x.Trigger.TType == tt && x.Trigger.IsSuited(_option) == true).ToList();
            break;
          }
        case Enums.Trigger.Type.SubGiftSender:
        case Enums.Trigger.Type.Raid:
        case Enums.Trigger.Type.Cheer:
        case Enums.Trigger.Type.WatchStreak:
        case Enums.Trigger.Type.HypeBegin:
        case Enums.Trigger.Type.HypeProgress:
        case Enums.Trigger.Type.HypeEnd:
        case Enums.Trigger.Type.ShoutOutReceived:
        case Enums.Trigger.Type.BitsCombo:
          {
            ans = twitchEventTriggers[tt].Where(x => x.Trigger.IsEnabled == true && x.Trigger.TType == tt && x.Trigger.IsSuited(_option) == true).ToList();
            break;
          }
        case Enums.Trigger.Type.SpecTime:
          {
            ans = twitchEventTriggers[tt].Where(x => x.Trigger.IsEnabled == true && x.Trigger.TType == tt && x.Trigger.IsSuited(_option) == true).ToList();
            break;
          }
        // Types not listed above skip IsSuited, so _option is ignored for them.
        default:
          {
            ans = twitchEventTriggers[tt].Where(x => x.Trigger.IsEnabled == true && x.Trigger.TType == tt).ToList();
            break;
          }
      }
      return ans;
    }
    public List<TE3SingleTriggerLine> SearchTriggersByName(string name)
    {
      // Matches across every type, keeping only button lines that are enabled and whose label
      // equals name exactly.
      return twitchEventTriggers.Values.SelectMany(x => x.Where(y => y.IsListedAsButton==true && y.Trigger.IsEnabled == true && y.TriggerLabel==name)).ToList();
    }
    public List<TE3SingleTriggerLine> GetTriggersByType(TE3BaseLibraries.Enums.Trigger.Type _type)
    {
      // Creates a missing entry and returns the stored list, so callers adding to it change what
      // Save writes.
      if (!twitchEventTriggers.ContainsKey(_type)) twitchEventTriggers.Add(_type, new List<TE3SingleTriggerLine>());
      return twitchEventTriggers[_type];
    }
  }
}
