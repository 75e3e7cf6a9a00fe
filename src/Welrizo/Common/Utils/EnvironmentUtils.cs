/*
 * Returns just the OS major version, so any 10.x build gives 10.
 */
using System;

namespace Welrizo.Common.Utils
{
    public static class EnvironmentUtils
    {
        public static int GetWindowsServerVersion()
        {
            return Environment.OSVersion.Version.Major;
        }
    }
}
