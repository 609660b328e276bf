using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;

using midaLio;

#region LicenceManager2

/// <summary>
/// Holds the licence of this processor for every module instance on it: the product's settings, the slots that the
/// instances take, the offline key that was accepted and the trial. No licence server is reached from here, so the
/// licence is valid only once an offline key was accepted, and a trial runs only once it was started where it is enabled.
/// </summary>
internal sealed class LicenceManager2
{
    #region Fields

    /// <summary>
    /// Measured from StartTrial by the UTC clock. Both trialEnd and the one-shot timer use it.
    /// </summary>
    private static readonly TimeSpan TrialLength = TimeSpan.FromDays(2);

    private static readonly object InstanceLock = new object();

    /// <summary>
    /// One instance per process, so slots, status and trial are shared by every module instance in
    /// it.
    /// </summary>
    private static LicenceManager2 instance;

    private static string configSection;

    private static string productId;

    private static string sharedSecret;

    private static bool allowMultipleInstances;

    private static bool trialEnabled;

    /// <summary>
    /// Guards status, trialEnd and trialTimer. slotCount is changed through Interlocked instead.
    /// </summary>
    private readonly object stateLock = new object();

    private EventHandler<ValidationResultArgs> licenceStateChanged;

    private EventHandler countReset;

    /// <summary>
    /// Starts invalid. Within this class only LogOfflineKeyEntered sets it to Valid, and only
    /// EndTrialIfOver sets it to LicenceExpired.
    /// </summary>
    private LicenceStatus status = LicenceStatus.LicenceInvalid;

    private int slotCount;

    private DateTime? trialEnd;

    private Timer trialTimer;

    #endregion

    #region Settings

    /// <summary>
    /// Gets or sets whether a trial may be started.
    /// </summary>
    internal static bool TrialEnabled
    {
        get
        {
            return trialEnabled;
        }
        set
        {
            trialEnabled = value;
        }
    }

    internal static string GetConfigSection()
    {
        return configSection;
    }

    internal static void SetConfigSection(string value)
    {
        configSection = value;
    }

    internal static string GetProductId()
    {
        return productId;
    }

    internal static void SetProductId(string value)
    {
        productId = value;
    }

    internal static string GetSharedSecret()
    {
        return sharedSecret;
    }

    internal static void SetSharedSecret(string value)
    {
        sharedSecret = value;
    }

    /// <summary>
    /// Whether several module instances share the licence, each in a slot of its own.
    /// </summary>
    internal static bool AllowsMultipleInstances()
    {
        return allowMultipleInstances;
    }

    internal static void SetAllowMultipleInstances(bool value)
    {
        allowMultipleInstances = value;
    }

    /// <summary>
    /// Brings a MAC address or an offline key to one form: its letters and digits only, in upper case.
    /// </summary>
    /// <param name="value"> The address or key as it was entered. </param>
    /// <returns> The normalised text. </returns>
    internal static string NormaliseMac(string value)
    {
        // Example: "ab-12:cd" gives "AB12CD". Letters and digits outside ASCII are kept too. A
        // null value throws ArgumentNullException from Where.
        return new string(value.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
    }

    #endregion

    #region Instance

    /// <summary>
    /// Gets the one licence manager of this process.
    /// </summary>
    internal static LicenceManager2 GetInstance()
    {
        lock (InstanceLock)
        {
            if (instance == null)
            {
                instance = new LicenceManager2();
            }

            return instance;
        }
    }

    #endregion

    #region Events

    internal EventHandler<ValidationResultArgs> GetLicenceStateChanged()
    {
        return this.licenceStateChanged;
    }

    internal void SetLicenceStateChanged(EventHandler<ValidationResultArgs> value)
    {
        this.licenceStateChanged = value;
    }

    internal EventHandler GetCountReset()
    {
        return this.countReset;
    }

    internal void SetCountReset(EventHandler value)
    {
        this.countReset = value;
    }

    #endregion

    #region Slots

    /// <summary>
    /// Takes the next slot for a module instance.
    /// </summary>
    /// <returns> The slot's number, from 1. </returns>
    internal int IncrementSlotCount()
    {
        // Atomic, so instances started on different threads each get a distinct number.
        return Interlocked.Increment(ref this.slotCount);
    }

    /// <summary>
    /// Frees every slot and raises CountReset, so that each instance still running takes a slot again.
    /// </summary>
    internal void ResetCount()
    {
        // Zeroed before the event, so the handlers' IncrementSlotCount calls count from 1 again.
        Interlocked.Exchange(ref this.slotCount, 0);
        var handler = this.countReset;
        if (handler != null)
        {
            handler(this, EventArgs.Empty);
        }
    }

    internal bool HasSlot()
    {
        return this.slotCount > 0;
    }

    /// <summary>
    /// Whether more instances hold a slot than the licence covers.
    /// </summary>
    internal bool IsOverLimit()
    {
        // While the status is Valid, the licence count equals slotCount, so this is false.
        // Otherwise any held slot is over the limit: 2 slots give 2 > 0.
        return this.slotCount > this.GetLicenceCount();
    }

    /// <summary>
    /// Gets how many instances the licence covers: an accepted offline key licenses this processor, so every
    /// instance that holds a slot; without one, none.
    /// </summary>
    internal int GetLicenceCount()
    {
        // Example: status Valid with 3 slots gives 3; any other status gives 0.
        return this.GetLicenceStatus() == LicenceStatus.Valid ? this.slotCount : 0;
    }

    #endregion

    #region Status

    internal LicenceStatus GetLicenceStatus()
    {
        lock (this.stateLock)
        {
            return this.status;
        }
    }

    /// <summary>
    /// Brings the status up to date with the licence server's answer. No licence server is reached from here, so
    /// the answer is null and the status rests on what this processor holds: a trial whose time is up ends now.
    /// </summary>
    /// <param name="response"> The licence server's answer, null where there is none. </param>
    internal void HandleLicenceStatus(ApiResponse2 response)
    {
        this.EndTrialIfOver();
    }

    /// <summary>
    /// Records the offline key that was accepted, which makes the licence valid.
    /// </summary>
    /// <param name="offlineKey"> The accepted key. </param>
    internal void LogOfflineKeyEntered(string offlineKey)
    {
        LogHelper.LogNotice(GetProductId(), "LogOfflineKeyEntered", "Offline key {0} entered for MAC Address : {1}", offlineKey, this.GetProcessorMac());
        this.ChangeState(() => this.status = LicenceStatus.Valid);
    }

    /// <summary>
    /// Gets the MAC address of this processor's first network adapter that has one, normalised.
    /// </summary>
    internal string GetProcessorMac()
    {
        // Takes the first non-loopback adapter with a 6-byte address, in the order
        // GetAllNetworkInterfaces returns them. With none, the offline key depends only on the
        // config section and shared secret.
        var adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length == 6);
        return adapter == null ? string.Empty : NormaliseMac(adapter.GetPhysicalAddress().ToString());
    }

