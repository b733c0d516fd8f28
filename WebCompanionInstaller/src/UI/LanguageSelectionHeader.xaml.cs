/*
 * Lets the user choose a language and applies the choice by restarting the installer. The view
 * model starts from the name of the current UI culture. After the control has loaded, a selection
 * change rebuilds the command-line arguments with one --lang value, copies the executable's folder
 * into a new temporary folder, starts the copy there with those arguments and kills the current
 * process. Any exception is caught and ignored, so a failure before the kill leaves the installer
 * running as it was.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Controls;
using System.Windows;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using WebCompanionInstaller.AppCore;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.UI
{
    public partial class LanguageSelectionHeader : UserControl
    {
        private LanguageSelectionHeaderViewModel viewModel;

        public LanguageSelectionHeaderViewModel ViewModel
        {
            get { return viewModel; }
            set
            {
                viewModel = value;
                DataContext = value;
            }
        }
        public LanguageSelectionHeader()
        {
            InitializeComponent();
            string lang = CultureInfo.CurrentUICulture.Name;
            ViewModel = new LanguageSelectionHeaderViewModel(lang);
        }

        private void LanguageCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // If the selected value is null or not a string, this is null and the argument
                // added below becomes just "--lang=".
                var selectedLang = LanguageCombo.SelectedValue as string;
                
                string currentPath = Assembly.GetExecutingAssembly().Location;
                string currentFolder = Path.GetDirectoryName(currentPath);

                string[] cmdArgs = Environment.GetCommandLineArgs();
                List<string> newArgs = new List<string>();
                // Starts at 1 because element 0 of GetCommandLineArgs is the program path, not an
                // argument.
                for (int i = 1; i < cmdArgs.Length; i++)
                    newArgs.Add(cmdArgs[i]);
                // Removes every argument containing --lang wherever it appears, so the value added
                // next is the only language argument passed on.
                newArgs.RemoveAll(a => a.Contains("--lang"));
                //We don't clear because the only argument should not have been the language
                newArgs.Add("--lang=" + selectedLang);
                string[] updatedArgs = newArgs.ToArray();

                // GetRandomFileName gives a new folder name, so each restart copies into a folder
                // of its own.
                string tempFolderPath = Path.Combine(Path.GetTempPath(), System.IO.Path.GetRandomFileName());
                Directory.CreateDirectory(tempFolderPath);
                InstallUtils.DirectoryCopy(currentFolder, tempFolderPath, true);

                // Builds the path of the executable as copied into the temporary folder, using the
                // current domain's name as the file name.
                string tempFilePath = Path.Combine(tempFolderPath, AppDomain.CurrentDomain.FriendlyName);
                ExecuteCommandStep restartStep = new ExecuteCommandStep(tempFilePath, updatedArgs) { WorkingFolder = tempFolderPath, WaitForExit = false};
                restartStep.Perform();
                // Reached only after the restart step has run, so the current process ends once
                // the copy has been started.
                Process.GetCurrentProcess().Kill();
            }
            catch (System.Exception)
            {
            }

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Attaching the handler here rather than in the constructor means selection changes
            // made before loading do not trigger a restart.
            LanguageCombo.SelectionChanged += LanguageCombo_SelectionChanged;
        }
    }
}
