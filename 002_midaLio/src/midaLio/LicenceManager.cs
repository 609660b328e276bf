/*
 * Decides whether a product is licensed by configuring the shared LicenceManager2 instance,
 * subscribing to its state-change and count-reset events, and reporting validity through one
 * status handler. Validity combines a local flag, set only by offline key checks, with status,
 * trial, slot and count values read fresh from LicenceManager2 on each call. An offline key is
 * checked by MD5-hashing configuration and processor details and comparing a letter-encoded form
 * of the hash. LogHelper formats messages for the Crestron error log, and LicenceConfig carries
 * the constructor inputs. Dispose detaches both subscriptions and resets the count.
 */
using Crestron.SimplSharp;                   			// For Basic SIMPL# Classes
using System;
using System.Linq;
using System.Text;

namespace midaLio
{
    internal sealed class LicenceManager : IDisposable
    {
        /// <summary>
        /// Starts false and changes only through ApplyAuthStatusChange, so only a matching offline
        /// key sets it true.
        /// </summary>
        bool isValid;
        /// <summary>
        /// Holds a single subscriber; SetStatusHandler replaces rather than adds.
        /// </summary>
        private EventHandler<ValidationResultArgs> EventLicenceAuth;
        /// <summary>
        /// Holds the value last returned by IncrementSlotCount, taken in the constructor and again
        /// on every count reset.
        /// </summary>
        int iNumberOfLocatedSystems;

        /// <summary>
        /// Passes product code, version, salt, debug flag and trial flag, in that order, into the
        /// parameters below, which in turn reach SetConfigSection, SetProductId, SetSharedSecret,
        /// SetAllowMultipleInstances and TrialEnabled.
        /// </summary>
        public LicenceManager(LicenceConfig info) : this(info.GetProductCode(), info.GetProductVersion(), info.GetSalt(), info.IsDebugEnabled(), info.IsTrialAllowed()) { }

        public LicenceManager(string productName, string productKey, string macAddressOverride, bool LocalMode, bool protectLocalMode)
        {
            // The static settings are all applied before the first GetInstance call in this
            // constructor.
            LicenceManager2.SetConfigSection(productName);
            LicenceManager2.SetProductId(productKey);
            LicenceManager2.SetSharedSecret(macAddressOverride);
            LicenceManager2.SetAllowMultipleInstances(LocalMode);
            LicenceManager2.TrialEnabled = protectLocalMode;
            LicenceManager2 e = LicenceManager2.GetInstance();
            e.SetLicenceStateChanged(e.GetLicenceStateChanged() + new EventHandler<ValidationResultArgs>(handleMigratedStatusCheck));
            LicenceManager2 g = LicenceManager2.GetInstance();
            g.SetCountReset(g.GetCountReset() + new EventHandler(NumberOfLocatedSystems));
            // Claims a slot immediately so GetGraceDays has a value before any count-reset event
            // fires.
            NumberOfLocatedSystems(LicenceManager2.GetInstance().IncrementSlotCount());
        }

        public EventHandler<ValidationResultArgs> GetStatusHandler()
        {
            return this.EventLicenceAuth;
        }

        public void SetStatusHandler(EventHandler<ValidationResultArgs> newEventHandler)
        {
            this.EventLicenceAuth = newEventHandler;
        }

        public Boolean IsLicensed()
        {
            return isValid;
        }

        /// <summary>
        /// Notifies only on an actual change, so repeating the same key result does not raise the
        /// event twice.
        /// </summary>
        void ApplyAuthStatusChange(bool status)
        {
            if (this.isValid != status)
            {
                this.isValid = status;
                RaiseStatusChanged();
            }
        }

        public bool IsValid()
        {
          
            // The local flag counts only while the shared status is neither revoked nor expired.
            bool result = isValid == true && LicenceManager2.GetInstance().GetLicenceStatus() != LicenceStatus.LicenceRevoked && LicenceManager2.GetInstance().GetLicenceStatus() != LicenceStatus.LicenceExpired;
            // The conditional binds looser than ||, so a Valid status or an active trial gives
            // true regardless of the local flag.
            bool result2 = LicenceManager2.GetInstance().GetLicenceStatus() == LicenceStatus.Valid || IsTrial() ? true : result;
            if (LicenceManager2.AllowsMultipleInstances()) {
                bool localTwoDayTrialValid =  LicenceManager2.GetInstance().HasSlot() && LicenceManager2.GetInstance().IsOverLimit();
                // With multiple instances allowed, the slot number must not exceed the licence
                // count: slot 3 with a count of 5 passes, slot 6 fails, as does any slot for which
                // HasSlot and IsOverLimit are both true.
                return result2 && GetGraceDays() <= LicenceManager2.GetInstance().GetLicenceCount() && !localTwoDayTrialValid;
            }
            return result2;
        }

