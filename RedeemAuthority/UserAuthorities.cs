/*
 * Stores five role flags per user name and decides whether two flag sets share a role. CanRedeem
 * treats a set with no flags as open to everyone; otherwise one flag must be set on both sides.
 * UserAuthorities returns all-false for unknown names and writes or reads the whole table as UTF-8
 * XML through DataContractSerializer, remembering the path so Save can rewrite it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace RedeemAuthority
{
	public struct RedeemAuthorities
	{
		[DataMember]
		public bool isBroadcaster;
		[DataMember]
		public bool isMod;
		[DataMember]
		public bool isVIP;
		[DataMember]
		public bool isFounder;
		[DataMember]
		public bool isSubscriber;
		public RedeemAuthorities(bool isBroadcaster,bool isMod,bool isVIP,bool isFounder,bool isSubscriber)
        {
			this.isBroadcaster = isBroadcaster;
			this.isMod = isMod;
			this.isVIP = isVIP;
			this.isFounder = isFounder;
			this.isSubscriber = isSubscriber;
        }
		/// <summary>
		/// True only when all five flags are false; CanRedeem treats this as the open-to-all case.
		/// </summary>
		public bool CanViewer()
        {
			return !isBroadcaster && !isMod && !isVIP && !isFounder && !isSubscriber;
		}
		public override string ToString()
		{
			return			"broadcaster: " +	isBroadcaster .ToString()	+"\r\n"+
							"mod: " +			isMod.ToString()			+"\r\n"+
							"vip: " +			isVIP.ToString()			+"\r\n"+
							"founder: " +		isFounder.ToString()		+"\r\n"+
							"subscriber: " +	isSubscriber.ToString()		+"\r\n";
		}
		/// <summary>
		/// Example: if this has only isVIP set, an argument with isMod and isVIP returns true,
		/// while one with only isSubscriber returns false.
		/// </summary>
		public bool CanRedeem(RedeemAuthorities red2)
        {
			if (this.CanViewer()) return true;
			if (isBroadcaster && red2.isBroadcaster) return true;
			if (isMod && red2.isMod) return true;
			if (isVIP && red2.isVIP) return true;
			if (isFounder && red2.isFounder) return true;
			if (isSubscriber && red2.isSubscriber) return true;
			return false;
        }
	}



	public class UserAuthorities
	{
		[DataMember]
		private Dictionary<string, RedeemAuthorities> userInfo = new Dictionary<string, RedeemAuthorities>();
        public Dictionary<string, RedeemAuthorities> UserInfo { get => userInfo; set => userInfo = value; }
        /// <summary>
        /// Unknown names get an all-false set, so they count as holding no role.
        /// </summary>
        public RedeemAuthorities GetAuthorities(string name)
		{
			if (userInfo.ContainsKey(name))
			{
				return userInfo[name];
			}
			else
			{
				return new RedeemAuthorities(false, false, false, false, false);
			}
			
		}
		/// <summary>
		/// AddUser and UpdateUser call each other, but each checks the key first, so the call stops
		/// after at most one hop and both act as insert-or-replace.
		/// </summary>
		public void AddUser(string name, RedeemAuthorities red)
        {
			if (!userInfo.ContainsKey(name)) userInfo.Add(name, red);
			else UpdateUser(name, red);
        }
		public void UpdateUser(string name, RedeemAuthorities red)
		{
			if (userInfo.ContainsKey(name)) userInfo[name] = red;
			else AddUser(name, red);      
		}
		public void DeleteUser(string name)
		{
			userInfo.Remove(name);
		}
		private string savefile = "";
		public void SaveAs(string filename)
		{
			XmlWriter xw = null;
			try
			{
				DataContractSerializer dcs = new DataContractSerializer(typeof(Dictionary<string, RedeemAuthorities>));
				XmlWriterSettings xws = new XmlWriterSettings();
				// UTF8Encoding(false) writes no byte-order mark.
				xws.Encoding = new UTF8Encoding(false);
				xw = XmlWriter.Create(filename, xws);
				dcs.WriteObject(xw, this.userInfo);
				xw.Close();
				// Set only after the write finishes, so a failed save keeps the earlier path.
				savefile = filename;
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if (xw != null)
				{
					xw.Close();
				}
			}
		}
		public void Save()
		{
			// An empty path skips creation and ends in FileNotFoundException; a missing non-empty
			// path is first created as an empty file.
			if (!File.Exists(savefile)&& savefile != "")
			{
				File.Create(savefile).Close();
			}
			if (File.Exists(savefile))
			{
				this.SaveAs(savefile);
			}
			else throw new FileNotFoundException();
		}
		public string SaveFile { get => savefile; set => savefile = value; }
		public void LoadFrom(string filename)
		{
			XmlReader xr = null;
			try
			{
				// Set before reading, so the path is kept even if the read throws.
				savefile = filename;
				DataContractSerializer dcs = new DataContractSerializer(typeof(Dictionary<string, RedeemAuthorities>));
				xr = XmlReader.Create(filename);
				// Replaces the whole table; entries added before loading are dropped.
				this.userInfo = (Dictionary<string, RedeemAuthorities>)dcs.ReadObject(xr);
				xr.Close();
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if (xr != null)
				{
					xr.Close();
				}
			}
		}
	}
}
