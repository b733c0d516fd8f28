using System.Windows;
using WebCompanionInstaller.Exception;
using WebCompanionInstaller.Utils;

using BrowserManager.SearchEngines;
using BrowserManager.SearchSettings;

namespace WebCompanionInstaller.AppCore
{
	class SetScSearchHomepageStep:IInstallationStep
	{
		const string URL = "TemplateUrl";
		const string yahooTemplateURL = "yahooUrl";
		const string bingTemplateURL = "bingUrl";
		const string yahooSearchURL = "yahooSearchUrl";
		const string bingSearchURL = "bingSearchUrl";
		const string _productid = "mz";
		string _partner;
		string _campaign;
		bool _setsearch;
		string _culture;
        int _homepage = 0 ;
        int _searchengine = 0;
        bool _showadblock = false;
        bool _showob = false;
        bool _showhistory = false;
        bool _noweather = false;
        bool _whiteUI = false;
        
		public SetScSearchHomepageStep(CmdLineArgs args, UserSelection userInfo)
		{
			_partner = args.GetArgValue("partner");
			_campaign = args.GetArgValue("campaign");
            // A missing homepage or search argument becomes 0.
            _homepage = args.CheckArg("homepage") ? args.GetIntArgValue("homepage") : 0;
            _searchengine = args.CheckArg("search") ? args.GetIntArgValue("search") : 0;

			// This country code is passed to both engines and stored under "culture".
			_culture = CommunicationUtils.GetCountryIso2();

            _showadblock = args.CheckArg("adblock");
            _showob = args.CheckArg("onboard");
            _showhistory = args.CheckArg("history");
            _noweather = args.CheckArg("noweather");
            _whiteUI = args.CheckArg("whiteui");
		}

		#region Implementation of IInstallationStep

		public  void Report()
		{
			CommunicationUtils.SendReport("CalmeVik Browser Dock setting search and homepage is completed.", true);
		}
		public  void Perform()
		{
			//get information
		    var bing = new Bing(_culture, _partner, _campaign);
		    var yahoo = new Yahoo(_culture, _partner, _campaign);

		    ISearchEngine currentSearchEngine = null;

            // Only search value 1 picks Bing. Every other value, 0 included, picks Yahoo.
            if (_searchengine == 1) currentSearchEngine = bing;
            else currentSearchEngine = yahoo;

		    //write to persistant storage
		    var psr = new Melraria.Persistant.Storage<string>();
            // The active template goes under "TemplateUrl". Both engines' templates and home pages
            // are stored as well, whichever one is active.
            psr.Set(URL, currentSearchEngine.WebBarSearchTemplate);
            // The home pages come from fresh instances built with the same arguments as bing and
            // yahoo.
            psr.Set(bingTemplateURL, new Bing(_culture, _partner, _campaign).HomePage);
            psr.Set(yahooTemplateURL, new Yahoo(_culture, _partner, _campaign).HomePage);
            psr.Set(yahooSearchURL, yahoo.WebBarSearchTemplate);
            psr.Set(bingSearchURL, bing.WebBarSearchTemplate);
            psr.Set("nowc", "");
            psr.Set("partner", _partner);
            psr.Set("campaign", _campaign);
            // The raw number is stored, so a value such as 2 is kept as given even though it
            // selected Yahoo.
            psr.Set("defaultsearch", _searchengine.ToString());
            psr.Set("machineid", CommunicationUtils.DataCollector.MachineId);
            psr.Set("installid", CommunicationUtils.DataCollector.InstallId);

            // Flags are stored as bool.ToString text, "True" or "False".
            psr.Set("showadblock", _showadblock.ToString());
            psr.Set("showob",_showob.ToString());
            psr.Set("showhistory",_showhistory.ToString());
            psr.Set("aabrowserexe",InstallUtils.GetPathToExe());
            psr.Set("culture",_culture);
            psr.Set("noweather", _noweather.ToString());
            psr.Set("productid", _productid);
            psr.Set("useWhiteUI", _whiteUI.ToString());

		}

		public void Init()
		{
			CommunicationUtils.SendReport(string.Format("Setting search and homepage for Search Companion (Culture = {0})...", _culture), false);
		}
        #endregion
	}
}
