/*
 * Keeps chat user records in memory, indexed twice: by login ID and, when set, by internal ID,
 * with both dictionaries sharing the same objects. LoadDir fills both indexes from every
 * *.userinfo XML file in a directory and reports each failure through ErrorReporter instead of
 * throwing. SaveFor and AddUserData write records back, and both go through DirName: SaveFor
 * updates it and AddUserData saves into it. A separate class stores named groups as lists of ID
 * strings in one XML file, remembering that file for later saves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;

namespace TE3BaseLibraries
{
	public class TE3TwitchChatUserDataList
	{
		/// <summary>
		/// Exposes the live login-ID dictionary, not a copy, so changes made through it bypass the
		/// internal-ID index and any saving.
		/// </summary>
		public Dictionary<string, TE3TwitchChatUserData> UserList => KeyAsUserIDList;
		private readonly Dictionary<string, TE3TwitchChatUserData> KeyAsUserIDList =
			new Dictionary<string, TE3TwitchChatUserData>();

		/// <summary>
		/// Holds only records with a non-empty InternalID, pointing at the same objects as the
		/// login-ID index.
		/// </summary>
		private readonly Dictionary<string, TE3TwitchChatUserData> KeyAsinternalIDList =
			new Dictionary<string, TE3TwitchChatUserData>();

		/// <summary>
		/// Updated by SaveFor and by a LoadDir that gets past enumeration; AddUserData writes each
		/// record into this directory.
		/// </summary>
		public String DirName = "./users/";

		public class ErrorObject
		{
			public Exception E { get; set; }
			public string OptionText { get; set; }
		}
		public delegate void ErrorHandler(object sender, ErrorObject eo);

		/// <summary>
		/// Raised once per unreadable file during LoadDir, and once if enumerating the directory
		/// itself fails; with no subscriber nothing is reported.
		/// </summary>
		public event ErrorHandler ErrorReporter;
		public List<string> GetAllUserIDList()
		{
			return KeyAsUserIDList.Keys.ToList();
		}

		public void LoadDir(string dirName)
		{
			try
			{
				var list = Directory.EnumerateFiles(dirName, "*.userinfo");
				foreach (var fname in list)
				{
					XmlReader reader = null;
					try
					{
						var ds = new DataContractSerializer(typeof(TE3TwitchChatUserData));
						reader = XmlReader.Create(fname);
						var data = (TE3TwitchChatUserData)ds.ReadObject(reader);
						reader.Close();
						// A later file with the same LoginID replaces the earlier entry, so
						// enumeration order decides which record wins.
						if (!KeyAsUserIDList.ContainsKey(data.LoginID))
							KeyAsUserIDList.Add(data.LoginID, data);
						else
							KeyAsUserIDList[data.LoginID] = data;
						if (data.InternalID != null && data.InternalID.Length > 0)
						{
							if (!KeyAsinternalIDList.ContainsKey(data.InternalID))
								KeyAsinternalIDList.Add(data.InternalID, data);
							else
								KeyAsinternalIDList[data.InternalID] = data;

						}
					}
					catch (Exception e)
					{
						var eo = new ErrorObject { E = e, OptionText = " target-file: " + fname };
						ErrorReporter?.Invoke(this, eo);
					}
					finally
					{
						// Covers the case where ReadObject throws before the Close above.
						reader?.Close();
					}
				}
				// Still reached when individual files fail, but skipped if enumeration throws, so
				// DirName then keeps its old value.
				DirName = dirName;
			}
			catch (Exception e)
			{
				var eo = new ErrorObject { E = e, OptionText = "" };
				ErrorReporter?.Invoke(this, eo);
			}
		} 

		public void SaveFor(string dirName)
		{
			foreach (var key in KeyAsUserIDList.Keys)
			{
				KeyAsUserIDList[key].SaveSingleFile(dirName);
			}
			DirName = dirName;
		}

		public TE3TwitchChatUserData SearchFromUserID(string userID)
		{
			// A null ID yields a fresh placeholder record instead of a lookup; unknown IDs return
			// null.
			if (userID == null)
				return new TE3TwitchChatUserData() { DisplayName = "TEST", LoginID = "TestID", NickName = "TESTNICK" };
			return KeyAsUserIDList.ContainsKey(userID) ? KeyAsUserIDList[userID] : null;
		}

		public TE3TwitchChatUserData SearchFromInternalID(string internalID)
		{
			return KeyAsinternalIDList.ContainsKey(internalID) ? KeyAsinternalIDList[internalID] : null;
		}

		public void AddUserData(TE3TwitchChatUserData userData)
		{
			// Indexer assignment adds or replaces, so re-adding a login ID overwrites the previous
			// record.
			KeyAsUserIDList[userData.LoginID] = userData;
			if (!string.IsNullOrEmpty(userData.InternalID))
				KeyAsinternalIDList[userData.InternalID] = userData;
			userData.SaveSingleFile(DirName);
		}


	}

	public class TE3CustomUserGroups
	{
		public Dictionary<string, List<string>> CustomUserGroup { get; set; } = new Dictionary<string, List<string>>();

		private string savefile;

		public List<string> GetAllCustomUserGroupKeys()
		{
			return CustomUserGroup.Keys.ToList();
		}

		public List<string> GetCustomUserGroup(string groupName)
		{
			// Unknown groups give a new empty list, so callers can test membership without a null
			// check; changes to that list are not stored.
			return CustomUserGroup.ContainsKey(groupName) ? CustomUserGroup[groupName] : new List<string>();
		}

		public void Save()
		{
			if (savefile != null)
				SaveAs(savefile);
		}

		public void SaveAs(string fname)
		{
			XmlWriter writer = null;
			try
			{
				var serializer = new DataContractSerializer(typeof(Dictionary<string, List<string>>));
				var setting = new XmlWriterSettings
				{
					Encoding = new System.Text.UTF8Encoding(false),
					Indent = true
				};
				writer = XmlWriter.Create(fname, setting);
				serializer.WriteObject(writer, CustomUserGroup);
				writer.Close();
			}
			catch
			{
				throw;
			}
			finally
			{
				writer?.Close();
			}
		}

		public void LoadFrom(string fname)
		{
			// The first name is remembered even when the file does not exist yet, so a later Save
			// creates it there.
			if (savefile == null)
				savefile = fname;
			XmlReader reader = null;
			try
			{
				if (!File.Exists(fname))
					return;
				var ds = new DataContractSerializer(typeof(Dictionary<string, List<string>>));
				reader = XmlReader.Create(fname);
				CustomUserGroup = (Dictionary<string, List<string>>)ds.ReadObject(reader);
				reader.Close();
				// After a successful read, Save targets the file just loaded, even if an earlier
				// name was remembered.
				savefile = fname;
			}
			catch
			{
				throw;
			}
			finally
			{
				reader?.Close();
			}

		}
	}
}