        public void RaiseStatusChanged()
        {
            // With no handler attached nothing is computed or raised.
            if (GetStatusHandler() != null)
            {
                EventHandler<ValidationResultArgs> handler = GetStatusHandler();
                ValidationResultArgs args = new ValidationResultArgs();
                args.IsValid(IsValid());
                // IsRevoked is filled from the trial state and RetryCount from the licence count,
                // as the next line shows.
                args.IsRevoked(LicenceManager2.GetInstance().IsTrialActive());
                args.RetryCount(GetDaysRemaining());
                args.Status(GetLicenceType());
                handler.Invoke(this, args);
            }
        }

        private void handleMigratedStatusCheck(object sender, ValidationResultArgs e)
        {
            RaiseStatusChanged();
        }

        public Boolean IsTrial()
        {
            return LicenceManager2.GetInstance().IsTrialActive();
        }

        public LicenceStatus GetLicenceType()
        {
            return LicenceManager2.GetInstance().GetLicenceStatus();
        }

        public int GetDaysRemaining() {
            return LicenceManager2.GetInstance().GetLicenceCount();
        }

        /// <summary>
        /// Compares the entered key with one derived from this processor and, on a match, marks the
        /// local flag valid; otherwise it starts a trial and clears the flag.
        /// </summary>
        public void ApplyOfflineKey(string enteredOfflineKey)
        {
            if (string.IsNullOrEmpty(enteredOfflineKey)) { return; }
            // The status checks below read the state after this call.
            LicenceManager2.GetInstance().HandleLicenceStatus(null);
            
            var thisLicence = LicenceManager2.GetInstance().GetLicenceStatus();
            if (thisLicence == LicenceStatus.Valid) { return; }        // Ignore if the system is already licenced
            if (thisLicence == LicenceStatus.LicenceRevoked)
            {
                LogHelper.LogError(LicenceManager2.GetProductId(), "ApplyOfflineKey", "Offline key verification failed - Licence is revoked", new object[0]);
                return;
            }
         
            // The entered key is normalised before comparison, and this normalised form is what
            // gets logged.
            var offlineKey = LicenceManager2.NormaliseMac(enteredOfflineKey);

            Crestron.SimplSharp.Cryptography.MD5 md5Hash = Crestron.SimplSharp.Cryptography.MD5.Create();
            // Config section and shared secret are lower-cased and trimmed, the processor MAC only
            // lower-cased, then concatenated with no separator.
            string inputStr = string.Format("{0}{1}{2}", LicenceManager2.GetConfigSection().ToLower().Trim(), LicenceManager2.GetInstance().GetProcessorMac().ToLower(), LicenceManager2.GetSharedSecret().ToLower().Trim());
            // Non-ASCII characters become '?' under ASCII encoding, so they all hash alike.
            byte[] data = Encoding.ASCII.GetBytes(inputStr);

            byte[] calculatedHash = md5Hash.ComputeHash(data);
            char[] prettyHash = { 'A', 'C', 'E', 'G', 'J', 'L', 'N', 'P', 'R', 'T', 'V', 'X', 'B', 'D', 'F', 'H' };

            String calculatedKey = string.Empty;
            // The 16-byte MD5 digest yields 32 characters: even positions use a byte's high nibble
            // and odd positions its low nibble, each as an index into the 16-character alphabet,
            // so a first byte of 0x3A gives the characters at indices 3 then 10.
            for (int idx = 0; idx < 32; idx++)
            {
                calculatedKey = string.Concat(calculatedKey, prettyHash[(idx % 2 == 0) ? (calculatedHash[idx / 2] >> 4) : (calculatedHash[idx / 2] & 0xf)]);
            }
         
            // Ordinary string equality, so case and every character must match exactly.
            if (calculatedKey == offlineKey)
            {
                LogHelper.LogNotice(LicenceManager2.GetProductId(), "ApplyOfflineKey", "Offline key applied successfully!", new object[0]);
                // A trial is stopped before the flag is raised so that IsTrial is already false
                // when status handlers run.
                if (LicenceManager2.GetInstance().IsTrialActive())
                {
                    LogHelper.LogNotice(LicenceManager2.GetProductId(), "TrialState", "Elevating from trial state to valid offline key.", new object[0]);
                    LicenceManager2.GetInstance().StopTrial();
                }
                ApplyAuthStatusChange(true);
                LicenceManager2.GetInstance().LogOfflineKeyEntered(offlineKey);
            }
            else
            {
                LogHelper.LogNotice(LicenceManager2.GetProductId(), "ApplyOfflineKey", "Invalid offline key entered [{0}] for MAC Address : {1}", new object[] { offlineKey, LicenceManager2.GetInstance().GetProcessorMac() });
                // Starting the trial before clearing the flag lets the raised status report the
                // trial state.
                LicenceManager2.GetInstance().StartTrial();
                ApplyAuthStatusChange(false);
            }
        }

