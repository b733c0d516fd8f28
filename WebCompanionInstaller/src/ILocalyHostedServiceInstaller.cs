/*
 * WCF contract reachable by HTTP GET, so a locally hosted web endpoint can pass homepage and
 * search selections, or a cancel request, to the installer.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using WebCompanionInstaller.AppCore;
using WebCompanionInstaller.UI;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller
{
    [ServiceContract]
    public interface ILocalyHostedServiceInstaller
    {
        /// <summary>
        /// The template's {homepage} and {search} segments bind by name to the parameters, and
        /// nothing is returned despite the JSON format.
        /// </summary>
        [OperationContract]
        [WebGet(
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            UriTemplate = "homepage/{homepage}/search/{search}")]
        void GetDropDownValues(string homepage, string search);

        [OperationContract]
        [WebGet(
            ResponseFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Bare,
            UriTemplate = "cancel")]
        void ChangeScreen();
    }
}
