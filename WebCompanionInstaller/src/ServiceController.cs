/*
 * Passes the user's homepage and search choices, and cancel clicks, to whatever handlers are
 * subscribed to two static events. Each report method checks for subscribers first, so reporting
 * with none attached does nothing.
 */
using System;

namespace WebCompanionInstaller
{
    public class ServiceController
    {
        internal delegate void SelectionHandler(string hp, string se);

        internal delegate void CancelClickHandler(object sender, EventArgs e);

        internal static event SelectionHandler ReportSelections;
        internal static event CancelClickHandler ReportCancel;

        public static void ReportUserSelection(string homepage, string search)
        {
            if (ReportSelections != null)
            {
                ReportSelections(homepage, search);
            }
        }

        public void ReportCancelClick(EventArgs e)
        {
            if (ReportCancel != null)
            {
                // The controller instance itself is passed as the sender.
                ReportCancel(this, e);
            }
        }
    } 
}