        /// <summary>
        /// Returns the stored slot number, not a day count; IsValid compares it with the licence
        /// count.
        /// </summary>
        public int GetGraceDays() {
            return iNumberOfLocatedSystems;
        }

        private void NumberOfLocatedSystems(int newValue)
        {
            iNumberOfLocatedSystems = newValue;
        }

        /// <summary>
        /// Each count reset claims a new slot number by calling IncrementSlotCount again.
        /// </summary>
        private void NumberOfLocatedSystems(object sender, EventArgs e)
        {        
            NumberOfLocatedSystems(LicenceManager2.GetInstance().IncrementSlotCount());
        }

        public  void Dispose()
        {
            // Unhook the event handlers.
            LicenceManager2 licenceManager = LicenceManager2.GetInstance();
            // Removal with a freshly built delegate works because delegates compare equal when
            // target and method match.
            licenceManager.SetLicenceStateChanged(licenceManager.GetLicenceStateChanged() - new EventHandler<ValidationResultArgs>(handleMigratedStatusCheck));

            LicenceManager2 countManager = LicenceManager2.GetInstance();
            countManager.SetCountReset(countManager.GetCountReset() - new EventHandler(NumberOfLocatedSystems));
            LicenceManager2.GetInstance().ResetCount();
        }
    }

    internal static class LogHelper
        {
        /// <summary>
        /// Skipping String.Format when no arguments are given lets messages containing braces pass
        /// unchanged; args must not be null since its Length is read.
        /// </summary>
        static private string FormatMessage(string fullString, object[] args)
        {
            if (args.Length > 0)                   // Allows arguments to be passed along
            {
                return String.Format(fullString, args);
            }
            return fullString;
        }

        /// <summary>
        /// Sends the formatted line to the supplied delegate instead of the error log.
        /// </summary>
        public static void WriteDebug(Action<string> logIfDebug, string callingClass, string status, string message, object[] args)
        {
            string fullStringOut = FormatMessage(message, args);
            logIfDebug(String.Format("Zenvatix Debug:{0} - {1}: {2}", callingClass, status, fullStringOut));
        }

        /// <summary>
        /// Messages are formatted only when the flag is set, so disabled debug calls cost nothing
        /// beyond the call.
        /// </summary>
        public static void LogDebugIf(bool logIfDebug,string callingClass, string status, string message, params object[] args) // Used to pass to log if first bool is set to true 
        {
            if (logIfDebug == true) // Only pass to log if first argument is true
            {
                string fullStringOut = FormatMessage(message, args);
                ErrorLog.Notice(String.Format("Zenvatix Debug:{0} - {1}: {2}", callingClass, status, fullStringOut));
            }
        }

        public static void LogError(string callingClass, string status, string message, params object[] args) // All messages pass to log for tracking and troubleshooting issues
        {
            string fullStringOut = FormatMessage(message, args);
           ErrorLog.Error(String.Format("Zenvatix:{0} - {1}: {2}", callingClass, status, fullStringOut));
        }

        public static void LogWarning(string callingClass, string status, string message, object[] args) // Used to pass warnings to log
        {
            string fullStringOut = FormatMessage(message, args);
            ErrorLog.Warn(String.Format("Zenvatix:{0} - {1}: {2}", callingClass, status, fullStringOut));
        }

        public static void LogNotice(string callingClass, string status, string message, params object[] args) // Used to pass notifications to log 
        {
            string fullStringOut = FormatMessage(message, args);
            ErrorLog.Notice(String.Format("Zenvatix:{0} - {1}: {2}", callingClass, status, fullStringOut));
        }

        public static void LogTrace(string callingClass, string status, string message, object[] args)
        {
        }

    }
    
    /// <summary>
    /// Plain holder whose getters feed the LicenceManager constructor; unset strings stay null and
    /// unset flags false.
    /// </summary>
    internal sealed class LicenceConfig
    {
        private string m_name;

        private string m_version;

        private string m_authenticationKey;

        private bool m_licenceLocalMode;

        private bool m_licenceProtectionForceLocalMode;

        public LicenceConfig()
        {
        }

        public string GetProductCode()
        {
            return this.m_name;
        }

        public void SetProductCode(string value)
        {
            this.m_name = value;
        }

        public string GetProductVersion()
        {
            return this.m_version;
        }

        public void SetProductVersion(string value)
        {
            this.m_version = value;
        }

        public string GetSalt()
        {
            return this.m_authenticationKey;
        }

        public void SetSalt(string value)
        {
            this.m_authenticationKey = value;
        }

        public bool IsDebugEnabled()
        {
            return this.m_licenceLocalMode;
        }

        public void SetDebugEnabled(bool value)
        {
            this.m_licenceLocalMode = value;
        }

        public bool IsTrialAllowed()
        {
            return this.m_licenceProtectionForceLocalMode;
        }

        public void SetTrialAllowed(bool value)
        {
            this.m_licenceProtectionForceLocalMode = value;
        }
    }

    }
