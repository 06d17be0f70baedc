/*
 * Shows the level's rules as one text block built from HogStartSettings. Show picks the main
 * instruction from the split and set modes and appends an advanced-rules section when size or
 * color rules apply. It then adds one line for each active shuffle, bonus, restriction, blocker or
 * action mode. It ends with the score formula and a matching hint, fits the text into MessageText
 * and makes the panel visible. The caption is localized separately by RefreshLocalization, and the
 * Ok button's click goes to the handler given to SetListener.
 */
using DataBaseLib;
using UnityEngine;
using UnityEngine.Events;
using Utils;

namespace GameLogic
{
	public class InstructionWindowPanelGui: WindowPanelGui
	{
		private readonly HogStartSettings StartSettings;
		private readonly InstructionWindowPanelGui.IListener Listener;
		private readonly ILocalizer Localizer;

		private readonly GameObjectGui CaptionFrame;
		private readonly TextGui Caption;
		private readonly GameObjectGui Panel;
		private readonly TextGui MessageText;
		private readonly AnimButtonGui OkButton;

		/// <summary>
		/// Caption is looked up under CaptionFrame and MessageText under Panel, not directly under
		/// the window.
		/// </summary>
		private InstructionWindowPanelGui(HogStartSettings startSettings, ILocalizer localizer, GameObject gameObject): base(gameObject)
		{
			StartSettings=startSettings;
			Localizer=localizer;

			CaptionFrame=new GameObjectGui(GetChild("CaptionFrame"));
			Caption=new TextGui(CaptionFrame.GetChild("Caption"));
			OkButton=new AnimButtonGui(GetChild("OkButton"));
			Panel=new GameObjectGui(GetChild("Panel"));
			MessageText=new TextGui(Panel.GetChild("MessageText"));

			// The panel is deactivated at construction; Show later calls SetVisible(true).
			SetActive(false);
		}


		public void RefreshLocalization()
		{
			// Only the caption is refreshed here. The message is localized when Show builds it, so
			// a language change reaches the message on the next Show.
			Caption.SetText(Localizer.GetLocalizedText(LocalizedTextType.Instruction));
		}

		public static InstructionWindowPanelGui Find(HogStartSettings startSettings, ILocalizer localizer)
		{
			var gameObject=RenderHelper.Find("InstructionWindowPanelGui");

			return new InstructionWindowPanelGui(startSettings, localizer, gameObject);
		}

		public void SetListener(IListener listener)
		{
			OkButton.SetClickAction(listener.OnInstructionOkButtonClick, SoundType.Click1);
		}

		public override void OnUpdate(float elapse)
		{
			base.OnUpdate(elapse);

			OkButton.OnUpdate(elapse);
		}

