using System;
using System.Collections.Specialized;
namespace EVTERO
{
    public class ER_Args
    {
        private StringDictionary Parameters = new StringDictionary();

        // Reads flags of the form -Name=Value; other arguments are passed over.
        public ER_Args(string[] args)
        {
            foreach (string arg in args)
            {
                int equals = arg.IndexOf('=');
                if (arg.StartsWith("-") && equals > 1)
                    Parameters[arg.Substring(1, equals - 1)] = arg.Substring(equals + 1);
            }
        }

        // The value of the named flag, or null when it was not given.
        public string this[string name]
        {
            get { return Parameters[name]; }
        }
    }
}
