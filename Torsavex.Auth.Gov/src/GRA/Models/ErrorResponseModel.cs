/*
 * Maps an OAuth error body; Description supplies the exception message text.
 */
using System.Text.Json.Serialization;

namespace Torsavex.Auth.Gov.GRA.Models;

public class ErrorResponseModel
{
    [JsonPropertyName("error_description")]
    public string Description { get; set; }
    [JsonPropertyName("error")]
    public string Error { get; set; }
}
