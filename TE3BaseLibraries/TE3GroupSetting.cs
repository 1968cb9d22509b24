/*
 * Models Twitch chat roles as five serializable flags. TE3TwitchRoleUser carries the flags a
 * viewer holds. TE3TwitchRoles carries the flags a permission allows, plus an All switch, and its
 * CheckRole matches the two.
 */
using System.Text;
using System.Runtime.Serialization;	// パブリックプロパティをシリアラズするために使用する

namespace TE3BaseLibraries
{
  /// <summary>
  /// An empty namespace makes the serialized elements carry no contract namespace in the XML.
  /// </summary>
  [DataContract(Namespace = "")]
  public class TE3TwitchRoleParent
  {
    [DataMember]
    public bool Broadcaster { get; set; }
    [DataMember]
    public bool Moderator { get; set; }
    [DataMember]
    public bool Subscriber { get; set; }
    [DataMember]
    public bool Founder { get; set; }
    [DataMember]
    public bool VIP { get; set; }
    public override string ToString()
    {
      // Yields text such as "B: True / M: False / S: False / F: False / V: True".
      StringBuilder sb = new StringBuilder(); sb.Clear();
      sb.Append("B: ");
      sb.Append(Broadcaster);
      sb.Append(" / M: ");
      sb.Append(Moderator);
      sb.Append(" / S: ");
      sb.Append(Subscriber);
      sb.Append(" / F: ");
      sb.Append(Founder);
      sb.Append(" / V: ");
      sb.Append(VIP);
      return sb.ToString();
    }
  }
  [DataContract(Namespace = "")]
  public class TE3TwitchRoleUser : TE3TwitchRoleParent
  {
  }
  [DataContract(Namespace = "")]
  public class TE3TwitchRoles : TE3TwitchRoleParent
  {
    [DataMember]
    public bool All { get; set; }
    public TE3TwitchRoles()
    {
    }
    /// <summary>
    /// Passing true makes CheckRole accept every user, whatever the role flags say.
    /// </summary>
    public TE3TwitchRoles(bool isAll)
    {
      All = isAll;
    }
    /// <summary>
    /// True when All is set or when any role enabled here is also held by the user; an empty role
    /// set with All false never matches.
    /// </summary>
    public bool CheckRole(TE3TwitchRoleUser userRole)
    {
      if (All == true) return true;
      // userRole is read only after the All check, so a null user throws here unless All is true.
      if (Broadcaster == true && userRole.Broadcaster == true) return true;
      if (Moderator == true && userRole.Moderator == true) return true;
      if (Subscriber == true && userRole.Subscriber == true) return true;
      if (Founder == true && userRole.Founder == true) return true;
      if (VIP == true && userRole.VIP == true) return true;
      return false;
    }
  }
}
