namespace Zenvatix.SimplSharp.GardaTra
{
    using midaLio;
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Processes message received from the Mineola DSP and updates feedback or other state as required
    /// </summary>
    public class MineolaBridge : IDisposable
    {
        private MineolaClient mineolaDevice;
        private LicenceManager licence;
        /// <summary>
        /// Maps the level text the device reports to the 1-based value sent on OutputLevelDisplay.
        /// Text not listed here is reported as 0, because TryGetValue leaves its out value at the
        /// default.
        /// </summary>
        private readonly Dictionary<string, ushort> availableOutputLevels = new Dictionary<string, ushort>()
        {
            {"+20dBu", 1},
            {"+14dBu", 2},
            {"+4dBu", 3},
            {"0dBV", 4},
            {"-18dBV", 5}
        };

        /// <summary>
        /// Maps the PEQ preset name in feedback to a 1-based value. Unlike levels, an unknown name
        /// is logged and produces no feedback at all.
        /// </summary>
        private readonly Dictionary<string, ushort> presetTypes = new Dictionary<string, ushort>()
        {
            {"Flat", 1},
            {"Custom1", 2},
            {"Custom2", 3}
        };

        #region Signal Outputs

        /// <summary>
        /// Any of these outputs may be left unset, because SetSigOut skips null delegates. Boolean
        /// states are sent as 1 or 0.
        /// </summary>
        public NumberDisplayDelegate ConnectionState { get; set; }

        public NumberDisplayDelegate LicenceState { get; set; }

        public NumberDisplayDelegate TrialState { get; set; }

        public NumberDisplayDelegate PowerStatus { get; set; }

        public NumberDisplayDelegate MasterVolume { get; set; }

        public NumberDisplayDelegate MasterMuted { get; set; }

        /// <summary>
        /// Array outputs receive the port number first, then the value.
        /// </summary>
        public ArrayDisplayDelegate InputPhantomPowerDisplay { get; set; }

        public ArrayDisplayDelegate InputGainDisplay { get; set; }

        public ArrayDisplayDelegate InputMutedDisplay { get; set; }

        public NumberDisplayDelegate InputEqStereoDisplay { get; set; }

        public ArrayDisplayDelegate InputEqPresetDisplay { get; set; }

        public ArrayDisplayDelegate OutputLevelDisplay { get; set; }

        public ArrayDisplayDelegate OutputMuteDisplay { get; set; }

        public ArrayDisplayDelegate OutputGainDisplay { get; set; }

        public NumberDisplayDelegate OutputEqStereoDisplay { get; set; }

        public ArrayDisplayDelegate OutputDelayDisplay { get; set; }

        public ArrayDisplayDelegate OutputEqPresetDisplay { get; set; }

        public StringDisplayDelegate ErrorFeedbackDisplay { get; set; }

        #endregion

        #region Debugging / Tracing / Tools

        private bool debugEnabled;

        internal bool IsDebugEnabled()
        {
            return this.debugEnabled;
        }

        private void SetDebugging(bool isEnabled)
        {
            this.debugEnabled = isEnabled;
        }

        #endregion

        /// <summary>
        /// Initialises client from the <paramref name="ipAddress"/> and sets up receive callback for feedback processing
        /// </summary>
        /// <param name="ipAddress"></param>
        public void Initialise(string ipAddress)
        {
            // The licence must exist before the client is wired, because the send guard consults
            // it for every command and every received message. With no licence nothing is sent or
            // processed.
            this.SetupLicence();
            this.mineolaDevice = new MineolaClient(ipAddress);
            // All handlers are attached before Connect. This lets the first status change be
            // reported and lets the power query sent on connect pass the send guard.
            this.mineolaDevice.SetConnectionStateHandler(new ValidityChangedHandler(this.SetConnectionState));
            this.mineolaDevice.SetMessageHandler(new ErrorHandler(this.ProcessMessage));
            this.mineolaDevice.SetSendGuard(new ValidationCheck(this.isLicenced));
            this.mineolaDevice.SetDebugCheck(new ValidationCheck(this.isDebugging));
            this.mineolaDevice.Connect();
        }

        /// <summary>
        /// Powers the Mineola device on the network
        /// </summary>
        public void PowerOn()
        {
            this.mineolaDevice.SetPower(true);
        }

        /// <summary>
        /// Powers the Mineola device on the network off
        /// </summary>
        public void PowerOff()
        {
            this.mineolaDevice.SetPower(false);
        }

