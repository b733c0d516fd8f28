// Stand-in for the search-engine library that SetScSearchHomepageStep names: only the members it
// calls, each URL built from the culture, partner and campaign it is given.
using System;
using BrowserManager.SearchSettings;

namespace BrowserManager.SearchSettings
{
    public interface ISearchEngine
    {
        string HomePage { get; }
        string WebBarSearchTemplate { get; }
    }
}

namespace BrowserManager.SearchEngines
{
    public abstract class SearchEngineBase : ISearchEngine
    {
        private readonly string _host;
        private readonly string _query;

        protected SearchEngineBase(string host, string culture, string partner, string campaign)
        {
            _host = host;
            _query = string.Format("hl={0}&partner={1}&campaign={2}",
                Uri.EscapeDataString(culture ?? string.Empty),
                Uri.EscapeDataString(partner ?? string.Empty),
                Uri.EscapeDataString(campaign ?? string.Empty));
        }

        public string HomePage
        {
            get { return string.Format("https://{0}/?{1}", _host, _query); }
        }

        public string WebBarSearchTemplate
        {
            get { return string.Format("https://{0}/search?q={{searchTerms}}&{1}", _host, _query); }
        }
    }

    public class Bing : SearchEngineBase
    {
        public Bing(string culture, string partner, string campaign) : base("www.bing.com", culture, partner, campaign) { }
    }

    public class Yahoo : SearchEngineBase
    {
        public Yahoo(string culture, string partner, string campaign) : base("search.yahoo.com", culture, partner, campaign) { }
    }
}
