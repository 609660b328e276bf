using System.Collections.Generic;

using Newtonsoft.Json;

#region ApiMessage

/// <summary>
/// message_type is kept as raw text; no set of allowed values is checked here.
/// </summary>
internal sealed class ApiMessage
{
    #region MessageType

    private string messageType;

    [JsonProperty("message_type")]
    public string MessageType
    {
        get
        {
            // Return MessageType from memory location.
            return messageType;
        }
        set
        {
            // Set messageType to the value of MessageType.
            messageType = value;
        }
    }

    #endregion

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
}

#endregion

#region MessageBatch

/// <summary>
/// The constructor sets Messages to an empty list, so a response with no "messages" key still
/// yields an empty list. An explicit null in the JSON replaces it with null.
/// </summary>
internal sealed class MessageBatch
{
    #region Constructors

    public MessageBatch()
    {
        // Instantiates a new list allocated to a memory location.
        this.Messages = new List<ApiMessage>();
    }

    #endregion

    #region Messages

    private List<ApiMessage> messages;

    [JsonProperty("messages")]
    public List<ApiMessage> Messages
    {
        get
        {
            // Return Messages from memory location.
            return messages;
        }
        set
        {
            // Set messages to the value of Messages.
            messages = value;
        }
    }

    #endregion
}

#endregion
