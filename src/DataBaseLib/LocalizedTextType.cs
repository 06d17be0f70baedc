/*
 * Keys for every localized string. They are passed to ILocalizer.GetLocalizedText and stored as
 * the Type of each text row.
 */
namespace DataBaseLib
{
	public enum LocalizedTextType
	{
		/// <summary>
		/// Members take implicit values in declaration order, so inserting one shifts the number of
		/// every member after it.
		/// </summary>
		HintClose, HintInstruction, Instruction,
		LeaderboardPlayerName, LeaderboardFakeNames,
		ChooseTwoSameOrDifferent, ChooseTwoOfSame, ChooseThreeOfSame, ChooseFourOfSame,
		ChooseTwoInANSSet, ChooseThreeInANSSet, ChooseFourInANSSet,
		SameSizeInItem, DifferentSizeInItem, SameColorInItem, DifferentColorInItem, AdvancedRule,
		ShuffleInstructionText, BonusAddedInstructionText, SomeItemsCanBeForbidden, SomeItemsCanBeHided,
		ItemsDoActions, ItemsInteract, SomeItemsDoActions, ScoresFormula, HowToMatchAllItems,
		BananaCategoryInstructionText, Animals, AnimeVenturesSpirited, AsianOrientalCulinary, BikesCars,
		CakesPastry, CandiesChocolates, Christmas, Computers, DishesVegetablesCereal, EasterItems,
		FruitsVegetables, GeneralKidLife, HalloweenItems, ItalianCuisine, Sports,
		/// <summary>
		/// HintHint is the hint button's tooltip key.
		/// </summary>
		HogInfo_ScorePanelTime, HogInfo_WinPanelLevelCaption, HogInfo_LosePanelCaption, HintHint,
		Play, ExitQuestion, CustomCursor, MainMenu,
		/// <summary>
		/// The question the level's close button asks before skipping the level.
		/// </summary>
		HogInfo_SkipLevelQuestion,
	}
}
