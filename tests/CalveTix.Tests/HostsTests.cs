/*
 * Drives the rig-control button through the form and checks three results: the status bar reports
 * that rig control started, the [APPS] RigControl.Path key ends in RigControl.exe, and the started
 * program writes its own name into the file that CALVETIX_HOSTS_LOG names.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DRADAVAN;
using Xunit;

namespace CalveTix.Tests
{
    /// <summary>The host programs ([hosts]): the stand-ins built by stubs/build into $CALVETIX_STUBS, below the working directory.</summary>
    public class HostsTests
    {
        [Fact]
        public void RigControl_IsFoundByNameThenStarted()
        {
            string log = Path.Combine(Path.GetTempPath(), "calvetix_hosts_" + Guid.NewGuid().ToString("N") + ".log");
            // The variable is set before the form starts, so a program launched from it inherits
            // it.
            Environment.SetEnvironmentVariable("CALVETIX_HOSTS_LOG", log);
            using (FormHarness h = FormHarness.Start())
            {
                h.Call("B_CAT_Click", null, EventArgs.Empty);
                Assert.Contains("Rig Control Started", h.Get<ToolStripStatusLabel>("L_Status").Text);
                Assert.EndsWith("RigControl.exe", Globals.ConfigFile.GetParameter("APPS", "RigControl.Path"));
                Assert.True(h.WaitFor(() => File.Exists(log) && File.ReadAllText(log).StartsWith("RigControl.exe")));
            }
        }
    }
}
