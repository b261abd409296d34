/*
 * Runs CustomAction1 on fresh sessions: the theory checks how the setup executable's path sets
 * LaunchArgs, and the fact checks that a helper in APPDIR's Bin folder runs to completion.
 */
using System.Diagnostics;
using System.IO;
using Microsoft.Deployment.WindowsInstaller;
using Xunit;

namespace SymeBex.LaunchCustomAction
{
    public class CustomActionsTests
    {
        [Theory]
        [InlineData("/media/Setup_de_x64.exe", "/voice=de")]
        [InlineData("/media/Setup_fr (1).exe", "/voice=fr")]
        [InlineData("/media/Setup.exe", "")]
        public void SetsVoiceArgumentFromSetupExeName(string setupExePath, string launchArgs)
        {
            Session session = new Session();
            // Pre-set so each case shows the action overwrites it, ending empty when the name has
            // no suffix.
            session["LaunchArgs"] = "/voice=it";
            session["AI_SETUPEXEPATH"] = setupExePath;
            Assert.Equal(ActionResult.Success, CustomActions.CustomAction1(session));
            Assert.Equal(launchArgs, session["LaunchArgs"]);
        }

        [Fact]
        public void StartsSetupHelperAndWaitsForIt()
        {
            string appDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string helper = Path.Combine(Directory.CreateDirectory(Path.Combine(appDir, "Bin")).FullName, "JalvoVia.exe");
            // The script sleeps a second before creating a .done marker beside itself, so the
            // marker is there only if the action waited.
            File.WriteAllText(helper, "#!/bin/sh\nsleep 1\ntouch \"$0.done\"\n");
            Process.Start("chmod", "+x " + helper).WaitForExit();
            Session session = new Session();
            session["APPDIR"] = appDir;
            Assert.Equal(ActionResult.Success, CustomActions.CustomAction1(session));
            Assert.True(File.Exists(helper + ".done"));
        }
    }
}
