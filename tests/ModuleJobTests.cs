using System.Linq;
using Xunit;

namespace GardaTra.Tests
{
    /// <summary>
    /// One test a job of JOBS.md: the input signal puts the right line on the wire, the device's line sets the right output.
    /// </summary>
    public sealed class ModuleJobTests : ModuleRun
    {
        /// <summary>
        /// This is the full state request in the order the module sends it, with every channel 0.
        /// Both GETSTATE and a device "Power on" must produce it.
        /// </summary>
        private static readonly string[] StateRequest =
        {
            "get input 0 gain", "get input 0 phantom power", "get master mute", "get input 0 mute", "get master vol",
            "get output 0 gain", "get output 0 level", "get output 0 mute", "get output 0 delay", "get input 0 eq preset",
            "get input 0 eq", "get input 0 eq stereo", "get output 0 eq preset", "get output 0 eq", "get output 0 eq stereo"
        };

        public ModuleJobTests(DeviceListener listener) : base(listener)
        {
        }

        [Fact]
        public void StartConnectsAndReportsTheSocketState()
        {
            this.Start();
            this.WaitFor("CONNECTEDFB=1");
            // The socket is shut from the device side, which must bring CONNECTEDFB back to 0.
            this.CloseDevice();
            this.WaitFor("CONNECTEDFB=0");
        }

        [Fact]
        public void LicenceAndTrialChangesReachTheirOutputs()
        {
            this.Start();
            LicenceManager2.GetInstance().StopTrial();
            LicenceManager2.GetInstance().StartTrial();
            this.WaitFor("INTRIALFB=1");
            LicenceManager2.GetInstance().StopTrial();
            this.WaitFor("INTRIALFB=0");
            // No licence is ever applied here, so LICENCEDFB must not rise while the trial comes
            // and goes.
            Assert.DoesNotContain("LICENCEDFB=1", this.Outputs);
        }

        [Fact]
        public void GetStateRequestsTheFullState()
        {
            this.Start();
            this.Input("GETSTATE");
            this.Expect(StateRequest);
        }

        [Fact]
        public void DebugLogsTrafficOnlyWhileHigh()
        {
            this.Start();
            // DEBUG gates the log line for each command: it is logged while DEBUG is high and not
            // after it drops.
            this.Input("DEBUG=1", "POWERON");
            this.Expect("power on");
            Assert.Contains("Zenvatix Debug:MineolaClient - SendCommand: power on", this.Log);
            this.Input("DEBUG=0", "POWEROFF");
            this.Expect("power off");
            Assert.DoesNotContain("SendCommand: power off", this.Log);
        }

        [Fact]
        public void PowerIsSwitchedAndReported()
        {
            this.Start();
            this.Input("POWERON", "POWEROFF");
            this.Expect("power on", "power off");
            this.Device("Power on");
            this.WaitFor("POWERFB=1");
            // After "Power on" the module raises POWERFB and then asks for the full state.
            this.Expect(StateRequest);
            this.Device("No signal input, the system enters auto standby");
            this.WaitFor("POWERFB=0");
        }

        [Fact]
        public void MasterVolumeIsSetAndReported()
        {
            this.Start();
            // The volume goes out as given, so 500 stays 500. The feedback takes the device's own
            // number.
            this.Input("MASTERVOLUME#=500", "INCREMENTMASTERVOLUME", "DECREMENTMASTERVOLUME");
            this.Expect("set master vol 500", "set master vol+", "set master vol-");
            this.Device("Master volume 50");
            this.WaitFor("MASTERVOLUMEFB#=50");
        }

        [Fact]
        public void MasterMuteIsSetAndReported()
        {
            this.Start();
            this.Input("MUTEMASTER", "UNMUTEMASTER");
            this.Expect("set master mute on", "set master mute off");
            this.Device("Master mute on");
            this.WaitFor("MASTERMUTEFB=1");
        }