        /// <summary>
        /// Sets the master volume to the valid <paramref name="volume"/> level
        /// </summary>
        /// <param name="volume"></param>
        public void SetMasterVolume(ushort volume)
        {
            this.mineolaDevice.SetMasterVolume(volume);
        }

        /// <summary>
        /// Increments the master volume
        /// </summary>
        public void IncrementMasterVolume()
        {
            this.mineolaDevice.IncrementMasterVolume();
        }

        /// <summary>
        /// Decrements the master volume
        /// </summary>
        public void DecrementMasterVolume()
        {
            this.mineolaDevice.DecrementMasterVolume();
        }

        /// <summary>
        /// Mutes the master volume
        /// </summary>
        public void MuteMaster()
        {
            this.mineolaDevice.SetMasterMute(true);
        }

        /// <summary>
        /// Unmutes the master volume
        /// </summary>
        public void UnmuteMaster()
        {
            this.mineolaDevice.SetMasterMute(false);
        }

        /// <summary>
        /// Saves the current Mineola settings into the given preset <paramref name="index"/>
        /// </summary>
        /// <param name="index"></param>
        public void SavePreset(ushort index)
        {
            this.mineolaDevice.SavePreset(index);
        }

        /// <summary>
        /// Sets the Mineola to the setting contained in the <paramref name="index"/> preset location
        /// </summary>
        /// <param name="index"></param>
        public void RecallPreset(ushort index)
        {
            this.mineolaDevice.RecallPreset(index);
        }

        /// <summary>
        /// Clear the customizable preset <paramref name="index"/> settings
        /// </summary>
        /// <param name="index"></param>
        public void ClearPreset(ushort index)
        {
            this.mineolaDevice.ClearPreset(index);
        }

        /// <summary>
        /// Send message to get all current device settings and gain values
        /// </summary>
        public void GetState()
        {
            this.mineolaDevice.RequestState();
        }

        public void UpdateDebug(ushort debug)
        {
            // Only 1 enables debugging; any other value disables it.
            this.SetDebugging(debug == 1);
        }

        #region Input Handling

        /// <summary>
        /// Sets the input's gain value
        /// </summary>
        public void SetInputGain(ushort input, ushort gainValueX10)
        {
            // Gain arrives in tenths of a dB in an unsigned value. Values above 120 (+12.0 dB) are
            // taken as negatives stored as ushort.MaxValue minus the magnitude, which mirrors the
            // encoding used for gain feedback. Example: 65525 - 65535 = -10, which the client
            // sends as -1.
            var gainValue = (double)gainValueX10;
            if (gainValueX10 > 120)
            {
                gainValue -= ushort.MaxValue;
            }

            this.mineolaDevice.SetInputGain(input, gainValue);
        }

        /// <summary>
        /// Sets the input's phantom power to on
        /// </summary>
        public void SetInputPhantomPowerOn(ushort input)
        {
            this.mineolaDevice.SetInputPhantomPower(input, true);
        }

        /// <summary>
        /// Sets the input's phantom power to off
        /// </summary>
        public void SetInputPhantomPowerOff(ushort input)
        {
            this.mineolaDevice.SetInputPhantomPower(input, false);
        }

        /// <summary>
        /// Increment's the input's gain value
        /// </summary>
        public void IncrementInputGain(ushort input)
        {
            this.mineolaDevice.IncrementInputGain(input);
        }

        /// <summary>
        /// Decrement's the input's gain value
        /// </summary>
        public void DecrementInputGain(ushort input)
        {
            this.mineolaDevice.DecrementInputGain(input);
        }

        /// <summary>
        /// Mutes the input value for the <paramref name="input"/> port
        /// </summary>
        public void MuteInput(ushort input)
        {
            this.mineolaDevice.SetInputMute(input, true);
        }

        /// <summary>
        /// Unmutes the input value for the <paramref name="input"/> port
        /// </summary>
        public void UnmuteInput(ushort input)
        {
            this.mineolaDevice.SetInputMute(input, false);
        }

        /// <summary>
        /// Sets the input equaliser preset into the given <paramref name="preset"/>
        /// </summary>
        public void SetInputEqPreset(ushort input, ushort preset)
        {
            this.mineolaDevice.SetInputEqPreset(input, preset);
        }

        /// <summary>
        /// Turn on or off the input equaliser at the given <paramref name="index"/> based on given <paramref name="on"/> value
        /// </summary>
        public void SetInputEq(ushort input, ushort index, ushort on)
        {
            // Only 1 switches the band on; any other value switches it off.
            this.mineolaDevice.SetInputEq(input, index, on == 1);
        }

