using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Automation;

namespace WebCompanionInstaller.Utils
{
    /// <summary>
    /// A window found through UI Automation. Native stays null until FindWindowWait finds the
    /// window.
    /// </summary>
    internal abstract class AutomationWindow
    {
        private static readonly TimeSpan DefaultPollInterval = TimeSpan.FromMilliseconds(500);

        public AutomationElement Native { get; private set; }

        /// <summary>
        /// One search for the window; returns null when it is not there yet.
        /// </summary>
        protected abstract AutomationElement FindWindow();

        /// <summary>
        /// Searches again every pollInterval (half a second when null) until the window is found,
        /// the timeout passes, or cancelled (never asked when null) returns true.
        /// </summary>
        public bool FindWindowWait(TimeSpan timeout, TimeSpan? pollInterval, Func<bool> cancelled)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                Native = FindWindow();
                if (Native != null)
                    return true;
                if (watch.Elapsed >= timeout || (cancelled != null && cancelled()))
                    return false;
                Thread.Sleep(pollInterval ?? DefaultPollInterval);
            }
        }

        /// <summary>
        /// Clicks the first control under the window of the given type whose name and automation
        /// id match; an empty name or id matches any. Returns false when no such control is found.
        /// </summary>
        public bool ButtonClick(string name, string automationId, ControlType type)
        {
            if (Native == null)
                return false;

            List<Condition> conditions = new List<Condition>();
            conditions.Add(new PropertyCondition(AutomationElement.ControlTypeProperty, type));
            if (!string.IsNullOrEmpty(name))
                conditions.Add(new PropertyCondition(AutomationElement.NameProperty, name));
            if (!string.IsNullOrEmpty(automationId))
                conditions.Add(new PropertyCondition(AutomationElement.AutomationIdProperty, automationId));

            AutomationElement button = Native.FindFirst(TreeScope.Descendants, AllOf(conditions));
            if (button == null)
                return false;

            InvokePattern invoke = (InvokePattern)button.GetCurrentPattern(InvokePattern.Pattern);
            invoke.Invoke();
            return true;
        }

        /// <summary>
        /// AndCondition needs at least two conditions, so a single one is returned as it is.
        /// </summary>
        protected static Condition AllOf(List<Condition> conditions)
        {
            if (conditions.Count == 1)
                return conditions[0];
            return new AndCondition(conditions.ToArray());
        }
    }
}
