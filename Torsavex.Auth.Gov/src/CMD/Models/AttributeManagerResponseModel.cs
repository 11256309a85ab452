/*
 * Holds the token and context id returned by the attribute manager, used to build the polling URL.
 */
using System.Text.Json.Serialization;

namespace Torsavex.Auth.Gov.CMD.Models;

public class AttributeManagerResponseModel
{
    [JsonPropertyName("token")]
    public string Token { get; set; }
    [JsonPropertyName("authenticationContextId")]
    public string AuthenticationContextId { get; set; }
}