        [Fact]
        public void InputGainIsSetAndReportedWithItsSign()
        {
            this.Start();
            // Gains travel in tenths of a dB, and a negative value is 65535 minus its magnitude.
            // So 65506 goes out as -2.9, -3.5 dBu comes back as 65500, and +1.5 dBu as 15.
            this.Input("INPUTGAINX10#[2]=65506", "INPUTGAINX10#[2]=120", "INCREMENTINPUTGAIN[4]", "DECREMENTINPUTGAIN[4]");
            this.Expect("set input 2 gain -2.9", "set input 2 gain 12", "set input 4 gain+", "set input 4 gain-");
            // Both lines arrive in one write, and each must set its own channel's output.
            this.Device("XLR IN3 gain: -3.5dBu", "XLR IN4 gain: +1.5dBu");
            this.WaitFor("INPUTGAINX10FB#[3]=65500");
            this.WaitFor("INPUTGAINX10FB#[4]=15");
        }

        [Fact]
        public void InputMuteIsSetAndReported()
        {
            this.Start();
            this.Input("MUTEINPUT[3]", "UNMUTEINPUT[3]");
            this.Expect("set input 3 mute on", "set input 3 mute off");
            this.Device("XLR IN3 mute: on");
            this.WaitFor("INPUTMUTEFB[3]=1");
        }

        [Fact]
        public void PhantomPowerIsSwitchedAndReported()
        {
            this.Start();
            this.Input("PHANTOMPOWERON[3]", "PHANTOMPOWEROFF[3]");
            this.Expect("set input 3 phantom power on", "set input 3 phantom power off");
            this.Device("XLR IN3 phantom power: on");
            this.WaitFor("INPUTPHANTOMPOWERFB[3]=1");
        }

        [Fact]
        public void InputEqPresetIsSetAndReported()
        {
            this.Start();
            // The command is built from the values set before the push. Custom1 reports as preset
            // 2.
            this.Input("INPUT#=3", "PRESET#=2", "SETINPUTEQPRESET");
            this.Expect("set input 3 eq preset 2");
            this.Device("XLR IN3 PEQ: Custom1");
            this.WaitFor("INPUTEQPRESETFB#[3]=2");
        }

        [Fact]
        public void InputEqBandIsSwitched()
        {
            this.Start();
            // The level of EQONOFF at the moment of SETINPUTEQ decides between on and off.
            this.Input("INPUT#=3", "INDEX#=4", "EQONOFF=1", "SETINPUTEQ", "EQONOFF=0", "SETINPUTEQ");
            this.Expect("set input 3 eq 4 on", "set input 3 eq 4 off");
        }

        [Fact]
        public void InputEqSettingsAreSentOnPushAndOnEachChangeWhileHigh()
        {
            this.Start();
            // Frequency goes as given, gain in tenths in the same negative form (65500 is -3.5),
            // and Q in hundredths (150 is 1.5).
            this.Input("INPUTEQINPUT#=2", "INPUTEQINDEX#=3", "INPUTEQTYPE#=1", "INPUTEQFREQ#=1000", "INPUTEQGAINX10#=65500", "INPUTEQQVALUEX100#=150");
            // While SETINPUTEQSETTINGS is high, each change resends the settings. After it drops,
            // the change to 3000 sends nothing, and the next expected line, the clear, proves it.
            this.Input("SETINPUTEQSETTINGS=1", "INPUTEQGAINX10#=150", "SETINPUTEQSETTINGS=0", "INPUTEQFREQ#=3000", "CLEARINPUTEQ[5]");
            this.Expect("set input 2 eq 3 typ 1 frq 1000 val -3.5 q 1.5", "set input 2 eq 3 typ 1 frq 1000 val 15 q 1.5", "set input 5 eq clear");
        }

        [Fact]
        public void InputEqStereoIsSwitchedAndReported()
        {
            this.Start();
            // The ALL commands address input 0, the XLR ones input 1.
            this.Input("SETALLINPUTEQSTEREOON", "SETALLINPUTEQSTEREOOFF", "SETXLRINPUTEQSTEREOON", "SETXLRINPUTEQSTEREOOFF");
            this.Expect("set input 0 eq stereo on", "set input 0 eq stereo off", "set input 1 eq stereo on", "set input 1 eq stereo off");
            this.Device("XLR IN1/2 EQ stereo link: on");
            this.WaitFor("INPUTEQSTEREOFB=1");
        }

