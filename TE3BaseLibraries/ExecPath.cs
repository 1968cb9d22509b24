/*
 * Works out the entry assembly's directory once, on the first read of Path, and caches it with a
 * trailing backslash.
 */
using System;

namespace TE3BaseLibraries
{
    public static class ExecPath
    {
        private static String path;
        public static String Path
        {
            get
            {
                if (path == null)
                {
                    path = GetPath();
                }
                return path;
            }
        }

        private static String GetPath()
        {
            String p = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            // Appends a backslash when one is missing so callers can concatenate file names, e.g.
            // "C:\app" becomes "C:\app\".
            if (p[p.Length - 1] != '\\') p += "\\";

            return p;
        }
    }
}
