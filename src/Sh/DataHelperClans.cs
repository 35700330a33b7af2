/*
 * Serves clan settings and the emblem and colour catalogue, two messages read from the same data
 * stream. Loading them also copies the role definitions and sorts them by ascending priority.
 * CreateRolesForClan depends on that sorted list, so SetDataReader must run before any roles are
 * built. Most lookups that miss log an error and return a default instance or a fallback value.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Clans;
using Sh.Settings;
using Sh.Utils.Log;
using Sh.ServerInteraction;
using Google.ProtocolBuffers.Collections;
using Sh.Clans.ClanResource;

namespace Sh
{
	public class DataHelperClans : IDataHelperElement
	{
		private IMessageWrapper<GlobalClanSettings> _data;
		private IMessageWrapper<ClanEmblemsAndColors> _emblemAndColors;
		/// <summary>
		/// Holds role definitions in ascending priority order, filled by PreloadData. It is null
		/// until a reader has been set.
		/// </summary>
		private List<GlobalClanSettings.Types.ClanRoleDefinition> _definitions;

		public DataHelperClans()
		{
			_data = MessagesReaderFactory.CreateForMessage(GlobalClanSettings.DefaultInstance, 546u);
			_emblemAndColors = MessagesReaderFactory.CreateForMessage(ClanEmblemsAndColors.DefaultInstance, 562u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_data.SetDataReader(reader);
			_emblemAndColors.SetDataReader(reader);
			PreloadData();
		}

		public void Clear() 
		{
			_data.Clear(); 
			_emblemAndColors.Clear(); 
		}

		private void PreloadData()
		{
			_definitions = new List<GlobalClanSettings.Types.ClanRoleDefinition>();
			foreach (var definition in _data.GetMessage().RolesList)
			{
				_definitions.Add(definition);
			}
			// Subtracting priorities gives ascending order: priorities 3, 1 and 2 become 1, 2 and
			// 3.
			_definitions.Sort((a, b) => a.Priority - b.Priority);
			Logger.LogFormat("DataHelperClans.LoadRoleDefinitions initialized {0} roles", _definitions.Count);
		}

		public IntRange NameLength { get { return _data.GetMessage().NameLength; } }
		public IntRange DescriptionLength { get { return _data.GetMessage().DescriptionLength; } }
		public int MaxClanMembersCount { get { return _data.GetMessage().MaxClanMembersCount; } }
		public int MaxHighRanksCount { get { return _data.GetMessage().MaxHighRanksCount; } }
		public int InviteToClanTimeToLive { get { return _data.GetMessage().InviteRequestsTimeToLive; } }
		public int JoinRequestTimeToLive { get { return _data.GetMessage().JoinRequestTimeToLive; } }
		public int KickFromClanNotificationTimeToLive { get { return _data.GetMessage().KickFromClanNotificationTimeToLive; } }
		public int JoinDeclinedNotificationTimeToLive { get { return _data.GetMessage().JoinDeclinedNotificationTimeToLive; } }
		
		public int MaxDonatePiecesCountPerDay { get { return _data.GetMessage().ClanDonateSetting.MaxDonatePiecesCountPerDay; } }
		public int MaxDonatePiecesCountPerBid { get { return _data.GetMessage().ClanDonateSetting.MaxDonatePiecesCountPerBid; } }
		/// <summary>
		/// Falls back to one day in seconds while the settings are not ready, so this getter works
		/// before loading.
		/// </summary>
		public int ResetDonationPeriodSeconds { get { return _data.IsReady() ? _data.GetMessage().ResetDonationPeriodSeconds : SecondsHelper.SECONDS_IN_DAY; } }
		
		public int DuelInitiateSecondsToLive { get { return _data.GetMessage().DuelSettings.BidLifetime; } }

		public int MaxMessageOfTheDayLength { get { return _data.GetMessage().MaxMessageOfTheDayLength; } }

		
		public bool IsValidName(string value)
		{
			// Both bounds are inclusive, so with a range of 3 to 16, names of 3 and 16 characters
			// pass. A null or empty name always fails.
			return !string.IsNullOrEmpty(value) && value.Length >= _data.GetMessage().NameLength.Min && value.Length <= _data.GetMessage().NameLength.Max;
		}

		public bool IsValidDescription(string value)
		{
			return !string.IsNullOrEmpty(value) && value.Length >= _data.GetMessage().DescriptionLength.Min && value.Length <= _data.GetMessage().DescriptionLength.Max;
		}

		public ResourcesCollection GetCreateClanPrice()
		{
			return ResourcesCollection.CreateFromData(_data.GetMessage().CreateClanPrice);
		}

		public IList<int> GetMinRatingIntervals()
		{
			return _data.GetMessage().MinClanRatingIntervalsList;
		}

		public ClanEmblemBack GetClanEmblemBack(int id)
		{
			// Checking for existence first lets a miss log an error and return the default back
			// instead of having First throw.
			if (_emblemAndColors.GetMessage().BacksList.Any(item => item.Id == id))
			{
				return _emblemAndColors.GetMessage().BacksList.First(item => item.Id == id);
			}
			else
			{
				Logger.Error("can't find clan emblem back with id " + id);
				return ClanEmblemBack.DefaultInstance;
			}
		}

		public ClanColor GetClanColor(int id)
		{
			if (_emblemAndColors.GetMessage().ColorsList.Any(item => item.Id == id))
			{
				return _emblemAndColors.GetMessage().ColorsList.First(item => item.Id == id);
			}
			Logger.Error("can't find clan color with id " + id);
			return ClanColor.DefaultInstance;

		}

		public IList<ClanEmblemFrame> GetEmblemFrames()
		{
			return _emblemAndColors.GetMessage().FramesList;
		}

		public IList<ClanEmblemBack> GetEmblemBacks()
		{
			return _emblemAndColors.GetMessage().BacksList;
		}

		public IList<ClanEmblemIcon> GetEmblemIcons()
		{
			return _emblemAndColors.GetMessage().IconsList;
		}

		public IList<ClanColor> GetEmblemColors()
		{
			return _emblemAndColors.GetMessage().ColorsList;
		}

		public ClanEmblemIcon GetEmblemIcon(int iconId)
		{
			// Unlike the lookups above, an unknown icon id makes First throw
			// InvalidOperationException.
			return _emblemAndColors.GetMessage().IconsList.First(item => item.Id == iconId);
		}

		public ClanDonateSettings.Types.ResourceDonateSetting GetDonationSettings(ResourceType resource, int grade)
		{
			// Finds a grade entry and then the matching resource inside it. If that resource is
			// absent, the search continues into later entries with the same grade. When everything
			// fails, it logs an error and returns the default setting.
			foreach (var gradeSetting in _data.GetMessage().ClanDonateSetting.SettingsPerGradeList)
			{
				if (gradeSetting.Grade != grade)
				{
					continue;
				}
				
				foreach (var resourceSetting in gradeSetting.ResourceDonateSettingList)
				{
					if (resourceSetting.ResourceType == resource)
					{
						return resourceSetting;
					}
				}
			}
			
			Logger.Error("DataHelperClans.GetDonationSettings no settings for resource " + resource + " grade " + grade);
			return ClanDonateSettings.Types.ResourceDonateSetting.DefaultInstance;
		}

		public IList<ClanDonateSettings.Types.ResourceDonateSetting> GetDonateSettingsForGrade(int grade)
		{
			var gradeSetting = _data.GetMessage().ClanDonateSetting.SettingsPerGradeList.FirstOrDefault(item => item.Grade == grade);
			if (gradeSetting != null)
			{
				return gradeSetting.ResourceDonateSettingList;
			}
			
			Logger.Error("DataHelperClans.GetDonateSettingsForGrade no settings for grade " + grade);
			// A missing grade yields a new empty list, not null.
			return new List<ClanDonateSettings.Types.ResourceDonateSetting>();
		}

		public int GetDonateRequestCooldown(int grade)
		{
			foreach (var gradeSetting in _data.GetMessage().ClanDonateSetting.SettingsPerGradeList)
			{
				if (gradeSetting.Grade == grade)
				{
					return gradeSetting.DonateBidCdSec;
				}
			}
			
			Logger.Error("DataHelperClans.GetDonateRequestCooldown no settings for grade " + grade);
			// A missing grade makes the cooldown default to one day.
			return SecondsHelper.SECONDS_IN_DAY;
		}

		public static ClanResourceRewardChestState GetChestRewardStateFromIndexes(int chestIndex, int earnedChestIndex)
		{
			// Compares a chest's position with the earned one: equal means Earned, after means
			// Future, before means Opened. For example, with earned index 2, chest 1 is Opened and
			// chest 3 is Future.
			if (chestIndex == earnedChestIndex)
			{
				return ClanResourceRewardChestState.Earned;
			}

			return chestIndex > earnedChestIndex ? ClanResourceRewardChestState.Future : ClanResourceRewardChestState.Opened;
		}
		
		public Dictionary<ClanMemberRole, IClanRole> CreateRolesForClan(ClanInfo clanInfo)
		{
			// Creates one role per definition in priority order. Each role carries the clan's
			// alias for that role, or an empty string when none is set.
			var result = new List<IClanRole>();
			foreach (var roleDefinition in _definitions)
			{
				var alias = clanInfo.RoleAliasesList.FirstOrDefault(item => item.Role == roleDefinition.Role);
				var aliasName = alias != null ? alias.Alias : string.Empty;
				result.Add(new ClanRoleWithConstructor(roleDefinition, aliasName));
			}

			// A second pass links each role to its neighbours in sorted order, so the first role
			// has no previous and the last has no next. It must come after the first loop because
			// every neighbour has to exist already.
			for (var index = 0; index < _definitions.Count; index++)
			{
				var role = result[index] as ClanRoleWithConstructor;
				if (role != null)
				{
					role.Init(index > 0 ? result[index - 1] : null, index < result.Count - 1 ? result[index + 1] : null);
				}
			}

			var roleDictionary = new Dictionary<ClanMemberRole, IClanRole>();
			foreach (var role in result)
			{
				// Dictionary.Add throws ArgumentException if two definitions share the same role.
				roleDictionary.Add(role.Role, role);
			}
			return roleDictionary;
		}

		/// <summary>
		/// Adds Init so that roles can be linked to their neighbours after all of them are
		/// constructed.
		/// </summary>
		private class ClanRoleWithConstructor : ClanRole
		{
			public ClanRoleWithConstructor(GlobalClanSettings.Types.ClanRoleDefinition definition, string alias) : base(definition, alias)
			{
			}
			
			public void Init(IClanRole previous, IClanRole next)
			{
				SetPreviousAndNext(previous, next);
			}
		}

		public static IClanRole RoleError
		{
			get
			{
				// Each read builds a new role from the default definition with a null alias, and
				// that role is linked to no other role.
				return new ClanRoleWithConstructor(GlobalClanSettings.Types.ClanRoleDefinition.DefaultInstance, null);
			}
		}

		public IntRange RoleAliasLengthLimits
		{
			get
			{
				return _data.GetMessage().ClanAliasLengthRange;
			}
		}
	}
}
