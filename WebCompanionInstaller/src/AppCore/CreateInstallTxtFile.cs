using System;
using System.IO;
using WebCompanionInstaller.Exception;
using WebCompanionInstaller.Utils;
using System.Linq;
using System.Text;
using System.Web;

namespace WebCompanionInstaller.AppCore
{
	class CreateInstallTxtFile:IInstallationStep
	{
		int _homepage = 0;
		int _search = 0;
		string _folder = string.Empty;
		StringBuilder _allargs = new StringBuilder();
		
		static readonly string _template = 
			"{{\r\n" +
			"\t\"homepage\" : {0},\r\n" +
			"    \"search\" : {1},\r\n" +
			"\"arguments\" : \"{2}\"\r\n" +
				"}}";
		
		public CreateInstallTxtFile(UserSelection info,CmdLineArgs args,string folderPath,params string[] allArgs)
		{
			if(args.CheckArg("homepage")) _homepage = args.GetIntArgValue("homepage");
			if(args.CheckArg("search")) _search = args.GetIntArgValue("search");
			
			_folder = folderPath;

			foreach (string arg in allArgs)
				_allargs.Append(" " + arg);
		}
		
		public  void Report()
		{
			CommunicationUtils.SendReport(_homepage,_search,"","","Install parameters file has been created");
		}
		
		public void Perform()
		{
			try
			{
				if(!Directory.Exists(_folder))
				{
					Directory.CreateDirectory(_folder);
					//allow everyone to access this folder
					InstallUtils.SetAllowEveryone(_folder);
				}
				
				File.WriteAllText(Path.Combine(_folder,"install.txt"),string.Format(_template,_homepage,_search,HttpUtility.JavaScriptStringEncode(_allargs.ToString())));
			}
			catch(System.Exception ex)
			{
				throw new CreateInstallTxt(ex){Step = this};
			}
		}
		
		public  void Init()
		{
			CommunicationUtils.SendReport("Preparing install information ...", false);
		}
	}
}