        /// <summary>
        /// Turns on the input's equaliser to stereo mode
        /// </summary>
        public void TurnOnInputEqStereo(ushort input)
        {
            this.mineolaDevice.SetInputEqStereo(input, true);
        }

        /// <summary>
        /// Turns off the input's equaliser to stereo mode
        /// </summary>
        public void TurnOffInputEqStereo(ushort input)
        {
            this.mineolaDevice.SetInputEqStereo(input, false);
        }

        /// <summary>
        /// Clears the custom equaliser settings of the given <paramref name="input"/>
        /// </summary>
        public void ClearInputEq(ushort input)
        {
            this.mineolaDevice.ClearInputEq(input);
        }

        /// <summary>
        /// Sets only the input's provide <paramref name="index"/> equaliser settings which might be customised
        /// <paramref name="frequency"/> if the index supports it,
        /// <paramref name="gainX10"/> if the index supports it
        /// or <paramref name="qValueX100"/> if the index supports it
        /// and <paramref name="type"/> of equaliser it is
        /// </summary>
        public void SetInputEqIndexDetails(ushort input, ushort index, ushort type, ushort frequency, ushort gainX10, ushort qValueX100)
        {
            // This uses the same signed-tenths scheme as SetInputGain, with a +15.0 dB ceiling.
            // Example: 150 sends 15, and 65385 becomes -150 and sends -15.
            var gainValue = (double)gainX10;
            if (gainX10 > 150)
            {
                gainValue -= ushort.MaxValue;
            }

            this.mineolaDevice.SetInputEqDetails(input, index, type, frequency, gainValue, qValueX100);
        }

        #endregion

        #region Output Handling
        /// <summary>
        /// Sets the output's properties for the provided <paramref name="index"/> indexed equaliser settings which might be customised
        /// <paramref name="frequency"/> if the index supports it,
        /// <paramref name="gainX10"/> if the index supports it
        /// or <paramref name="qValueX100"/> if the index supports it
        /// and <paramref name="type"/> of equaliser it is
        /// </summary>
        public void SetOutputEqIndexDetails(ushort output, ushort index, ushort type, ushort frequency, ushort gainX10, ushort qValueX100)
        {
            // Values above 150 are treated as negative, as for input EQ gain.
            var gainValue = (double)gainX10;
            if (gainX10 > 150)
            {
                gainValue -= ushort.MaxValue;
            }

            this.mineolaDevice.SetOutputEqDetails(output, index, type, frequency, gainValue, qValueX100);
        }

        /// <summary>
        /// Sets the output's gain value
        /// </summary>
        public void SetOutputGain(ushort output, ushort value)
        {
            // Values above 120 are negative, as in SetInputGain. The client divides by ten, so
            // 65415 becomes -120 and is sent as -12.
            var gainValue = (double)value;

            if (value > 120)
            {
                gainValue -= ushort.MaxValue;
            }

            this.mineolaDevice.SetOutputGain(output, gainValue);
        }

        /// <summary>
        /// Sets the output's level for the given <paramref name="level"/>
        /// </summary>
        public void SetOutputLevel(ushort output, ushort level)
        {
            this.mineolaDevice.SetOutputLevel(output, level);
        }

        /// <summary>
        /// Increment's the output's gain value
        /// </summary>
        public void IncrementOutputGain(ushort output)
        {
            this.mineolaDevice.IncrementOutputGain(output);
        }

        /// <summary>
        /// Decrement's the output's gain value
        /// </summary>
        public void DecrementOutputGain(ushort output)
        {
            this.mineolaDevice.DecrementOutputGain(output);
        }

        /// <summary>
        /// Mutes the given <paramref name="output"/>
        /// </summary>
        public void MuteOutput(ushort output)
        {
            this.mineolaDevice.SetOutputMute(output, true);
        }

        /// <summary>
        /// Unmutes the given <paramref name="output"/>
        /// </summary>
        public void UnmuteOutput(ushort output)
        {
            this.mineolaDevice.SetOutputMute(output, false);
        }

        /// <summary>
        /// Sets the output's delay based on the provided <paramref name="delay"/> amount
        /// </summary>
        public void SetOutputDelay(ushort output, ushort delay)
        {
            this.mineolaDevice.SetOutputDelay(output, delay);
        }

