using System;
using System.Reflection;

namespace Welrizo.Common.Reflection
{
    public static class CurrentAssembly
    {
        private static Assembly Assembly => Assembly.GetEntryAssembly();

        public static string Product => Assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product;

        public static Version Version => Assembly.GetName().Version;

        public static string ProductAndShortVersion => Product + " " + Version.ToString(2);
    }
}
