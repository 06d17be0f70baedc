/*
 * Checks that the level generator's permutation is one to one and that generating twice for the
 * same level and value gives identical LevelTable data.
 */
using System.Linq;
using GameLogic;
using Xunit;

namespace GameLogic.Tests
{
	public class StartSettingsGeneratorTests
	{
		[Fact]
		public void PermutationIsOneToOne()
		{
			Assert.True(StartSettingsGeneratorHelper.CheckPermutation());
		}

		[Fact]
		public void GenerateGivesTheSameSettingsTwiceForOneLevel()
		{
			var levelIndex = new Index2<LevelSet>(3, 2);
			var first = StartSettingsGeneratorHelper.Generate(levelIndex, 9).ToLevelTable();
			var second = StartSettingsGeneratorHelper.Generate(levelIndex, 9).ToLevelTable();

			var fields = typeof(DataBaseLib.LevelTable).GetFields();
			// Every public field of the two tables is compared, so any difference between the runs
			// fails the test.
			Assert.All(fields, field => Assert.Equal(field.GetValue(first), field.GetValue(second)));
			// Index2(3, 2) maps to episode 3, sublevel 2.
			Assert.Equal(3, first.EpisodeIndex);
			Assert.Equal(2, first.SublevelIndex);
		}
	}
}
