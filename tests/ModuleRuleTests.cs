using Xunit;

namespace GardaTra.Tests
{
    /// <summary>
    /// The rules that every job rests on: the licence guard, a bad start, a device line that cannot be read.
    /// </summary>
    public sealed class ModuleRuleTests : ModuleRun
    {
        public ModuleRuleTests(DeviceListener listener) : base(listener)
        {
        }

        [Fact]
        public void WithoutLicenceOrTrialNothingIsSentOrTakenAndTheLogSaysWhy()
        {
            LicenceManager2.GetInstance().StopTrial();
            // No trial is started, so Start reads no "get power".
            this.Start(inTrial: false);
            this.Input("POWERON");
            this.Device("Power on");
            this.ExpectNothing();
            Assert.Contains("Unable to send command as licence is expired/invalid", this.Log);
            Assert.DoesNotContain("POWERFB=1", this.Outputs);
        }

        [Fact]
        public void AnEmptyIpAddressIsReportedThroughTheCatchHandler()
        {
            // The constructor must not throw on an empty address. The FormatException has to
            // appear in the log instead.
            new GardaTra.Example.Processor(string.Empty, this.Outputs.Enqueue);
            Assert.Contains("Error: Module GardaTra at line 515: System.FormatException", this.Log);
        }

        [Fact]
        public void ADeviceLineThatCannotBeReadChangesNoOutput()
        {
            this.Start();
            // An unknown preset name and a volume that is not a number are skipped. The third line
            // of the same write must still work, and no other output may appear.
            this.Device("XLR IN3 PEQ: Bogus", "Master volume loud", "XLR IN3 mute: on");
            this.WaitFor("INPUTMUTEFB[3]=1");
            Assert.Equal(new[] { "CONNECTEDFB=1", "INPUTMUTEFB[3]=1" }, this.Outputs);
        }
    }
}