    #endregion

    #region Trial

    internal bool IsTrialActive()
    {
        lock (this.stateLock)
        {
            // True only until trialEnd passes, even if EndTrialIfOver hasn't run yet. False before
            // any trial and after it is cleared.
            return this.trialEnd.HasValue && DateTime.UtcNow < this.trialEnd.Value;
        }
    }

    /// <summary>
    /// Starts the trial where it is enabled, unless one is running, one has run out or the licence is valid.
    /// It runs out after a fixed time.
    /// </summary>
    internal void StartTrial()
    {
        lock (this.stateLock)
        {
            // A trial therefore runs at most once per process. Once it ends the status is
            // LicenceExpired, and once a key is accepted it is Valid.
            if (!TrialEnabled || this.trialEnd.HasValue || this.status == LicenceStatus.LicenceExpired || this.status == LicenceStatus.Valid)
            {
                return;
            }
        }

        this.ChangeState(() =>
        {
            this.trialEnd = DateTime.UtcNow + TrialLength;
            // One-shot, with no period. Keeping the timer in a field keeps it referenced until
            // ClearTrial disposes it.
            this.trialTimer = new Timer(state => this.EndTrialIfOver(), null, TrialLength, Timeout.InfiniteTimeSpan);
        });
        LogHelper.LogNotice(GetProductId(), "StartTrial", "Trial started, it runs out at {0:u}", this.trialEnd);
    }

    /// <summary>
    /// Ends the trial, as when a valid key takes its place.
    /// </summary>
    internal void StopTrial()
    {
        this.ChangeState(this.ClearTrial);
    }

    private void EndTrialIfOver()
    {
        lock (this.stateLock)
        {
            // Called by the timer and by HandleLicenceStatus. Once the first clears trialEnd, the
            // second returns here.
            if (!this.trialEnd.HasValue || DateTime.UtcNow < this.trialEnd.Value)
            {
                return;
            }
        }

        LogHelper.LogNotice(GetProductId(), "TrialState", "Trial has run out");
        this.ChangeState(() =>
        {
            this.ClearTrial();
            // LicenceExpired keeps StartTrial from starting another trial.
            this.status = LicenceStatus.LicenceExpired;
        });
    }

    /// <summary>
    /// Must run under stateLock, and every caller goes through ChangeState. Disposing the timer
    /// from its own callback, as happens through EndTrialIfOver, is allowed by Timer.
    /// </summary>
    private void ClearTrial()
    {
        this.trialEnd = null;
        if (this.trialTimer != null)
        {
            this.trialTimer.Dispose();
            this.trialTimer = null;
        }
    }

    #endregion

    #region Changes

    /// <summary>
    /// Makes a change of state and raises LicenceStateChanged with the state that results.
    /// </summary>
    private void ChangeState(Action change)
    {
        var args = new ValidationResultArgs();
        lock (this.stateLock)
        {
            // The change and the args are made under one lock, so the args describe exactly the
            // state the change left.
            change();
            args.IsValid(this.status == LicenceStatus.Valid);
            args.Status(this.status);
        }

        // The handler runs after the lock is released, so handlers that read the state from
        // another thread don't wait on a lock held around them.
        var handler = this.licenceStateChanged;
        if (handler != null)
        {
            handler(this, args);
        }
    }

    #endregion
}

#endregion
