/*
 * Builds quest requests and applies quest replies to the quests of the current location. Every
 * reply handler acts only while Game.IsOurNormalLocation holds and otherwise drops the reply. A
 * quest-changes notice becomes a new full quest state request, whose reply comes back through
 * ProcessQuestState. Daily and chapter quest claims share one request.
 */
using System;

namespace Sh.ServerInteraction
{
	/// <summary>
	/// Quest requests, and the quest responses handed to our location's quests.
	/// </summary>
	public static class QuestCommand
	{
		public static void ProcessQuestState(BaseResponse data)
		{
			// The extension is read before the location check, so it is read even for a reply that
			// is then dropped.
			var response = data.GetExtension(QuestStateResponse.Cmd);
			if (!Game.IsOurNormalLocation())
			{
				return;
			}
			// Without a chapter id, OnQuestState receives null as the chapter.
			var chapter = response.HasChapterId ? DataHelper.Quests.GetChapter(response.ChapterId) : null;
			Game.Instance.Location.Quests.OnQuestState(chapter, response.ChapterRewardsList, response.QuestsList,
				response.QuestPointsChestProgress, response.DailyQuestsRefreshTime);
		}

		/// <summary>
		/// The changes message carries no quests, so the whole state is asked for again.
		/// </summary>
		public static void ProcessQuestChangesResponse(BaseResponse data)
		{
			if (Game.IsOurNormalLocation())
			{
				SendGetQuestState(null);
			}
		}

		public static void ProcessChapterRewards(BaseResponse data)
		{
			var response = data.GetExtension(ChapterRewardsResponse.Cmd);
			if (Game.IsOurNormalLocation())
			{
				Game.Instance.Location.Quests.ChapterQuests.OnChapterRewardsChanged(response.ChapterId, response.RewardsList);
			}
		}

		public static void SendGetQuestState(Action<BaseResponse> onAnyResponse)
		{
			var request = new EmptyGameRequest(BaseRequest.Types.Type.GET_QUEST_STATE);
			if (onAnyResponse != null)
			{
				// An empty error handler means a failed request calls nothing.
				request.SetAnyResponseCompleteDelegate(onAnyResponse, error => { });
			}
			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// Daily and chapter quest claims send the same CLAIM_QUEST_REWARD request, and only the
		/// quest id tells them apart.
		/// </summary>
		public static void ClaimDailyQuestReward(int questId)
		{
			SendClaimQuestReward(questId);
		}

		public static void ClaimChapterQuestReward(int questId)
		{
			SendClaimQuestReward(questId);
		}

		private static void SendClaimQuestReward(int questId)
		{
			var request = new ExtendedGameRequest<ClaimQuestRewardRequest>(BaseRequest.Types.Type.CLAIM_QUEST_REWARD,
				ClaimQuestRewardRequest.Cmd, new ClaimQuestRewardRequest(questId));
			ServerConnector.Instance.Send(request);
		}

		public static void ClaimChapterReward(int chapterId)
		{
			var request = new ExtendedGameRequest<ClaimChapterRewardRequest>(BaseRequest.Types.Type.CLAIM_CHAPTER_REWARD,
				ClaimChapterRewardRequest.Cmd, new ClaimChapterRewardRequest(chapterId));
			ServerConnector.Instance.Send(request);
		}

		public static void SendClaimQuestPointsReward()
		{
			ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.CLAIM_QUEST_POINTS_REWARD));
		}
	}
}