        /// <summary>
        /// Sets the output's equaliser preset
        /// </summary>
        public void SetOutputEqPreset(ushort output, ushort preset)
        {
            this.mineolaDevice.SetOutputEqPreset(output, preset);
        }

        /// <summary>
        /// Turn on or off the output's equaliser at the given <paramref name="index"/> based on given <paramref name="on"/> value
        /// </summary>
        public void SetOutputEq(ushort output, ushort index, ushort on)
        {
            // Only 1 switches the band on; any other value switches it off.
            this.mineolaDevice.SetOutputEq(output, index, on == 1);
        }

        /// <summary>
        /// Turns on the output's equaliser to stereo mode
        /// </summary>
        public void TurnOnOutputEqStereo(ushort output)
        {
            this.mineolaDevice.SetOutputEqStereo(output, true);
        }

        /// <summary>
        /// Turns off the output's equaliser to stereo mode
        /// </summary>
        public void TurnOffOutputEqStereo(ushort output)
        {
            this.mineolaDevice.SetOutputEqStereo(output, false);
        }

        /// <summary>
        /// Clears the custom equaliser settings of the given <paramref name="output"/>
        /// </summary>
        public void ClearOutputEq(ushort output)
        {
            this.mineolaDevice.ClearOutputEq(output);
        }
        #endregion

        #region Internal Value Handling
        internal void SetConnectionState(bool connectionState)
        {
            this.SetSigOut(this.ConnectionState, connectionState);
        }

        /// <summary>
        /// A received chunk can hold several lines, and each is handled on its own. The checks run
        /// in order, so a line goes only to the first handler it matches. Null or empty input is
        /// ignored, which covers receives that produced no text.
        /// </summary>
        internal void ProcessMessage(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            var messages = message.Split('\n');
            var errorMessage = new StringBuilder();
            foreach (var m in messages)
            {
                // XLR lines are checked first and are traced by their own handler, so they are not
                // logged twice here.
                if (m.Contains("XLR "))
                {
                    this.ProcessInputOutputMessage(m);
                    continue;
                }

                LogHelper.LogDebugIf(this.IsDebugEnabled(), "MineolaBridge", "ProcessMessage", "Received : {0}", m);
                if (m.Contains("Master"))
                {
                    this.ProcessMasterMessage(m);
                    continue;
                }

                if (m.Contains("Power"))
                {
                    this.ProcessPowerMessage(m);
                    continue;
                }

                if (m.Contains("No signal input, the system enters auto standby"))
                {
                    this.SetSigOut(this.PowerStatus, false);
                    continue;
                }

                // A line that matched nothing above is collected if it contains "error" or starts
                // with "E". All such lines from one chunk are joined with spaces and sent as one
                // error string.
                if (m.Contains("error") || m.StartsWith("E"))
                {
                    errorMessage.Append(m.Trim()).Append(' ');
                }
            }

            // ErrorFeedbackDisplay is only written when an error line arrived; it is never cleared
            // here.
            if (errorMessage.Length > 0)
            {
                this.SetSigOut(this.ErrorFeedbackDisplay, errorMessage.ToString());
            }
        }

        /// <summary>
        /// Expects the second word to name the setting and the third to hold its value, such as a
        /// volume number or "on". Missing words or a non-numeric volume are caught and logged, so
        /// the exception does not reach the receive path.
        /// </summary>
        private void ProcessMasterMessage(string message)
        {
            try
            {
            var words = message.Split(' ');
            if (words[1].Contains("volume"))
            {
                // ushort.Parse accepts the trailing carriage return left behind when lines are
                // split only on '\n'.
                this.SetSigOut(this.MasterVolume, ushort.Parse(words[2]));
                return;
            }

            if (words[1].Contains("mute"))
            {
                this.SetSigOut(this.MasterMuted, words[2].Trim() == "on");
                return;
            }
            }
            catch (Exception e)
            {
                LogHelper.LogError("MineolaBridge", "ProcessMasterMessage", "Failed to process master message - {0} with exception {1}", message, e.ToString());
            }
        }

