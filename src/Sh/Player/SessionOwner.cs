/*
 * Keeps the signed-in player's own profile for the session. The constructor fills it from the
 * authorization response, UpdateFromOurLocationData fills it from location data, and the setters
 * adjust it. It also tracks a countdown, in GameTime.ServerTime units, until the player can be
 * attacked. It can turn itself back into Character and CharacterWithClanInfo protocol objects,
 * taking clan membership from the session's clan manager, reached through Main.Instance, at the
 * moment of the call.
 */
using System;
using Sh.Clans;
using Sh.ServerInteraction;
using ClanMember = Sh.ServerInteraction.ClanMember;

namespace Sh.Player
{
    public class SessionOwner
    {
        public int Id { get; private set; }
        public int Level { get; private set; }
        public int Rating { get; private set; }
        public string Name { get; private set; }
        public int ThroneRoomGrade { get; private set; }
        public int AccountRegistrationTime { get; private set; }
        public int GameCreateTime { get; private set; }
        public bool IsPvpParticipant { get; private set; }
        public int Power { get; private set; }

        public string CountryCode { get; private set; }

        public event Action<int> OnAvailableForAttackTimeChanged;
            
        public SessionOwner(AuthorizationResponse authorizationResponse)
        {
            Id = authorizationResponse.GameId;
            AccountRegistrationTime = authorizationResponse.RegistrationTime;
            // A null or empty code leaves CountryCode null on the new instance.
            if (!string.IsNullOrEmpty(authorizationResponse.CountryCode))
            {
                CountryCode = authorizationResponse.CountryCode;
            }
	    }
        
        /// <summary>
        /// The setter stores the remaining time together with the server time it arrived; the
        /// getter subtracts the server time elapsed since then. Example: set 300 at server time
        /// 1000, then read at 1060 gives 1000 + 300 - 1060 = 240. Nothing clamps the result, so it
        /// goes negative once the time has passed. The event carries the value as set, not the
        /// derived remaining time.
        /// </summary>
        public int AvailableForAttackTimeLeft
        {
            get
            {
                return _availableForAttackReceiveTime + _availableForAttackTime - GameTime.ServerTime;
            }
            set
            {
                _availableForAttackTime = value;
                _availableForAttackReceiveTime = GameTime.ServerTime;
                OnAvailableForAttackTimeChanged?.Invoke(_availableForAttackTime);
            }
        }
        
        public void SetLevel(int value)
        {
            Level = value;
        }

        public void SetName(string value)
        {
            Name = value;
        }

        public void SetThroneRoomGrade(int value)
        {
            ThroneRoomGrade = value;
        }

        /// <summary>
        /// Clan membership is looked up when this is called rather than taken from stored fields;
        /// the boolean argument is always passed as true.
        /// </summary>
        public Character AsCharacterProto()
        {
            return new Character(Id,
                Name,
                Level,
                Rating,
                ThroneRoomGrade,
                AsClanMember(),
                true,
                Power);
        }

        public CharacterWithClanInfo AsCharacterWithClanProto()
        {
            return new CharacterWithClanInfo(AsCharacterProto(), ClanManager.IsPlayerInClan() ? ClanManager.GetPlayerClan().AsProto() : null);
        }

        public void UpdateFromVisitorInfo(VisitorLocationInfo visitorInfo)
        {
            SetThroneRoomGrade(visitorInfo.ThroneLevel);
        }

        public void UpdateFromOurLocationData(OurNormalLocationData data)
        {
	        // GameCreateTime and IsPvpParticipant are set only here, so they keep their defaults
	        // until location data arrives.
	        LoadFromCharacter(data.Character);
			GameCreateTime = data.ExtendedPlayerInfo.CreateTime;
			IsPvpParticipant = data.ExtendedPlayerInfo.IsPvpParticipant;
		}

		private void LoadFromCharacter(Character data)
		{
			Name = data.Name;
			Level = data.Level;
			Rating = data.Rating;
			ThroneRoomGrade = data.Throne;
			Id = data.Id;
			Power = data.Power;
		}

        private static IClanManager ClanManager => Main.Instance.Session.ClanManager;
        
        /// <summary>
        /// Returns null outside a clan; otherwise it uses the clan id and the player's role, and
        /// leaves the two remaining member fields null.
        /// </summary>
        private static ClanMember AsClanMember()
        {
            return ClanManager.IsPlayerInClan() ? new ClanMember(ClanManager.GetPlayerClan().Id, ClanManager.GetPlayerRole().Role, null, null) : null;
        }

        private int _availableForAttackTime;
		private int _availableForAttackReceiveTime;
	}
}
