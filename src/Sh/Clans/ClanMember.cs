/*
 * Combines a character with clan-specific data (role, join time and clan chest period data) behind
 * IClanMemberDataProvider. Most properties read through to the character at access time, so they
 * reflect its current values. Role is the only mutable field and is replaced by ChangeRole. The
 * static comparisons order members by a numeric stat in descending order and break ties by name.
 */
using Sh.ServerInteraction;
using System;

namespace Sh.Clans
{
    public class ClanMember : IClanMemberDataProvider
    {
        private IClanRole _role;
        private readonly Character _character;
        private readonly int _joinTime;
        /// <summary>
        /// This may be null, in which case Donations and ClanResources report 0.
        /// </summary>
        private readonly ClanChestPeriodData _clanChestData;

        public ClanMember(IClanRole role, Character character, ClanChestPeriodData clanChestData, int joinTime)
        {
            _joinTime = joinTime;
            _role = role;
            _character = character;
            _clanChestData = clanChestData;
        }

        public Character Character
        {
            get
            {
                return _character;
            }
        }

        public int GameId
        {
            get
            {
                return _character.Id;
            }
        }

        public string Name
        {
            get
            {
                return _character.Name;
            }
        }

        public int Level
        {
            get
            {
                return _character.Level;
            }
        }

        public IClanRole Role
        {
            get
            {
                return _role;
            }
        }

        public int Rating
        {
            get
            {
                return _character.Rating;
            }
        }

        /// <summary>
        /// Logs and returns 0 when the character has no clan member record, so a 0 here can mean
        /// the clan is unknown.
        /// </summary>
        public int ClanId
        {
            get
            {
                if (!_character.HasClanMember)
                {
                    Utils.Log.Logger.Error("ClanMemeber.ClanId character has no clan member");
                    return 0;
                }
                return _character.ClanMember.ClanId;
            }
        }

        public bool IsOnline
        {
            get
            {
                return _character.IsOnline;
            }
        }

        public int JoinTime
        {
            get
            {
                return _joinTime;
            }
        }

        public int Donations
        {
            get
            {
                return _clanChestData == null ? 0 : _clanChestData.Donations;
            }
        }

        public int ClanResources
        {
            get
            {
                return _clanChestData == null ? 0 : _clanChestData.ClanResources;
            }
        }

        public int ThroneLevel
        {
            get
            {
                return _character.Throne;
            }
        }

        public int Power
        {
            get
            {
                return _character.Power;
            }
        }

        /// <summary>
        /// This has the shape of a Comparison delegate. Donations of 50 against 20 returns -1, so
        /// 50 sorts first, and equal donations fall back to the name order.
        /// </summary>
        public static int SortByDonations(IClanMemberDataProvider x, IClanMemberDataProvider y)
        {
            if (x.Donations != y.Donations)
            {
                return x.Donations > y.Donations ? -1 : 1;
            }
            return SortByName(x, y);
        }

        public static int SortByClanResources(IClanMemberDataProvider x, IClanMemberDataProvider y)
        {
            if (x.ClanResources != y.ClanResources)
            {
                return x.ClanResources > y.ClanResources ? -1 : 1;
            }
            return SortByName(x, y);
        }

        public static int SortByRating(IClanMemberDataProvider x, IClanMemberDataProvider y)
        {
            if (x.Rating != y.Rating)
            {
                return x.Rating > y.Rating ? -1 : 1;
            }
            return SortByName(x, y);
        }

        /// <summary>
        /// Uses a case-insensitive current-culture comparison, so "anna" and "Anna" return 0 and
        /// keep no defined order between them.
        /// </summary>
        private static int SortByName(IClanMemberDataProvider x, IClanMemberDataProvider y)
        {
            return String.Compare(x.Name, y.Name, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Swaps only the local role reference; no other state or notification changes here.
        /// </summary>
        public void ChangeRole(IClanRole newRole)
        {
            _role = newRole;
        }
    }
}
