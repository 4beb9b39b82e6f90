/*
 * One feed card as stored in SQLite, keyed by UId, with its texts, image bytes, action and display
 * priority.
 */
using Evderen.Services.CommonLogic.Enums;
using SQLite;

namespace EvdeRen.Data.Feed
{
    // A card of the feed that the server sends.
    public class FeedSnippet
    {
        [PrimaryKey]
        public string UId { get; set; }

        public FeedSnippetType Type { get; set; }

        public string Subject { get; set; }

        public string Title { get; set; }

        public byte[] Icon { get; set; }

        public string Description { get; set; }

        public byte[] BodyPicture { get; set; }

        public string ActionTitle { get; set; }

        public string ActionLink { get; set; }

        public int Priority { get; set; }

        public CardPlatform Platform { get; set; }

        /// <summary>
        /// GetSnippets skips rows that have either IsDeleted or Hidden set; UpdateVisibility
        /// changes Hidden on every row at once.
        /// </summary>
        public bool IsDeleted { get; set; }

        public bool Hidden { get; set; }
    }
}
