/*
 * Holds the day a snippet card belongs to and its priority-ordered snippets.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data.Feed;

namespace Logic.Feed.Cards
{
	public class FeedSnippetsCard : ICard
	{
		public FeedSnippetsCard ()
		{
		}

		public DateTime Date { get; set; }

		public IEnumerable<FeedSnippet> Snippets { get; set; }
	}
}
