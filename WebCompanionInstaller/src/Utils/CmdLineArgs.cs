using System;
using System.Collections.Generic;

namespace WebCompanionInstaller.Utils
{
    /// <summary>
    /// Reads arguments of the form "--name=value" or a bare "--name"; anything else, such as the
    /// program's path in element 0, is passed over. A bare name has an empty value.
    /// </summary>
    class CmdLineArgs
    {
        private readonly Dictionary<string, string> _args = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public CmdLineArgs(string[] args)
        {
            foreach (var arg in args)
            {
                if (!arg.StartsWith("--")) continue;
                var separator = arg.IndexOf('=');
                if (separator < 0) _args[arg.Substring(2)] = string.Empty;
                else _args[arg.Substring(2, separator - 2)] = arg.Substring(separator + 1);
            }
        }

        public bool CheckArg(string name)
        {
            return _args.ContainsKey(name);
        }

        /// <summary>
        /// Null when the argument is absent.
        /// </summary>
        public string GetArgValue(string name)
        {
            string value;
            return _args.TryGetValue(name, out value) ? value : null;
        }

        public int GetIntArgValue(string name)
        {
            return int.Parse(GetArgValue(name));
        }
    }
}
