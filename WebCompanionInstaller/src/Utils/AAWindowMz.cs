using System.Windows.Automation;

namespace WebCompanionInstaller.Utils
{
    /// <summary>
    /// The top-level window of a started browser process.
    /// </summary>
    internal class AAWindowMz : AutomationWindow
    {
        private readonly int _processId;

        public AAWindowMz(int processId)
        {
            _processId = processId;
        }

        protected override AutomationElement FindWindow()
        {
            return AutomationElement.RootElement.FindFirst(TreeScope.Children,
                new PropertyCondition(AutomationElement.ProcessIdProperty, _processId));
        }
    }
}
