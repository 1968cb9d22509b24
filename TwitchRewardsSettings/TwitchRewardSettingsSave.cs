using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text;
using System.Runtime.Serialization.Json;

namespace TwitchRewardsSettings
{
    /// <summary>
    /// A class containing a list of TwitchRewardLine.
    /// </summary>
    [DataContract(Namespace = "")]
    public class TwitchExecSettings
    {
        [DataMember] public decimal GlobalCoolTime;   //ch-point reward globalCT
        [DataMember] public decimal UserCoolTime;     //ch-point reward userCT
        /// <summary>
        /// The comparer is not serialized. A loaded object gets the dictionary that the serializer
        /// builds, and its ordering is not defined by this initializer.
        /// </summary>
        [DataMember] public SortedDictionary<TRTrigger, List<TwitchRewardLine>> trllist = new SortedDictionary<TRTrigger, List<TwitchRewardLine>>(new TRTriggerComparer());                           //channel-point reward triggers list
        [DataMember] public SortedDictionary<TRTrigger, List<TwitchCommandLine>> tcllist = new SortedDictionary<TRTrigger, List<TwitchCommandLine>>(new TRTriggerComparer());                           //chatcommand triggers list
    }
    /// <summary>
    /// A class that stores information in DataConnection format. This is the main data structure of the media settings.
    /// </summary>
    public class TwitchExecSettingsInfo
    {
        /// <summary>
        /// Default GlobalCooldownTime for channelpoint reward triggers.
        /// </summary>
        public decimal DefaultGlobalCoolTime
        {
            get
            {
                return tes.GlobalCoolTime;
            }
            set
            {
                tes.GlobalCoolTime = value;
            }
        }
        /// <summary>
        /// Default UserCooldownTime for channelpoint reward triggers.
        /// </summary>
        public decimal DefaultUserCoolTime
        {
            get
            {
                return tes.UserCoolTime;
            }
            set
            {
                tes.UserCoolTime = value;
            }
        }
        /// <summary>
        /// A fresh instance starts with empty dictionaries and cooldowns of 0.
        /// </summary>
        TwitchExecSettings tes = new TwitchExecSettings();
        string savefile = "";

        public TwitchExecSettingsInfo()
        {
        }
        /// <summary>
        /// Set Datapart
        /// </summary>
        /// <param name="t"></param>
        public TwitchExecSettingsInfo(TwitchExecSettings t)
        {
            tes = t;
        }

