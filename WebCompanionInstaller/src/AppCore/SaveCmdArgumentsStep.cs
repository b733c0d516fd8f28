using System.Text;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.AppCore
{
    internal class SaveCmdArgumentsStep:IInstallationStep
    {
        bool bSc = false;
        bool bStartSc = false;

        public void Report()
        {
            
        }

        public SaveCmdArgumentsStep(CmdLineArgs cmdArgs, UserSelection info)
        {
            bSc = cmdArgs.CheckArg("sc");
            bStartSc = cmdArgs.CheckArg("scstart");
        }

        public void Perform()
        {
         
            // With both flags set the stored value is "--sc  --scstart  ", with two spaces after
            // each flag.
            var sArgs = new StringBuilder();
            if(bSc) sArgs.Append("--sc ").Append(" ");
            if(bStartSc) sArgs.Append("--scstart ").Append(" ");
             
            // Nothing is written to the registry when neither flag was given.
            if(!string.IsNullOrEmpty(sArgs.ToString()))
                InstallUtils.GenerateCmdArgumentsReg(sArgs.ToString());
        }

        public void Init()
        {
          
        }
    }
}