        /// <summary>
        /// The second word names the port as an "OUT" or "IN" prefix followed by its number, so
        /// "OUT3" gives 3 and "IN2" gives 2. A "1/2" port instead reports the stereo-link state,
        /// taken from the sixth word.
        /// </summary>
        private void ProcessInputOutputMessage(string message)
        {
            LogHelper.LogDebugIf(this.IsDebugEnabled(), "MineolaBridge", "ProcessInputOutputMessage", message);
            string[] words;
            try
            {
                words = message.Split(' ');
                if (words[1].Contains("OUT"))
                {
                    if (words[1].Contains("1/2"))
                    {
                        this.SetSigOut(this.OutputEqStereoDisplay, words[5].Trim() == "on");
                        return;
                    }

                    var output = ushort.Parse(words[1].Substring(3));
                    this.DisplayInputOutputMessage(output, false, words);
                    return;
                }

                if (words[1].Contains("IN"))
                {
                    if (words[1].Contains("1/2"))
                    {
                        this.SetSigOut(this.InputEqStereoDisplay, words[5].Trim() == "on");
                        return;
                    }

                    var input = ushort.Parse(words[1].Substring(2));
                    this.DisplayInputOutputMessage(input, true, words);
                }
            }
            catch (Exception e)
            {
                LogHelper.LogError("MineolaBridge", "ProcessInputOutputMessage", "Error processing response {0} message was {1}", e.ToString(), message);
            }
        }

        /// <summary>
        /// The third word selects the field, and the fourth (the fifth for phantom) holds its
        /// value. Level and delay always go to output displays and phantom goes to the input
        /// display; none of these check isInput.
        /// </summary>
        private void DisplayInputOutputMessage(ushort portIndex, bool isInput, string[] words)
        {
            ArrayDisplayDelegate sig = null;
            ushort value = 0;
            switch (words[2].Trim())
            {
                case "mute:":
                    sig = isInput ? this.InputMutedDisplay : this.OutputMuteDisplay;
                    value = (ushort)(words[3].Trim() == "on" ? 1 : 0);
                    break;
                case "gain:":
                    sig = isInput ? this.InputGainDisplay : this.OutputGainDisplay;
                    // The '+' becomes a space and the unit letters are trimmed off, so "+3.5dBu"
                    // parses as 3.5 and "-2.0dB" parses as -2.0.
                    var gain = double.Parse(words[3].Replace('+', ' ').Trim().TrimEnd('d', 'B', 'u', 'V'));
                    // Negative gains are encoded as ushort.MaxValue minus the magnitude in tenths,
                    // the inverse of the decoding in the gain setters. Example: -2.5 gives 65535 -
                    // 25 = 65510, and +3.5 gives 35.
                    if (gain < 0)
                    {
                        value = (ushort)(ushort.MaxValue - (ushort)(gain * 10 * -1));
                    }
                    else
                    {
                        value = (ushort)(gain * 10);
                    }

                    break;
                case "level:":
                    sig = this.OutputLevelDisplay;
                    this.availableOutputLevels.TryGetValue(words[3].Trim(), out value);
                    break;
                case "phantom":
                    sig = this.InputPhantomPowerDisplay;
                    value = (ushort)(words[4].Trim() == "on" ? 1 : 0);
                    break;
                case "delay:":
                    sig = this.OutputDelayDisplay;
                    // Trailing 'm' and 's' characters are stripped, so "20ms" parses as 20.
                    var delay = words[3].Trim().TrimEnd('m', 's');
                    value = ushort.Parse(delay);
                    break;
                case "EQ ":
                case "EQ":
                    // Ignore EQ setting changes, only bothering with presets
                    return;
                case "PEQ:":
                    sig = isInput ? this.InputEqPresetDisplay : this.OutputEqPresetDisplay;
                    var preset = words[3].Trim();
                    // An unrecognised preset name is logged and no preset feedback is sent for it.
                    if (!this.presetTypes.TryGetValue(preset, out value))
                    {
                        LogHelper.LogError("MineolaBridge", "DisplayInputOutputMessage", "Unknown Preset Type received : {0}", preset);
                        return;
                    }
                    break;
                default:
                    LogHelper.LogError("MineolaBridge", "DisplayInputOutputMessage", "Unknown message format received: {0}", words[2]);
                    return;
            }

            this.SetSigOut(sig, portIndex, value);
        }

        private void ProcessPowerMessage(string message)
        {
            var words = message.Split(' ');
            if (words.Length < 2)
            {
                LogHelper.LogError("MineolaBridge", "ProcessPowerMessage", "Invalid power message format: {0}", message);
                return;
            }

            // Only a second word of exactly "on" counts as powered; anything else is reported as
            // off.
            var powerStatus = words[1].Trim() == "on";
            this.SetSigOut(this.PowerStatus, powerStatus);
            // A power-on report triggers a full state query so that all feedback is refreshed. The
            // null check covers a message arriving after Dispose has released the client.
            if (powerStatus && this.mineolaDevice != null)
            {
                this.mineolaDevice.RequestState();
            }
        }

