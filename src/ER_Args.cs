using System;
using System.Collections.Specialized;
namespace EVTERO
{
    public class ER_Args
    {
        private StringDictionary Parameters = new StringDictionary();

        // Reads flags of the form -Name=Value, --Name=Value or /Name=Value.
        // A flag without "=Value" is stored as "true".
        public ER_Args(string[] args)
        {
            if (args == null)
                return;
            foreach (string arg in args)
            {
                string text = arg;
                if (text.StartsWith("--"))
                    text = text.Substring(2);
                else if (text.StartsWith("-") || text.StartsWith("/"))
                    text = text.Substring(1);
                else
                    continue;
                string name = text;
                string value = "true";
                int equals = text.IndexOf('=');
                if (equals >= 0)
                {
                    name = text.Substring(0, equals);
                    value = text.Substring(equals + 1);
                }
                if (name.Length > 0)
                    Parameters[name] = value;
            }
        }

        // The value of the named flag, or null when it was not given.
        public string this[string name]
        {
            get { return Parameters[name]; }
        }
    }
}
