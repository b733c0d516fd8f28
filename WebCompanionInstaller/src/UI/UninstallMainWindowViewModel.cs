/*
 * Backs the uninstall window's bindings with state read once at construction: the revert check box
 * defaults come from the machine-wide registry key, and the partner and campaign IDs come from a
 * JSON file in the options folder. Both reads catch any error and write it to a trace line, which
 * leaves the defaults of false and empty strings. The message and check box properties raise
 * PropertyChanged when set; the ID properties do not.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using Microsoft.Win32;
using System.Diagnostics;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.UI
{
	public class UninstallMainWindowViewModel : INotifyPropertyChanged
	{
		#region Constructor
		/// <summary>
		/// Both readers only fill fields, so neither depends on the other and their order does not
		/// matter.
		/// </summary>
		public UninstallMainWindowViewModel()
		{
			ReadRevertOptions();
			ReadUninstallPageInfo();
		}

        void ReadRevertOptions()
        {
            try
            {
                using (RegistryKey lmKey = Registry.LocalMachine.OpenSubKey(InstallUtils.RegistryKeyPath))
                {
                    if (lmKey != null)
                    {
                        object revert_hp = lmKey.GetValue("RevertHP");
                        // The stored value is cast to int, so a DWORD works and any other type
                        // throws into the catch. Non-zero means checked: 1 gives true and 0 gives
                        // false. A missing value leaves that box at its default.
                        if (revert_hp != null) hpbox = Convert.ToBoolean((int)revert_hp);
                        object revert_se = lmKey.GetValue("RevertSE");
                        if (revert_se != null) sebox = Convert.ToBoolean((int)revert_se);
                    }
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine("Error while reading settings from registry " + err.Message);
            }
        }

        void ReadUninstallPageInfo()
        {
            try
            {
                string optionsFolderPath = InstallUtils.GetOptionsFolder();
                string partnerFilePath = Path.Combine(optionsFolderPath, "partner.txt");
                if (File.Exists(partnerFilePath))
                {
                    string jsonStr = File.ReadAllText(partnerFilePath);
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    Dictionary<string, string> values = serializer.Deserialize<Dictionary<string, string>>(jsonStr);
                    // A missing key throws KeyNotFoundException. If only "campaign" is missing,
                    // partnerID is already set while campaignID stays empty.
                    partnerID = values["partner"].ToString();
                    campaignID = values["campaign"].ToString();
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine("Error while reading partner info from partner.txt " + err.Message);
            }
        }
		#endregion

		#region UninstallMessage
		public event PropertyChangedEventHandler PropertyChanged;

		private string uninstallmessage;
		public string UninstallMessage
		{
			get { return uninstallmessage; }
			set { uninstallmessage = value; NotifyPropertyChanged("UninstallMessage"); }
		}
		#endregion

		#region HPBox
		/// <summary>
		/// ReadRevertOptions sets this field directly during construction, so no notification is
		/// raised.
		/// </summary>
		bool hpbox = false;
		public bool HpBox
		{
			get { return hpbox; }
			set { hpbox = value; NotifyPropertyChanged("HpBox"); }
		}
		#endregion

		#region SEBox
		bool sebox = false;
		public bool SeBox
		{
			get { return sebox; }
			set { sebox = value; NotifyPropertyChanged("SeBox"); }
		}
		#endregion

        #region partnerID and campaignID

        string partnerID = string.Empty;
        public string PartnerID
        {
            get { return partnerID; }
            set { partnerID = value; }
        }

        string campaignID = string.Empty;
        public string CampaignID
        {
            get { return campaignID; }
            set { campaignID = value; }
        }

        #endregion

        protected void NotifyPropertyChanged(string property)
		{
			if (this.PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(property));
		}
	}
}
