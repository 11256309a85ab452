/*
 * One attribute name and value; State comes from the CMD poll response and drives its completion
 * check.
 */
using System.Text.Json.Serialization;

namespace Torsavex.Auth.Gov.Model;

public class AttributeModel
{
    [JsonPropertyName("name")]
    public string Name { get; set; }
    [JsonPropertyName("value")]
    public string Value { get; set; }
    [JsonPropertyName("state")]
    public string State { get; set; }
}
