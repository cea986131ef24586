/*
 * Runs the built agent as a child process under mono and turns its standard output into XML. The
 * repository root is found once, by walking up from the test's base directory to
 * ValmeRixAgent.sln. Start puts stubs/bin ahead of PATH and then applies the caller's variables.
 * Run reads all output before waiting for exit, and Parse strips surrounding whitespace and a
 * byte-order mark.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace Tests
{
    /// <summary>
    /// Starts the built ValmeRixAgent.exe under mono as its callers do, and reads its answer.
    /// </summary>
    static class Agent
    {
        public static readonly string Root = FindRoot();

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // If the search reaches the filesystem root without a match, GetDirectoryName returns
            // null and Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "ValmeRixAgent.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        public static Process Start(IDictionary<string, string> env, params string[] args)
        {
            // bin/<configuration>/net48 of the test, and of the agent beside it.
            string configuration = Path.GetFileName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)));
            string exe = Path.Combine(Root, "001_ValmeRixAgent", "bin", configuration, "net48", "ValmeRixAgent.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono");
            info.Arguments = "\"" + exe + "\"";
            foreach (string a in args)
                info.Arguments += " \"" + a + "\"";
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Programs in stubs/bin are found before any system ones of the same name.
            info.EnvironmentVariables["PATH"] = Path.Combine(Root, "stubs", "bin") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH");
            if (env != null)
                foreach (KeyValuePair<string, string> kv in env)
                    info.EnvironmentVariables[kv.Key] = kv.Value;
            return Process.Start(info);
        }

        /// <summary>
        /// Runs the agent to its end and returns its answer as an XML element.
        /// </summary>
        public static XmlElement Run(IDictionary<string, string> env, params string[] args)
        {
            using (Process p = Start(env, args))
            {
                // Reading everything before WaitForExit keeps a child with a full output pipe from
                // blocking both processes.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return Parse(output);
            }
        }

        public static XmlElement Parse(string output)
        {
            XmlDocument doc = new XmlDocument();
            // Trim runs first, so a byte-order mark after leading whitespace would not be removed.
            doc.LoadXml(output.Trim().TrimStart('\uFEFF'));
            return doc.DocumentElement;
        }
    }
}
