using System;
using WebCompanionInstaller.UpdateService;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.AppCore
{
    class ProductLinks:IDownloadLinks
    {
        private string _version;
        private string _browser;
        private string _installer;
        private string _sc;
        private string _hms;

        //using components service
        internal ProductLinks(params string[] args)
        {
            var arguments = new CmdLineArgs(args);
            var campaign = (!arguments.CheckArg("campaign")) ? InstallUtils.GetInstalledMarkValue("campaign") : arguments.GetArgValue("campaign");
            var partner = (!arguments.CheckArg("partner")) ? InstallUtils.GetInstalledMarkValue("partner") : arguments.GetArgValue("partner");
            var platform = InstallUtils.GetPlatform(args);

            CommunicationUtils.Log("Partner Name :"+partner);
            CommunicationUtils.Log("Campaign Name :"+campaign);
            CommunicationUtils.Log("Platform Name :"+platform);

            
            using (var client = new ComponentsServiceSoapClient())
            {
                var response = client.GetComponentsInfoByProduct("wb", new ComponentsInfoRequest() { Campaign = campaign, Partner = partner, Platform = platform, RequiredVersion = arguments.GetArgValue("version") });
                if (response.Components.Length > 2)
                {
                    _version = response.Components[0].Version;
                    _installer = response.Components[0].DownloadUrl;
                    _browser = response.Components[1].DownloadUrl;
                    _sc = response.Components[2].DownloadUrl;
                }
            }

            _hms = GetHmsUrl(platform,partner,campaign);
        }

        private static string GetHmsUrl(string platform, string partner, string campaign)
        {
            //getting HMS download link
            using (var client = new ComponentsServiceSoapClient())
            {
                var response = client.GetComponentsInfoByProduct("hms", new ComponentsInfoRequest() { Campaign = campaign, Partner = partner, Platform = platform});
                if (response.Components.Length > 0)
                {
                    return response.Components[0].DownloadUrl;
                }
            }
            return null;
        }

        #region Implementation of IDownloadLinks

        public string Installer
        {
            get { return _installer; }
        }

        public string Browser
        {
            get { return _browser; }
        }

        public string SearchCompanion
        {
            get { return _sc; }
        }

        public string Version
        {
            get { return _version; }
        }

        public string Hms
        {
            get { return _hms; }
        }
        #endregion
  }
}