        /// <summary>
        /// Generate TagText that is not in tagused
        /// </summary>
        /// <param name="tagused"></param>
        /// <returns></returns>
        public string GetUniqueTag(List<string> tagused)
        {
            // Gives "_", "__", "___", and so on, until a value is unused. Real tags starting with
            // '_' are prefixed with '.', so generated tags never collide with them.
            string uniqueTag = "_";
            while (tagused.Contains(uniqueTag))
            {
                uniqueTag += "_";
            }
            return uniqueTag;
        }
        /// <summary>
        /// Returns a list of all channelpoint reward trigger names.
        /// </summary>
        public List<TRTrigger> RewardKeys()
        {
            return new List<TRTrigger>(tes.trllist.Keys);
        }
        /// <summary>
        /// Returns a list of all chat command trigger names.
        /// </summary>
        public List<TRTrigger> CommandKeys()
        {
            return new List<TRTrigger>(tes.tcllist.Keys);
        }
        /// <summary>
        /// Returns the value corresponding to the channelpoint reward trigger with the specified name.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public List<TwitchRewardLine> GetTwitchRewardLinesFromKey(TRTrigger key)
        {
            // On a miss, it retries with the name only and empty text. This lets a redemption
            // carrying a message find a reward registered by name alone. It returns null if
            // neither key exists.
            if (!this.HasRewardKey(key))
            {
                return GetTwitchRewardLinesFromKey(key.triggerName);
            }
            return tes.trllist[key];
        }
        /// <summary>
        /// Returns the value corresponding to the specified channelpoint reward triggers name.
        /// </summary>
        /// <param name="keystr"></param>
        /// <returns></returns>
        public List<TwitchRewardLine> GetTwitchRewardLinesFromKey(string keystr)
        {
            TRTrigger key = new TRTrigger(keystr, "");
            if (!HasRewardKey(key))
            {
                return null;
            }
            return tes.trllist[key];
        }
        /// <summary>
        /// Randomly select the ChannelPointReward value corresponding to the specified key name according to the weight.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public List<TwitchRewardLine> GetTwitchRewardLinesFromKeyWithOdds(TRTrigger key)
        {
            // Lines without weight are always returned. Weighted lines are grouped by (box, tag),
            // and exactly one tag group per box is drawn with probability proportional to the
            // summed weight of that group. Each empty tag gets its own unique tag, so untagged
            // lines form single-line groups. Throws NullReferenceException when the key is
            // unknown, because rewardlist is null.
            List<TwitchRewardLine> rewardlist = this.GetTwitchRewardLinesFromKey(key);
            List<TwitchRewardLine> retlist = new List<TwitchRewardLine>();
            List<string> boxes = new List<string>();
            List<string> tags = new List<string>();
            var wlist = new Dictionary<TRBoxTagSets, decimal>();
            var twlist = new Dictionary<TRBoxTagSets, List<TwitchRewardLine>>();
            var boxWeights = new Dictionary<string, decimal>();
            Random rd = new Random();

            foreach (TwitchRewardLine twl in rewardlist)
            {
                if (twl.HasWeight())
                {
                    string tag = twl.Tag;
                    if (tag.Length > 0 && tag[0] == '_')
                    {
                        tag = "." + tag;
                    }
                    if (tag == "")
                    {
                        tag = this.GetUniqueTag(tags);
                    }
                    if (!tags.Contains(tag))
                    {
                        tags.Add(tag);
                    }
                    var btt = new TRBoxTagSets(twl.Box, tag);
                    if (!boxes.Contains(twl.Box))
                    {
                        boxes.Add(twl.Box);
                    }
                    if (boxWeights.ContainsKey(btt.Box))
                    {
                        boxWeights[btt.Box] += twl.Weight;
                    }
                    else
                    {
                        boxWeights.Add(btt.Box, twl.Weight);
                    }
                    if (wlist.ContainsKey(btt))
                    {
                        wlist[btt] += twl.Weight;
                        twlist[btt].Add(twl);
                    }
                    else
                    {
                        wlist.Add(btt, twl.Weight);
                        twlist.Add(btt, new List<TwitchRewardLine>());
                        twlist[btt].Add(twl);
                    }
                }
                else
                {
                    retlist.Add(twl);
                }
            }
            List<TRBoxTagSets> selFroms = new List<TRBoxTagSets>(wlist.Keys);
            foreach (string box in boxes)
            {
                TRBoxTagSets selected = null;
                // Draws an integer from 1 to the box total. ToInt32 truncates fractional weights.
                // Example: total 300 gives a draw from 1 to 300.
                decimal wSumRemain = rd.Next(0, decimal.ToInt32(boxWeights[box])) + 1;
                // Every group of this box is removed from selFroms, even after a selection, so i
                // only advances past other boxes. The groups of a box are visited in dictionary
                // enumeration order.
                for (int i = 0; i < selFroms.Count; )
                {
                    if (selFroms[i].Box == box)
                    {
                        var tg = selFroms[i];
                        selFroms.Remove(tg);
                        if(wSumRemain < 1)
                        {
                            continue;
                        }
                        // Subtracts each group's weight in turn. The group that brings the
                        // remainder below 1 is chosen. Example: groups 100 and 200 with a draw of
                        // 150 give 50, then -150, so the second group is chosen.
                        wSumRemain -= wlist[tg];
                        if (wSumRemain < 1 )
                        {
                            selected = tg;
                        }
                    }
                    else
                    {
                        i++;
                    }
                }
                if (selected != null)
                {
                    retlist.AddRange(twlist[selected]);
                }
            }
            return retlist;
        }
        /// <summary>
        /// Randomly select the ChannelPointReward value corresponding to the specified key name according to the weight.
        /// </summary>
        /// <param name="keystr"></param>
        /// <returns></returns>
        public List<TwitchRewardLine> GetTwitchRewardLinesFromKeyWithOdds(string keystr)
        {
            var key = new TRTrigger(keystr, "");
            return GetTwitchRewardLinesFromKeyWithOdds(key);
        }
        /// <summary>
        /// Returns the value corresponding to the specified chat command trigger name.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public List<TwitchCommandLine> GetTwitchCommandLinesFromKey(TRTrigger key)
        {
            if (!this.HasCommandKey(key) )
            {
                return GetTwitchCommandLinesFromKey(key.triggerName);
            }
            return tes.tcllist[key];
        }
        /// <summary>
        /// Returns the value corresponding to the specified chat command trigger name.
        /// </summary>
        /// <param name="keystr"></param>
        /// <returns></returns>
        public List<TwitchCommandLine> GetTwitchCommandLinesFromKey(string keystr)
        {
            var key = new TRTrigger(keystr, "");
            if (!HasCommandKey(key))
            {
                return null;
            }
            return tes.tcllist[key];
        }
        /// <summary>
        /// Randomly select the ChatCommand value corresponding to the specified key name according to the weight.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public List<TwitchCommandLine> GetTwitchCommandLinesFromKeyWithOdds(TRTrigger key)
        {
            // Same weighted draw as the reward version, applied to chat commands. It throws on an
            // unknown key.
            List<TwitchCommandLine> commandlist = this.GetTwitchCommandLinesFromKey(key);
            List<TwitchCommandLine> retlist = new List<TwitchCommandLine>();
            List<string> boxes = new List<string>();
            List<string> tags = new List<string>();
            var wlist = new Dictionary<TRBoxTagSets, decimal>();
            var twlist = new Dictionary<TRBoxTagSets, List<TwitchCommandLine>>();
            var boxWeights = new Dictionary<string, decimal>();
            Random rd = new Random();

            foreach (TwitchCommandLine twl in commandlist)
            {
                if (twl.HasWeight())
                {
                    string tag = twl.Tag;
                    if (tag.Length > 0 && tag[0] == '_')
                    {
                        tag = "." + tag;
                    }
                    if (tag == "")
                    {
                        tag = this.GetUniqueTag(tags);
                    }
                    if (!tags.Contains(tag))
                    {
                        tags.Add(tag);
                    }
                    var btt = new TRBoxTagSets(twl.Box, tag);
                    if (!boxes.Contains(twl.Box))
                    {
                        boxes.Add(twl.Box);
                    }
                    if (boxWeights.ContainsKey(btt.Box))
                    {
                        boxWeights[btt.Box] += twl.Weight;
                    }
                    else
                    {
                        boxWeights.Add(btt.Box, twl.Weight);
                    }
                    if (wlist.ContainsKey(btt))
                    {
                        wlist[btt] += twl.Weight;
                        twlist[btt].Add(twl);
                    }
                    else
                    {
                        wlist.Add(btt, twl.Weight);
                        twlist.Add(btt, new List<TwitchCommandLine>());
                        twlist[btt].Add(twl);
                    }
                }
                else
                {
                    retlist.Add(twl);
                }
            }
            List<TRBoxTagSets> selFroms = new List<TRBoxTagSets>(wlist.Keys);
            foreach (string box in boxes)
            {
                TRBoxTagSets selected = null;
                // Draws from 1 to the truncated integer total weight of the box.
                decimal wSumRemain = rd.Next(0, decimal.ToInt32(boxWeights[box])) + 1;
                for (int i = 0; i < selFroms.Count; )
                {
                    if (selFroms[i].Box == box)
                    {
                        var tg = selFroms[i];
                        selFroms.Remove(tg);
                        if (wSumRemain < 1)
                        {
                            continue;
                        }
                        wSumRemain -= wlist[tg];
                        if (wSumRemain < 1)
                        {
                            selected = tg;
                        }
                    }
                    else
                    {
                        i++;
                    }
                }
                if (selected != null)
                {
                    retlist.AddRange(twlist[selected]);
                }
            }
            return retlist;

        }
        /// <summary>
        /// Randomly select the ChatCommand value corresponding to the specified key name according to the weight.
        /// </summary>
        /// <param name="keystr"></param>
        /// <returns></returns>
        public List<TwitchCommandLine> GetTwitchCommandLinesFromKeyWithOdds(string keystr)
        {
            TRTrigger key = new TRTrigger(keystr, "");
            return GetTwitchCommandLinesFromKeyWithOdds(key);
        }
        /// <summary>
        /// Add or renew triggers of channelpoint rewards after arrangement.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="trl"></param>
        public void AddRewardLine(TRTrigger key, List<TwitchRewardLine> trl)
        {
            AddOrUpdateRewardLine(key, trl);
        }
        /// <summary>
        /// Add or renew triggers of channelpoint rewards after arrangement.
        /// </summary>
        /// <param name="keytext"></param>
        /// <param name="trl"></param>
        public void AddRewardLine(string keytext, List<TwitchRewardLine> trl)
        {
            AddOrUpdateRewardLine(keytext, trl);
        }
        /// <summary>
        /// Update triggers of channelpoint rewards after arrangement.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="trl"></param>
        public void UpdateRewardLine(TRTrigger key, List<TwitchRewardLine> trl)
        {
            AddOrUpdateRewardLine(key, trl);
        }
        /// <summary>
        /// Update triggers of channelpoint rewards after arrangement.
        /// </summary>
        /// <param name="keytext"></param>
        /// <param name="trl"></param>
        public void UpdateRewardLine(string keytext, List<TwitchRewardLine> trl)
        {
            AddOrUpdateRewardLine(keytext, trl);
        }
        /// <summary>
        /// A list is stored by reference, not copied, so later edits by the caller change the
        /// stored settings.
        /// </summary>
        void AddOrUpdateRewardLine(TRTrigger key, List<TwitchRewardLine> trl)
        {
            if (this.HasRewardKey(key))
            {
                this.tes.trllist[key] = trl;
            }
            else
            {
                this.tes.trllist.Add(key, trl);
            }
        }
        void AddOrUpdateRewardLine(string keytext, List<TwitchRewardLine> trl)
        {
            // A string key always has empty triggerText, so it cannot reach an entry stored with a
            // message text.
            var key = new TRTrigger(keytext);
            AddOrUpdateRewardLine(key, trl);
        }
        /// <summary>
        /// Delete the trigger linked to the specified channelpoint reward.
        /// </summary>
        /// <param name="key"></param>
        public void RemoveRewardLine(TRTrigger key)
        {
            if (this.HasRewardKey(key))
            {
                this.tes.trllist.Remove(key);
            }
        }
        /// <summary>
        /// Delete the trigger linked to the specified channelpoint reward.
        /// </summary>
        /// <param name="keytext"></param>
        public void RemoveRewardLine(string keytext)
        {
            RemoveRewardLine(new TRTrigger(keytext) );
        }
        /// <summary>
        /// Delete the trigger linked to the specified chat command.
        /// </summary>
        /// <param name="key"></param>
        public void RemoveCommandLine(TRTrigger key)
        {
            if (this.HasCommandKey(key))
            {
                this.tes.tcllist.Remove(key);
            }
        }
        /// <summary>
        /// Delete the trigger linked to the specified chat command.
        /// </summary>
        /// <param name="keytext"></param>
        public void RemoveCommandLine(string keytext)
        {
            RemoveCommandLine(new TRTrigger(keytext));
        }
        /// <summary>
        /// Returns the number of linked chat commands and channelpoint rewards.
        /// </summary>