		public void Show()
		{
			var instructionText=string.Empty;


			// A Single split with set One uses the banana category text. Any other split with set
			// One reaches the default case and throws.
			if(StartSettings.SplitHogMode==SplitHogMode.Single)
			{
				switch(StartSettings.SetHogMode)
				{
					case ParamVariant.One:
						instructionText+=GetBananamodeInstructionText(StartSettings, Localizer);
						break;

					case ParamVariant.Two:
						// Only OneSameOneAny gets the same-or-different wording; every other color
						// mode uses the two-of-same text.
						if(StartSettings.ColorHogMode==ColorHogMode.OneSameOneAny)
						{
							instructionText+=Localizer.GetLocalizedText(LocalizedTextType.ChooseTwoSameOrDifferent)+"\n";
						}
						else
						{
							instructionText+=Localizer.GetLocalizedText(LocalizedTextType.ChooseTwoOfSame)+"\n";
						}
						break;

					case ParamVariant.Three:
						instructionText+=Localizer.GetLocalizedText(LocalizedTextType.ChooseThreeOfSame)+"\n";
						break;

					case ParamVariant.Four:
						instructionText+=Localizer.GetLocalizedText(LocalizedTextType.ChooseFourOfSame)+"\n";
						break;

					default:
						throw new ImpossibleCaseException();
				}
			}
			else
			{
				switch(StartSettings.SetHogMode)
				{
					case ParamVariant.Two:
						instructionText+=Localizer.GetLocalizedText(LocalizedTextType.ChooseTwoInANSSet)+"\n";
						break;

					case ParamVariant.Three:
						instructionText+=Localizer.GetLocalizedText(LocalizedTextType.ChooseThreeInANSSet)+"\n";
						break;

					case ParamVariant.Four:
						instructionText+=Localizer.GetLocalizedText(LocalizedTextType.ChooseFourInANSSet)+"\n";
						break;

					default:
						throw new ImpossibleCaseException();
				}
			}

			// Rules are collected separately so the AdvancedRule heading is written once, above
			// them, and only when at least one size or color rule applies.
			var advancedRulesText=string.Empty;
			bool advancedRulesToBeAdded=false;

			// Only PickSame and Different add a size rule; other size modes add nothing.
			switch(StartSettings.SizeHogMode)
			{
				case SizeHogMode.PickSame:
					advancedRulesText+="\n"+Localizer.GetLocalizedText(LocalizedTextType.SameSizeInItem)+"\n";
					advancedRulesToBeAdded=true;
					break;
				
				case SizeHogMode.Different:
					advancedRulesText+="\n"+Localizer.GetLocalizedText(LocalizedTextType.DifferentSizeInItem)+"\n";
					advancedRulesToBeAdded=true;
					break;
			}
			                                
			// Only PickSame and DifferentByBlockType add a color rule.
			switch(StartSettings.ColorHogMode)
			{
				case ColorHogMode.PickSame:
					advancedRulesText+="\n"+Localizer.GetLocalizedText(LocalizedTextType.SameColorInItem)+"\n";
					advancedRulesToBeAdded=true;
					break;
				
				case ColorHogMode.DifferentByBlockType:
					advancedRulesText+="\n"+Localizer.GetLocalizedText(LocalizedTextType.DifferentColorInItem)+"\n";
					advancedRulesToBeAdded=true;
					break;
			}

			if(advancedRulesToBeAdded)
			{
				// For example, size PickSame with color PickSame gives the heading followed by two
				// rule lines, each set off by blank lines.
				instructionText+="\n"+Localizer.GetLocalizedText(LocalizedTextType.AdvancedRule)+"\n"+advancedRulesText;
			}

			if(StartSettings.ShuffleHogMode==ShuffleHogMode.Disappear)
			{
				var template=Localizer.GetLocalizedText(LocalizedTextType.ShuffleInstructionText);
				// The {time} placeholder is filled with the literal 10.
				var resultText=template.Replace("{time}", 10.ToString());

				instructionText+="\n"+resultText+"\n";
			}


			if(StartSettings.BonusHogMode==BonusHogMode.Splashing)
			{
				var template=Localizer.GetLocalizedText(LocalizedTextType.BonusAddedInstructionText);
				// Here {time} is filled with 5.
				var resultText=template.Replace("{time}", 5.ToString());

				instructionText+="\n"+resultText+"\n";
			}

			if(StartSettings.RestrictionHogMode!=RestrictionHogMode.None)
			{
				instructionText+="\n"+Localizer.GetLocalizedText(LocalizedTextType.SomeItemsCanBeForbidden)+"\n";
			}

			if(StartSettings.BlockerHogMode!=BlockerHogMode.None)
			{
				instructionText+="\n"+Localizer.GetLocalizedText(LocalizedTextType.SomeItemsCanBeHided)+"\n";
			}

			// The three action checks compare against different values, so at most one adds a
			// line; any other action mode adds none.
			if(StartSettings.ActionHogMode==ActionHogMode.All)
			{
				instructionText+="\n"+Localizer.GetLocalizedText(LocalizedTextType.ItemsDoActions)+"\n";
			}

			if(StartSettings.ActionHogMode==ActionHogMode.Interacts)
			{
				instructionText+="\n"+Localizer.GetLocalizedText(LocalizedTextType.ItemsInteract)+"\n";
			}

			if(StartSettings.ActionHogMode==ActionHogMode.Randoms)
			{
				instructionText+="\n"+Localizer.GetLocalizedText(LocalizedTextType.SomeItemsDoActions)+"\n";
			}

			// formatted text
			{
				var template=Localizer.GetLocalizedText(LocalizedTextType.ScoresFormula);
				
				// The placeholders are filled with the fixed numbers 10 and 500, not values from
				// the settings.
				var resultText=template.Replace("{scoreByTime}", 10.ToString()).Replace("{scoreByHint}", 500.ToString());

				instructionText+="\n\n"+resultText+"\n";
				instructionText+="\n"+Localizer.GetLocalizedText(LocalizedTextType.HowToMatchAllItems)+"\n";
				
				RenderHelper.SetTextFit(MessageText, instructionText, 60);
				MessageText.SetActive(true);
				SetVisible(true);
			}
		}

		/// <summary>
		/// Maps BananaModeIndex 1 to 15 to a category text and puts it into {category}. Any other
		/// index, e.g. 0 or 16, throws ImpossibleCaseException.
		/// </summary>
		private static string GetBananamodeInstructionText(HogStartSettings startSettings, ILocalizer localizer)
		{
			var template=localizer.GetLocalizedText(LocalizedTextType.BananaCategoryInstructionText);
			var categoryText=default(string);

			switch(startSettings.BananaModeIndex)
			{
				case 1:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.Animals);
					break;
					
				case 2:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.AnimeVenturesSpirited);
					break;
					
				case 3:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.AsianOrientalCulinary);
					break;
					
				case 4:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.BikesCars);
					break;
					
				case 5:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.CakesPastry);
					break;
					
				case 6:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.CandiesChocolates);
					break;
					
				case 7:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.Christmas);
					break;
					
				case 8:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.Computers);
					break;
					
				case 9:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.DishesVegetablesCereal);
					break;
					
				case 10:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.EasterItems);
					break;
					
				case 11:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.FruitsVegetables);
					break;
					
				case 12:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.GeneralKidLife);
					break;
					
				case 13:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.HalloweenItems);
					break;
					
				case 14:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.ItalianCuisine);
					break;
					
				case 15:
					categoryText=localizer.GetLocalizedText(LocalizedTextType.Sports);
					break;
					
				default:
					throw new ImpossibleCaseException();
			}

			return template.Replace("{category}", categoryText);
		}


		/// <summary>
		/// Hides through SetVisible, not the SetActive call the constructor uses.
		/// </summary>
		public void Hide()
		{
			SetVisible(false);
		}

		private struct Record
		{
			public readonly int SpaceBefore;
			public readonly LocalizedTextType Text;

			public Record(int spaceBefore, LocalizedTextType text)
			{
				SpaceBefore=spaceBefore;
				Text=text;
			}
		}

		/// <summary>
		/// Implemented by whoever receives Ok clicks; in the hog state this is HogController.
		/// </summary>
		public interface IListener
		{
			void OnInstructionOkButtonClick();
		}
	}
}
