using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using WebCompanionInstaller.Properties;

namespace WebCompanionInstaller
{
    /// <summary>
    /// Serves ILocalyHostedServiceInstaller on localhost at the address in Settings while the
    /// installer runs.
    /// </summary>
    internal static class LocalServiceHost
    {
        internal static ServiceHost Open()
        {
            var host = new WebServiceHost(typeof(LocalyHostedServiceInstaller), new Uri(Settings.Default.LocalServiceUrl));
            host.Open();
            return host;
        }
    }
}
