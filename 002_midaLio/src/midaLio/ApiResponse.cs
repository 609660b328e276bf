using Newtonsoft.Json;

/// <summary>
/// Describes a json response holding token entries, a message and an error code
/// </summary>
internal sealed class ApiResponse
{
    /// <summary>
    /// Left null, not empty, when the json lacks a "data" field.
    /// </summary>
    [JsonProperty("data")]
    public TokenEntry[] Data { get; set; }

    [JsonProperty("message")]
    public string Message { get; set; }

    [JsonProperty("error_code")]
    public string ErrorCode { get; set; }
}
