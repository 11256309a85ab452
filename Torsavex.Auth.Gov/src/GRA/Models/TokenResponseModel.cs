/*
 * Maps the token endpoint's JSON reply; AuthorizationCallbackAsync reads only IdToken and decodes
 * it for claims.
 */
using System.Text.Json.Serialization;

namespace Torsavex.Auth.Gov.GRA.Models;

public class TokenResponseModel
{
    [JsonPropertyName("id_token")]
    public string IdToken { get; set; }
    [JsonPropertyName("expires_in")]
    public int ExpiresIn { get; set; }
    [JsonPropertyName("access_token")]
    public string AccessToken { get; set; }
    [JsonPropertyName("token_type")]
    public string TokenType { get; set; }
}
