using Newtonsoft.Json;

#region LicenceStatus

/// <summary>
/// Valid is the first member, with value 0, so any unset LicenceStatus field reads as Valid.
/// Inserting members earlier would shift the numeric values of later ones.
/// </summary>
internal enum LicenceStatus
{
    Valid,
    LicenceInvalid,
    BadApiKey,
    InvalidProduct,
    LicenceExpired,
    LicenceRevoked,
    NoContact
}

#endregion

#region LicenseQuota

internal sealed class LicenseQuota
{
    #region ValidTo

    /// <summary>
    /// Nullable so a missing or null valid_to stays null instead of 0.
    /// </summary>
    private long? validTo;

    [JsonProperty("valid_to")]
    public long? ValidTo
    {
        get
        {
            // Return ValidTo from memory location.
            return validTo;
        }
        set
        {
            // Set validTo to the value of ValidTo.
            validTo = value;
        }
    }

    #endregion

    #region Count

    /// <summary>
    /// Non-nullable: a missing count deserializes as 0, and a JSON null fails conversion.
    /// </summary>
    private int count;

    [JsonProperty("count")]
    public int Count
    {
        get
        {
            // Return Count from memory location.
            return count;
        }
        set
        {
            // Set count to the value of Count.
            count = value;
        }
    }

    #endregion
}

#endregion

#region ApiResponse2

internal sealed class ApiResponse2
{
    #region Properties

    #region Message

    private string message;

    [JsonProperty("message")]
    public string Message
    {
        get
        {
            // Return Message from memory location.
            return message;
        }
        set
        {
            // Set message to the value of Message.
            message = value;
        }
    }

    #endregion

    #region ErrorCode

    private string errorCode;

    [JsonProperty("error_code")]
    public string ErrorCode
    {
        get
        {
            // Return ErrorCode from memory location.
            return errorCode;
        }
        set
        {
            // Set errorCode to the value of ErrorCode.
            errorCode = value;
        }
    }

    #endregion

    #region Data

    /// <summary>
    /// Stays null when the response has no data object.
    /// </summary>
    private LicenseQuota data;

    [JsonProperty("data")]
    public LicenseQuota Data
    {
        get
        {
            // Return Data from memory location.
            return data;
        }
        set
        {
            // Set data to the value of Data.
            data = value;
        }
    }

    #endregion

    #endregion
}

#endregion
