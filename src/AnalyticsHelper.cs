/*
 * Reports level and episode progress to Unity Analytics as custom events. Each method writes a
 * line to the Unity console, sends one event with a fixed name, and then returns. The level
 * methods take the same two-part level index. From it they work out the episode number, the
 * sublevel number and the running total index through SetInfoHelper and GameplayHelper. They then
 * put these into a fresh dictionary together with values that belong to that event. Every event
 * also carries the application bundle identifier. The key strings are the field names that reach
 * the analytics service, so renaming one splits the data collected before and after.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

namespace GameLogic
{
	public static class AnalyticsHelper
	{
		public static void LevelComplete(Index2<LevelSet> levelIndex, ScoreInfo scoreInfo, int timeTaken)
		{
			Debug.Log("Analytics: LevelComplete");

			// The total index numbers a level across all episodes, while sublevel_index restarts
			// inside each episode, so both are sent.
			var totalSublevelIndex = GameplayHelper.GetTotalSublevelIndex(levelIndex);
			var episodeIndex = SetInfoHelper.GetEpisodeIndex(levelIndex).Value;
			var sublevelIndex = SetInfoHelper.GetSublevelIndex(levelIndex).Value;

			var eventName = "LevelComplete";
			// The dictionary is built new for each call. Add throws on a repeated key, so every
			// key may appear only once per event.
			var eventValue = new Dictionary<string, object>();
			eventValue.Add("episode_index", episodeIndex);
			eventValue.Add("sublevel_index", sublevelIndex);
			eventValue.Add("total_index", totalSublevelIndex);
			// Sending the bonus parts as well as the total lets the analytics data show where the
			// score came from.
			eventValue.Add("score_item_bonus", scoreInfo.ItemBonus);
			eventValue.Add("score_hint_bonus", scoreInfo.HintBonus);
			eventValue.Add("score_time_bonus", scoreInfo.TimeBonus);
			eventValue.Add("score_total", scoreInfo.Total);
			eventValue.Add("time_taken", timeTaken);
			eventValue.Add("bundle", Application.identifier);

			AnalyticsEvent.Custom(eventName, eventValue);
		}

		public static void LevelSkipped(Index2<LevelSet> levelIndex, int timeTaken)
		{
			Debug.Log("Analytics: LevelSkipped");

			var totalSublevelIndex = GameplayHelper.GetTotalSublevelIndex(levelIndex);
			var episodeIndex = SetInfoHelper.GetEpisodeIndex(levelIndex).Value;
			var sublevelIndex = SetInfoHelper.GetSublevelIndex(levelIndex).Value;

			// Uses the same index fields as LevelComplete but has no score fields, because a
			// skipped level produces none.
			var eventName = "LevelSkipped";
			var eventValue = new Dictionary<string, object>();
			eventValue.Add("episode_index", episodeIndex);
			eventValue.Add("sublevel_index", sublevelIndex);
			eventValue.Add("total_index", totalSublevelIndex);
			eventValue.Add("time_taken", timeTaken);
			eventValue.Add("bundle", Application.identifier);

			AnalyticsEvent.Custom(eventName, eventValue);
		}

		public static void LevelLose(Index2<LevelSet> levelIndex)
		{
			Debug.Log("Analytics: LevelLose");

			var totalSublevelIndex = GameplayHelper.GetTotalSublevelIndex(levelIndex);
			var episodeIndex = SetInfoHelper.GetEpisodeIndex(levelIndex).Value;
			var sublevelIndex = SetInfoHelper.GetSublevelIndex(levelIndex).Value;

			// Carries only the level position and the bundle, with no time or score.
			var eventName = "LevelLose";
			var eventValue = new Dictionary<string, object>();
			eventValue.Add("episode_index", episodeIndex);
			eventValue.Add("sublevel_index", sublevelIndex);
			eventValue.Add("total_index", totalSublevelIndex);
			eventValue.Add("bundle", Application.identifier);

			AnalyticsEvent.Custom(eventName, eventValue);
		}

		public static void LevelRestarted(Index2<LevelSet> levelIndex)
		{
			Debug.Log("Analytics: LevelRestarted");

			var totalSublevelIndex = GameplayHelper.GetTotalSublevelIndex(levelIndex);
			var episodeIndex = SetInfoHelper.GetEpisodeIndex(levelIndex).Value;
			var sublevelIndex = SetInfoHelper.GetSublevelIndex(levelIndex).Value;

			var eventName = "LevelRestarted";
			var eventValue = new Dictionary<string, object>();
			eventValue.Add("episode_index", episodeIndex);
			eventValue.Add("sublevel_index", sublevelIndex);
			eventValue.Add("total_index", totalSublevelIndex);
			eventValue.Add("bundle", Application.identifier);

			AnalyticsEvent.Custom(eventName, eventValue);
		}

		public static void LevelHintUsed(Index2<LevelSet> levelIndex, int hintCount)
		{
			Debug.Log("Analytics: LevelHintUsed");

			var totalSublevelIndex = GameplayHelper.GetTotalSublevelIndex(levelIndex);
			var episodeIndex = SetInfoHelper.GetEpisodeIndex(levelIndex).Value;
			var sublevelIndex = SetInfoHelper.GetSublevelIndex(levelIndex).Value;

			var eventName = "LevelHintUsed";
			var eventValue = new Dictionary<string, object>();
			eventValue.Add("episode_index", episodeIndex);
			eventValue.Add("sublevel_index", sublevelIndex);
			eventValue.Add("total_index", totalSublevelIndex);
			// hint_count is passed in as it stands by the caller.
			eventValue.Add("hint_count", hintCount);
			eventValue.Add("bundle", Application.identifier);

			AnalyticsEvent.Custom(eventName, eventValue);
		}

		public static void EpisodeComplete(Index1<EpisodeSet> episodeIndex)
		{
			Debug.Log("Analytics: EpisodeComplete");

			var eventName = "EpisodeComplete";
			var eventValue = new Dictionary<string, object>();
			// Episode events take a one-part index, so the value is sent directly and no sublevel
			// or total index is computed.
			eventValue.Add("episode_index", episodeIndex.Value);
			eventValue.Add("bundle", Application.identifier);

			AnalyticsEvent.Custom(eventName, eventValue);
		}
	}
}
