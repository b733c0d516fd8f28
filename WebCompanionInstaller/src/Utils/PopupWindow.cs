using System.Collections.Generic;
using System.Windows.Automation;

namespace WebCompanionInstaller.Utils
{
    /// <summary>
    /// A window of the given class name under a parent window; an empty name matches any title.
    /// </summary>
    internal class PopupWindow : AutomationWindow
    {
        private readonly AutomationElement _parent;
        private readonly string _className;
        private readonly string _name;

        public PopupWindow(AutomationElement parent, string className, string name)
        {
            _parent = parent;
            _className = className;
            _name = name;
        }

        protected override AutomationElement FindWindow()
        {
            List<Condition> conditions = new List<Condition>();
            conditions.Add(new PropertyCondition(AutomationElement.ClassNameProperty, _className));
            if (!string.IsNullOrEmpty(_name))
                conditions.Add(new PropertyCondition(AutomationElement.NameProperty, _name));
            return _parent.FindFirst(TreeScope.Descendants, AllOf(conditions));
        }
    }
}