        public long ExecCount()
        {
            // Counts triggers, not the lines under them.
            return tes.trllist.Count + tes.tcllist.Count;
        }
        /// <summary>
        /// Add or renew triggers of chat commands after arrangement.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="tcl"></param>
        public void AddCommandLine(TRTrigger key, List<TwitchCommandLine> tcl)
        {
            AddOrUpdateCommandLine(key, tcl);
        }
        /// <summary>
        /// Add or renew triggers of chat commands after arrangement.
        /// </summary>
        /// <param name="keytext"></param>
        /// <param name="tcl"></param>
        public void AddCommandLine(string keytext, List<TwitchCommandLine> tcl)
        {
            AddOrUpdateCommandLine(keytext, tcl);
        }
        /// <summary>
        /// Updatetriggers of chat commands after arrangement.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="tcl"></param>
        public void UpdateCommandLine(TRTrigger key, List<TwitchCommandLine> tcl)
        {
            AddOrUpdateCommandLine(key, tcl);
        }
        /// <summary>
        /// Updatetriggers of chat commands after arrangement.
        /// </summary>
        /// <param name="keytext"></param>
        /// <param name="tcl"></param>
        public void UpdateCommandLine(string keytext, List<TwitchCommandLine> tcl)
        {
            AddOrUpdateCommandLine(keytext, tcl);
        }
        void AddOrUpdateCommandLine(TRTrigger key, List<TwitchCommandLine> tcl)
        {
            if (this.HasCommandKey(key))
            {
                this.tes.tcllist[key] = tcl;
            }
            else
            {
                this.tes.tcllist.Add(key, tcl);
            }
        }
        void AddOrUpdateCommandLine(string keytext, List<TwitchCommandLine> tcl)
        {
            var key = new TRTrigger(keytext);
            AddOrUpdateCommandLine(key, tcl);
        }
        /// <summary>
        /// Returns whether the trigger corresponding channelpoint reward exists.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool HasRewardKey(TRTrigger key)
        {
            return tes.trllist.ContainsKey(key);
        }
        /// <summary>
        /// Returns whether the trigger corresponding channelpoint reward exists.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool HasRewardKey(string key)
        {
            return tes.trllist.ContainsKey(new TRTrigger(key));
        }
        /// <summary>
        /// Returns whether the chat command with the specified trigger exists.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool HasCommandKey(TRTrigger key)
        {
            return tes.tcllist.ContainsKey(key);
        }
        /// <summary>
        /// Returns whether the chat command with the specified trigger exists.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool HasCommandKey(string key)
        {
            return tes.tcllist.ContainsKey(new TRTrigger(key));
        }
        /// <summary>
        /// From the name of the specified channelpoint reward, a list of linked media triggers is returned using json format.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetRewardLinesAsJson(TRTrigger key)
        {
            // The existence check uses the exact key. The draw itself can run the name-only
            // fallback, but it is not reached here for a missing key. Each call performs a new
            // random draw, so repeated calls can return different lines.
            if (!HasRewardKey(key))
            {
                return "";
            }
            string json;
            var serializer = new DataContractJsonSerializer(typeof(List<TwitchRewardLine>));
            using (var memoryStream = new MemoryStream())
            {
                serializer.WriteObject(memoryStream, this.GetTwitchRewardLinesFromKeyWithOdds(key));
                // The serializer writes UTF-8 by default, so decoding with UTF8 keeps non-ASCII
                // text intact.
                json = Encoding.UTF8.GetString(memoryStream.ToArray());
            }
            return json;
        }
        /// <summary>
        /// From the name of the specified channelpoint reward, a list of linked media triggers is returned using json format.
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public string GetRewardLinesAsJson(string keyName)
        {
            TRTrigger key = new TRTrigger(keyName);
            return GetRewardLinesAsJson(key);
        }
        /// <summary>
        /// From the name of the specified chat command, a list of strings linked to media triggers is returned using json format.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetCommandLinesAsJson(TRTrigger key)
        {
            // Returns "" instead of JSON when the exact trigger is absent.
            if(!HasCommandKey(key) )
            {
                return "";
            }
            string json;
            var serializer = new DataContractJsonSerializer(typeof(List<TwitchCommandLine>));
            using (var memoryStream = new MemoryStream())
            {
                serializer.WriteObject(memoryStream, this.GetTwitchCommandLinesFromKeyWithOdds(key));
                json = Encoding.UTF8.GetString(memoryStream.ToArray());
            }
            return json;
        }
        /// <summary>
        /// From the name of the specified chat command, a list of strings linked to media triggers is returned using json format.
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public string GetCommandLinesAsJson(string keyName)
        {
            TRTrigger key = new TRTrigger(keyName);
            return GetCommandLinesAsJson(key);
        }
        /// <summary>
        /// Writes the settings data to the specified file as XML.
        /// </summary>
        /// <param name="filename"></param>
        public void SaveAs(string filename)
        {
            XmlWriter writer = null;
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(TwitchExecSettings));
                // UTF8Encoding(false) omits the byte order mark from the saved file.
                XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false) };
                writer = XmlWriter.Create(filename, settings);
                serializer.WriteObject(writer, this.tes);
                // Closing inside try flushes before success. The finally block closes again, which
                // XmlWriter tolerates.
                writer.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
        /// <summary>
        /// Writes the settings data as XML to the currently opened file.
        /// </summary>
        public void Save()
        {
            // Creates an empty file first so that the File.Exists check passes. An empty savefile
            // leads to FileNotFoundException.
            if (!File.Exists(savefile) && savefile!="")
            {
                FileStream fs = File.Create(savefile);
                fs.Close();
            }
            if (File.Exists(savefile))
            {
                this.SaveAs(savefile);
                return;
            }
            throw new FileNotFoundException();
        }
        /// <summary>
        /// Returns / sets the name of the currently opened file.
        /// </summary>
        public string SaveFile
        {
            get
            {
                return savefile;
            }

            set
            {
                savefile = value;
            }
        }

        public void LoadFrom(string filename)
        {
            XmlReader reader = null;
            try
            {
                // savefile is set before reading, so a failed load still changes the target of
                // Save, while tes keeps its old data.
                savefile = filename;
                var serializer = new DataContractSerializer(typeof(TwitchExecSettings));
                reader = XmlReader.Create(filename);
                // Replaces the whole settings object. Dictionaries and references obtained earlier
                // no longer reflect the loaded data.
                this.tes = (TwitchExecSettings)serializer.ReadObject(reader);
                reader.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
    }
}
