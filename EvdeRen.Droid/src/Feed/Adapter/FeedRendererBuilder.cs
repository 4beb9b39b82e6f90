/*
 * Chooses which renderer handles each feed card model and supplies one renderer instance per card
 * kind to the base RendererBuilder. The constructor builds the prototype list and passes it to
 * SetPrototypes, and GetPrototypeClass maps a card's runtime type to a renderer type. Every
 * renderer type that GetPrototypeClass can return has exactly one instance in that list, so a new
 * card kind needs both a branch there and an instance here.
 */
using System;
using System.Collections.Generic;
using Feed.Model;
using Feed.Renderer;
using Feed.Ui.Renderers;
using Logic.Feed.Cards;

namespace Feed.Adapter
{

	public class FeedRendererBuilder : RendererBuilder<ICard>
	{
		public FeedRendererBuilder()
		{
			var prototypes = GetRendererHistoryCardPrototypes();
			SetPrototypes(prototypes);
		}

		/// <summary>
		/// Compares exact runtime types with ==, so a subclass of a listed model matches no branch.
		/// A card that matches nothing yields null, and a null content throws
		/// NullReferenceException at GetType.
		/// </summary>
		protected override Type GetPrototypeClass(ICard content)
		{
			Type prototypeClass = null;
			var contentType = content.GetType();
			// For example, a TransactionCardModel fails the first two checks and maps to
			// TransactionCardRenderer at the third.
			if (contentType == typeof(PeriodFeedCardModel))
			{
				prototypeClass = typeof(PeriodFeedCardRenderer);
			}
			else if (contentType == typeof(PeriodCategoryCardModel))
			{
				prototypeClass = typeof(PeriodCategoryCardRenderer);
			}
			else if (contentType == typeof(TransactionCardModel))
			{
				prototypeClass = typeof(TransactionCardRenderer);
			}
			else if (contentType == typeof(TransactionCardSummaryModel))
			{
				prototypeClass = typeof(TransactionCardSummaryRenderer);
			}
			else if (contentType == typeof(HeaderCardModel))
			{
				prototypeClass = typeof(HeaderCardRenderer);
			}
			else if (contentType == typeof (FeedSnippetsCardModel))
			{
				prototypeClass = typeof(NewsBlockRenderer);
			}
			else if (contentType == typeof(BlankBotCardModel))
			{
				prototypeClass = typeof(BlankCardRenderer);
			}
            else if (contentType == typeof(GoalManagementCardModel))
            {
                prototypeClass = typeof(GoalManagementCardRenderer);
            }
			else if (contentType == typeof(GuideBotCardModel))
			{
				prototypeClass = typeof(GuideBotCardModelRenderer);
			}
			else if (contentType == typeof(StatisticsCardModel))
			{
				prototypeClass = typeof(StatisticCardRenderer);
			}
			else if (contentType == typeof(EvdeRen.Droid.Classes.Feed.Model.RepeatingHelpCardModel))
			{
				prototypeClass = typeof(EvdeRen.Droid.Classes.Feed.Ui.Renderers.RepeatingHelpCardRenderer);
			}

			return prototypeClass;
		}

		/// <summary>
		/// Creates eleven renderers, one for each renderer type that GetPrototypeClass returns,
		/// each created once when the builder is constructed.
		/// </summary>
		private List<Renderer<ICard>> GetRendererHistoryCardPrototypes()
		{
			var prototypes = new List<Renderer<ICard>>();

			var transactionCardRenderer = new TransactionCardRenderer();
			prototypes.Add(transactionCardRenderer);
            
			var sectionCardRenderer = new HeaderCardRenderer();
			prototypes.Add(sectionCardRenderer);

			var groupedTransactionsCardReneder = new TransactionCardSummaryRenderer();
			prototypes.Add(groupedTransactionsCardReneder);

			var feedSnippetsRenderer = new NewsBlockRenderer();
			prototypes.Add(feedSnippetsRenderer);
            
		    var blankCardRenderer = new BlankCardRenderer();
            prototypes.Add(blankCardRenderer);

            var goalManagementCardRenderer = new GoalManagementCardRenderer();
            prototypes.Add(goalManagementCardRenderer);

		    var periodCardRenderer = new PeriodFeedCardRenderer();
			prototypes.Add(periodCardRenderer);
            
			var periodCategoryCardRenderer = new PeriodCategoryCardRenderer();
			prototypes.Add(periodCategoryCardRenderer);

			var guideBotCardModelRenderer = new GuideBotCardModelRenderer();
			prototypes.Add(guideBotCardModelRenderer);

			var statisticCardRenderer = new StatisticCardRenderer();
			prototypes.Add(statisticCardRenderer);

			var repeatingHelpCardRenderer = new EvdeRen.Droid.Classes.Feed.Ui.Renderers.RepeatingHelpCardRenderer();
			prototypes.Add(repeatingHelpCardRenderer);

			return prototypes;
		}
	}
}
