/*
 * Configuration for the CMD flow; State falls back to a fixed default value.
 */
namespace Torsavex.Auth.Gov.CMD;

public class Settings
{
    public string Host { get; set; }
    public string Client_Id { get; set; }
    public string State { get; set; } = "Torsavex";
}
