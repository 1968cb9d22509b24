/*
 * Decides whether a chat user passes a restriction by checking three sources in order and
 * returning true on the first match. A user passes if Roles.CheckRole accepts their role, if their
 * login ID appears in Users, or if it is in any group named in CustomUserGroups.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace TE3BaseLibraries
{
	[Serializable]
	[DataContract(Namespace = "")]
	public class TE3TwitchUserStriction
	{
		[DataMember]
		public TE3TwitchRoles Roles { get; set; } = new TE3TwitchRoles();
		[DataMember]
		public List<string> Users { get; set; } = new List<string>();
		[DataMember]
		public List<string> CustomUserGroups { get; set; } = new List<string>();
		public TE3TwitchUserStriction()
		{
		}

		public TE3TwitchUserStriction(bool isAllMemberEnabled)
		{
			Roles.All = isAllMemberEnabled;
		}

		public bool CheckStriction(TE3TwitchChatUserData userData, TE3CustomUserGroups cUserGroup)
		{
			if (Roles.CheckRole(userData.Role))
				return true;
			if (Users.Count > 0 && Users.Contains(userData.LoginID))
				return true;
			if (CustomUserGroups.Count > 0)
			{
				foreach (var customUserGroup in CustomUserGroups)
				{
					// Names missing from cUserGroup yield an empty list, so they simply fail to
					// match.
					var userGroup = cUserGroup.GetCustomUserGroup(customUserGroup);
					if (userGroup.Contains(userData.LoginID))
						return true;
				}
			}
			return false;
		}
	}
}
