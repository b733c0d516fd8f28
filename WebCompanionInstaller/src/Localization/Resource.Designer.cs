namespace WebCompanionInstaller.Localization
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("WebCompanionInstaller.Localization.Resource", typeof(Resource).Assembly);
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture { get; set; }

        public static string TXT_OPERATION_INSTALL
        {
            get { return ResourceManager.GetString("TXT_OPERATION_INSTALL", Culture); }
        }

        public static string TXT_OPERATION_UNINSTALL
        {
            get { return ResourceManager.GetString("TXT_OPERATION_UNINSTALL", Culture); }
        }

        public static string TXT_ALREADY_INSTALLED
        {
            get { return ResourceManager.GetString("TXT_ALREADY_INSTALLED", Culture); }
        }
    }
}