        private void SetSigOut(ArrayDisplayDelegate sig, ushort port, ushort value)
        {
            if (sig != null)
            {
                sig(port, value);
            }
        }

        private void SetSigOut(ArrayDisplayDelegate sig, ushort port, bool value)
        {
            var processedValue = (ushort)(value ? 1 : 0);
            this.SetSigOut(sig, port, processedValue);
        }

        private void SetSigOut(NumberDisplayDelegate sig, ushort value)
        {
            if (sig != null)
            {
                sig(value);
            }
        }

        private void SetSigOut(NumberDisplayDelegate sig, bool value)
        {
            var processedValue = (ushort)(value ? 1 : 0);
            this.SetSigOut(sig, processedValue);
        }

        private void SetSigOut(StringDisplayDelegate sig, string value)
        {
            if (sig != null)
            {
                sig(value);
            }
        }
        #endregion

        #region Licence Handling
        /// <summary>
        /// Trial licences count as valid for sending and receiving. Before SetupLicence or after
        /// Dispose this returns false, which blocks all traffic.
        /// </summary>
        internal bool HasValidLicence()
        {
            if (this.licence == null)
            {
                return false;
            }

            return this.licence.IsValid() || this.licence.IsTrial();
        }

        private void SetupLicence()
        {
            var config = new LicenceConfig();
            config.SetProductVersion("UCMTURTLEMINEOLA");
            config.SetProductCode("TurtleMineola");
            config.SetSalt("MiniTurtles");
            config.SetDebugEnabled(true);
            config.SetTrialAllowed(true);
            this.licence = new LicenceManager(config);
            // Combine keeps any handler already registered on the licence manager instead of
            // replacing it.
            this.licence.SetStatusHandler((EventHandler<ValidationResultArgs>)Delegate.Combine(this.licence.GetStatusHandler(), new EventHandler<ValidationResultArgs>(this.LicenceOnLicenceUpdated)));
        }

        private void LicenceOnLicenceUpdated(object sender, ValidationResultArgs args)
        {
            // LicenceState is 1 only when the licence is valid and not revoked.
            this.SetSigOut(this.LicenceState, (args.IsValid() && !args.IsRevoked()));
            this.SetSigOut(this.TrialState, (args.IsRevoked()));
        }

        #endregion //Licence
        /// <summary>
        /// Cleans up all held resources and event subscriptions
        /// </summary>
        public void Dispose()
        {
            // Delegate.Remove matches on target and method, so a new delegate wrapping the same
            // method removes the one added earlier. Each field is nulled afterwards, so a second
            // Dispose does nothing and later licence checks return false.
            if (this.licence != null)
            {
                this.licence.SetStatusHandler((EventHandler<ValidationResultArgs>)Delegate.Remove(this.licence.GetStatusHandler(), new EventHandler<ValidationResultArgs>(this.LicenceOnLicenceUpdated)));

                this.licence.Dispose();
                this.licence = null;
            }

            if (this.mineolaDevice != null)
            {
                this.mineolaDevice.SetConnectionStateHandler((ValidityChangedHandler)Delegate.Remove(this.mineolaDevice.GetConnectionStateHandler(), new ValidityChangedHandler(this.SetConnectionState)));
                this.mineolaDevice.SetMessageHandler((ErrorHandler)Delegate.Remove(this.mineolaDevice.GetMessageHandler(), new ErrorHandler(this.ProcessMessage)));
                this.mineolaDevice.SetSendGuard((ValidationCheck)Delegate.Remove(this.mineolaDevice.GetSendGuard(), new ValidationCheck(this.isLicenced)));
                this.mineolaDevice.SetDebugCheck((ValidationCheck)Delegate.Remove(this.mineolaDevice.GetDebugCheck(), new ValidationCheck(this.isDebugging)));

                this.mineolaDevice.Dispose();
                this.mineolaDevice = null;
            }
        }

        private bool isLicenced()
        {
            return this.HasValidLicence();
        }

        private bool isDebugging()
        {
            return this.IsDebugEnabled();
        }

        private bool isLicencedShort()
        {
            return this.HasValidLicence();
        }

        private bool isDebuggingShort()
        {
            return this.IsDebugEnabled();
        }
    }
}