        [Fact]
        public void OutputGainIsSetAndReported()
        {
            this.Start();
            // 65535 is zero in the negative form, so it goes out as gain 0.
            this.Input("OUTPUTGAINX10#[2]=15", "OUTPUTGAINX10#[2]=65535", "INCREMENTOUTPUTGAIN[2]", "DECREMENTOUTPUTGAIN[2]");
            this.Expect("set output 2 gain 1.5", "set output 2 gain 0", "set output 2 gain+", "set output 2 gain-");
            this.Device("XLR OUT2 gain: +1.5dBu");
            this.WaitFor("OUTPUTGAINX10FB#[2]=15");
        }

        [Fact]
        public void OutputMuteIsSetAndReported()
        {
            this.Start();
            this.Input("MUTEOUTPUT[2]", "UNMUTEOUTPUT[2]");
            this.Expect("set output 2 mute on", "set output 2 mute off");
            this.Device("XLR OUT2 mute: on");
            this.WaitFor("OUTPUTMUTEFB[2]=1");
        }

        [Fact]
        public void OutputLevelIsSetAndReported()
        {
            this.Start();
            this.Input("OUTPUTLEVEL#[2]=3");
            this.Expect("set output 2 level 3");
            // Level 3 is reported as +4dBu and level 5 as -18dBV.
            this.Device("XLR OUT2 level: +4dBu", "XLR OUT3 level: -18dBV");
            this.WaitFor("OUTPUTLEVELFB#[2]=3");
            this.WaitFor("OUTPUTLEVELFB#[3]=5");
        }

        [Fact]
        public void OutputDelayIsSetAndReported()
        {
            this.Start();
            this.Input("OUTPUT#=2", "DELAY#=10", "SETOUTPUTDELAY");
            this.Expect("set output 2 delay 10");
            this.Device("XLR OUT2 delay: 10ms");
            this.WaitFor("OUTPUTDELAYFB#[2]=10");
        }

        [Fact]
        public void OutputEqIsSetAndReported()
        {
            this.Start();
            this.Input("OUTPUT#=2", "PRESET#=1", "INDEX#=5", "EQONOFF=1", "SETOUTPUTEQPRESET", "SETOUTPUTEQ");
            // Gain 30 tenths goes out as 3 and Q 71 hundredths as 0.71. Flat reports as preset 1.
            // ALL addresses output 0 and ALLXLR output 1.
            this.Input("OUTPUTEQOUTPUT#=2", "OUTPUTEQINDEX#=5", "OUTPUTEQTYPE#=2", "OUTPUTEQFREQ#=250", "OUTPUTEQGAINX10#=30", "OUTPUTEQQVALUEX100#=71");
            this.Input("SETOUTPUTEQSETTINGS", "CLEAROUTPUTEQ[2]", "SETALLOUTPUTEQSTEREOON", "SETALLXLROUTPUTEQSTEREOOFF");
            this.Expect("set output 2 eq preset 1", "set output 2 eq 5 on", "set output 2 eq 5 typ 2 frq 250 val 3 q 0.71");
            this.Expect("set output 2 eq clear", "set output 0 eq stereo on", "set output 1 eq stereo off");
            this.Device("XLR OUT2 PEQ: Flat", "XLR OUT1/2 EQ stereo link: on");
            this.WaitFor("OUTPUTEQPRESETFB#[2]=1");
            this.WaitFor("OUTPUTEQSTEREOFB=1");
        }

        [Fact]
        public void PresetsAreSavedRecalledAndCleared()
        {
            this.Start();
            this.Input("SAVEPRESET[1]", "RECALLPRESET[3]", "CLEARPRESET[5]");
            this.Expect("set preset save 1", "set preset recall 3", "set preset clear 5");
        }

        [Fact]
        public void DeviceErrorsAreJoinedIntoTheErrorOutput()
        {
            this.Start();
            this.Device("E01 unknown command", "syntax error");
            // Each error line is added with a trailing space, so two lines give this text.
            this.WaitFor("ERRORFB$=E01 unknown command syntax error ");
        }
    }
}
