using Crestron.SimplSharp;

#region ValidationResultArgs

/// <summary>
/// A new instance holds false, false, 0 and LicenceStatus.Valid. Its status therefore reads Valid
/// while IsValid() returns false until both are set.
/// </summary>
internal sealed class ValidationResultArgs : System.EventArgs
{
    #region Validity

    /// <summary>
    /// Both flags are set independently; nothing here keeps them consistent with status.
    /// </summary>
    private bool isValid;
    private bool isRevoked;

    #endregion

    #region RetryCount

    private int retryCount;

    #endregion

    #region Status

    private LicenceStatus status;

    #endregion

    #region Constructors

    public ValidationResultArgs()
    {
    }

    #endregion

    #region IsValid

    public bool IsValid()
    {
        return isValid;
    }

    public void IsValid(bool value)
    {
        isValid = value;
    }

    #endregion

    #region IsRevoked

    public bool IsRevoked()
    {
        return isRevoked;
    }

    public void IsRevoked(bool value)
    {
        isRevoked = value;
    }

    #endregion

    #region RetryCount

    public int RetryCount()
    {
        return this.retryCount;
    }

    public void RetryCount(int value)
    {
        this.retryCount = value;
    }

    #endregion

    #region Status

    public LicenceStatus Status()
    {
        return this.status;
    }

    public void Status(LicenceStatus value)
    {
        this.status = value;
    }

    #endregion
}

#endregion
