/*
 * A WCF service that receives calls through ILocalyHostedServiceInstaller and passes them on to
 * ServiceController. A dropdown selection is forwarded through a static call, while a cancel is
 * reported through a fresh ServiceController instance.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Security.Principal;

namespace WebCompanionInstaller
{
    /// <summary>
    /// A single service object handles every call, and Multiple concurrency lets calls run on
    /// several threads at once, so anything these methods reach must tolerate parallel calls.
    /// </summary>
    [ServiceBehavior(InstanceContextMode =InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    class LocalyHostedServiceInstaller : ILocalyHostedServiceInstaller
    {
        #region ILocalyHostedServiceInstaller Members

        public void GetDropDownValues(string homepage, string search)
        {
            ServiceController.ReportUserSelection(homepage, search);
        }

        #endregion

        #region ILocalyHostedServiceInstaller Members


        public void ChangeScreen()
        {
            // Each call builds a new controller, so no controller state carries over between
            // cancel reports.
            ServiceController serviceController = new ServiceController();
            serviceController.ReportCancelClick(EventArgs.Empty);
        }
        #endregion
    }
}
