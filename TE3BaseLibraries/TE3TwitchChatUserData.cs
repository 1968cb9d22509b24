/*
 * Holds one chat user's names, identifiers and role, serialized with DataContract into an indented
 * UTF-8 XML file per user.
 */
using System;
using System.Text;
using System.Runtime.Serialization;   // パブリックプロパティをシリアラズするために使用する
using System.Xml;							// for XmlWriter/XmlReader

namespace TE3BaseLibraries
{
  [DataContract(Namespace = "")]
  [Serializable]
  public class TE3TwitchChatUserData
  {
    [DataMember]
    public String DisplayName { get; set; } = "";
    [DataMember]
    public String LoginID { get; set; } = "";
    [DataMember]
    public String InternalID { get; set; } = "";
    [DataMember]
    public String NickName { get; set; } = "";
    /// <summary>
    /// Read-only fallback chain: NickName if set, else DisplayName, else LoginID, which may itself
    /// be empty.
    /// </summary>
    public string GetNickName
    {
      get
      {
        if (!string.IsNullOrEmpty(NickName)) return NickName;
        else if(!string.IsNullOrEmpty(DisplayName)) return DisplayName;
        else return LoginID;
      }
    }
    [DataMember]
    public TE3TwitchRoleUser Role { get; set; } = new TE3TwitchRoleUser();
    public void SaveSingleFile(string dirName)
    {
      XmlWriter w = null;
      try
      {
        // Users lacking either ID are silently not written.
        if (string.IsNullOrEmpty(InternalID) || string.IsNullOrEmpty(LoginID)) return;
        DataContractSerializer ser = new DataContractSerializer(typeof(TE3TwitchChatUserData));
        XmlWriterSettings settings = new XmlWriterSettings
        {
          Encoding = new UTF8Encoding(false),
          Indent = true
        };

        // An existing file for the same user is overwritten.
        w = XmlWriter.Create(MakeNewFileName(dirName), settings);

        ser.WriteObject(w, this);
        w.Close();
      }
      catch
      {
        throw;
      }
      finally
      {
        if (w != null)
        {
          w.Close();
        }
      }
    }
    /// <summary>
    /// dirName is concatenated as is, so it needs a trailing separator: "users/" with InternalID
    /// "123" gives "users/123.userinfo". When called from SaveSingleFile, InternalID is always
    /// non-empty, so the LoginID branch is not reached there.
    /// </summary>
    private String MakeNewFileName(String dirName)
    {
      if (InternalID != null && InternalID.Length > 0)
      {
        return dirName + InternalID + ".userinfo";
      }
      return dirName + LoginID + ".userinfo";
    }
  }
}
