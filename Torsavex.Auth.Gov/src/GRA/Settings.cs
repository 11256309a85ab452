/*
 * Configuration for the OIDC client; Redirect_Url is the fallback when no redirect is passed.
 */
namespace Torsavex.Auth.Gov.GRA;

public class Settings
{
    public string Host { get; set; }
    public string Client_Id { get; set; }
    public string Client_Secret { get; set; }
    public string? Redirect_Url { get; set; }
    
    public static Settings? Instance { get; set; }
}
