/*
 * Read-only pairing of a group member role with the MC object that owns it, compared by value on
 * both fields; the hash comes from the same "Role of Owner" text that ToString builds.
 */
using Solnolia.Motion.McxProxy;
using System;

namespace Solnolia.Motion.Logger
{
	public class McxMemberStatus
	{
		public McxMemberStatus(McxObjectUID owner, GroupMemberRole memberRole)
		{
			Owner = owner;
			MemberRole = memberRole;
		}

		public McxObjectUID Owner { get; }

		public GroupMemberRole MemberRole { get; }

		public override bool Equals(object obj)
		{
			McxMemberStatus other = obj as McxMemberStatus;
			return other != null
				&& Equals(Owner, other.Owner)
				&& Equals(MemberRole, other.MemberRole);
		}

		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		public override string ToString()
		{
			return String.Format("{0} of {1}", Enum.GetName(typeof(GroupMemberRole), MemberRole), Owner);
		}
	}
}
