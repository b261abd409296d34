/*
 * Sets the LaunchArgs session property from the setup executable's file name, then runs
 * JalvoVia.exe from the installed Bin folder. Each step has its own catch-all, so a failure in one
 * still lets the other run.
 */
using System;
using System.IO;
using System.Diagnostics;
using Microsoft.Deployment.WindowsInstaller;
using System.Linq;

namespace SymeBex.LaunchCustomAction
{
    public class CustomActions
    {
        [CustomAction]
        public static ActionResult CustomAction1(Session session)
        {
            try
            {
                // Cleared first so LaunchArgs stays null when the name has no underscore or
                // parsing throws.
                session["LaunchArgs"] = null;

                string setupExePath = session["AI_SETUPEXEPATH"];
                if (setupExePath != null)
                {
                    string setupExeName = Path.GetFileNameWithoutExtension(setupExePath);
                    if (setupExeName.Contains("_"))
                    {
                        // Takes the text after the first underscore: "Setup_en US_x" gives "en
                        // US", then the first-space cut gives "en", so LaunchArgs becomes
                        // "/voice=en".
                        string lang = setupExeName.Split('_')[1];
                        if (lang.Contains(' '))
                        {
                            lang = lang.Split(' ')[0];
                        }
                        session["LaunchArgs"] = "/voice=" + lang;
                    }
                }
            }
            catch
            {
                // Ignore exceptions and proceed with normal launch args.
            }


            // Attempt to launch the setup helper
            try
            {
                string appFolder = session["APPDIR"];
                string binFolder = Path.Combine(appFolder, "Bin");
                if (Directory.Exists(binFolder))
                {
                    using (Process helperProcess = Process.Start(Path.Combine(binFolder, "JalvoVia.exe")))
                    {
                        // Waits at most ten seconds and then returns without ending a slower
                        // helper.
                        helperProcess.WaitForExit(10000);
                    }
                }
            }
            catch
            {
                // Ignore exceptions and proceed with normal launch args.
            }

            // Reports success whatever happened above, so neither step can fail the install.
            return ActionResult.Success;
        }
    }
}
