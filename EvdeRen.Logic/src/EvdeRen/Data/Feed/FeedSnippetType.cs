namespace EvdeRen.Data.Feed
{
    public enum FeedSnippetType
    {
        Promo = 0,
        News = 1,
        Fake2 = 2,
        Fake3 = 3,
        Fake4 = 4,
        AddCategory = 5,
        Fake6 = 6,
        Fake7 = 7,
        Fake8 = 8,
        Fake9 = 9,
        Fake10 = 10,
        AddNews = 11,
        // The feed's mapper keeps news under these names; the card factory makes news cards of News and AddNews.
        NewsArticle = News,
        YouTube = AddNews
    }
}
