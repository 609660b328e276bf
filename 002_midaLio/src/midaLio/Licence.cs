using System;

using System.Collections.Generic;

using Newtonsoft.Json;

#region LicenseDetails

/// <summary>
/// Exposes paired get/set methods instead of properties, so Json.NET does not map these fields;
/// values must be assigned in code.
/// </summary>
internal sealed class LicenseDetails
{
    #region Fields

    #region Status

    /// <summary>
    /// Defaults to LicenceStatus.Valid, the enum's first member, until a status is set.
    /// </summary>
    private LicenceStatus status;

    #endregion

    #region GraceDays

    private int graceDays;

    #endregion

    #region IsTrial

    private bool isTrial;

    #endregion

    #region IssuedAt

    /// <summary>
    /// Both DateTime fields read as DateTime.MinValue until set.
    /// </summary>
    private DateTime issuedAt;

    #endregion

    #region ExpiresAt

    private DateTime expiresAt;

    #endregion

    #region Tokens

    /// <summary>
    /// Starts null until set; Tokens() hands back this same list, so changes made by a caller alter
    /// this object.
    /// </summary>
    private List<TokenEntry> tokens;

    #endregion

    #endregion

    #region Status

    public LicenceStatus Status()
    {
        return status;
    }

    public void Status(LicenceStatus value)
    {
        status = value;
    }

    #endregion

    #region GraceDays

    public int GraceDays()
    {
        return graceDays;
    }

    public void GraceDays(int value)
    {
        graceDays = value;
    }

    #endregion

    #region IsTrial

    public bool IsTrial()
    {
        return this.isTrial;
    }

    public void IsTrial(bool value)
    {
        this.isTrial = value;
    }

    #endregion

    #region IssuedAt

    public DateTime IssuedAt()
    {
        return this.issuedAt;
    }

    public void IssuedAt(DateTime value)
    {
        this.issuedAt = value;
    }

    #endregion

    #region ExpiresAt

    public DateTime ExpiresAt()
    {
        return this.expiresAt;
    }

    public void ExpiresAt(DateTime value)
    {
        this.expiresAt = value;
    }

    #endregion

    #region Tokens

    public List<TokenEntry> Tokens()
    {
        return this.tokens;
    }

    public void Tokens(List<TokenEntry> value)
    {
        this.tokens = value;
    }

    #endregion
}

#endregion

#region TokenEntry

/// <summary>
/// JsonProperty names fix the snake_case wire keys, so renaming these C# members does not change
/// the JSON they read or write.
/// </summary>
internal sealed class TokenEntry
{
    #region OAuthId

    private string oAuthId;

    [JsonProperty("o_auth_id")]
    public string OAuthId
    {
        get
        {
            // Return OAuthId from memory location.
            return oAuthId;
        }
        set
        {
            // Set oAuthId to the value of OAuthId.
            oAuthId = value;
        }
    }

    #endregion

    #region AccessToken

    private string accessToken;

    [JsonProperty("access_token")]
    public string AccessToken
    {
        get
        {
            // Return AccessToken from memory location.
            return accessToken;
        }
        set
        {
            // Set accessToken to the value of AccessToken.
            accessToken = value;
        }
    }

    #endregion

    #region ExpiresAt

    /// <summary>
    /// Nullable so a missing or null expires_at stays null rather than becoming 0.
    /// </summary>
    private long? expiresAt;

    [JsonProperty("expires_at")]
    public long? ExpiresAt
    {
        get
        {
            // Return ExpiresAt from memory location.
            return expiresAt;
        }
        set
        {
            // Set expiresAt to the value of ExpiresAt.
            expiresAt = value;
        }
    }

    #endregion

    #region Region

    private string region;

    [JsonProperty("region")]
    public string Region
    {
        get
        {
            // Return Region from memory location.
            return region;
        }
        set
        {
            // Set region to the value of Region.
            region = value;
        }
    }

    #endregion
}

#endregion
