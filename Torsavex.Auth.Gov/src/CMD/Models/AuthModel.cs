/*
 * Receives the callback's token fields; each ModelBinder name maps a snake_case request key such
 * as access_token onto a property, and AccessToken feeds GetAttributes.
 */
using Microsoft.AspNetCore.Mvc;

namespace Torsavex.Auth.Gov.CMD.Models;

public class AuthModel
{
    [ModelBinder(Name = "token_type")]
    public string TokenType { get; set; }
    [ModelBinder(Name = "expires_in")]
    public int ExpiresIn { get; set; }
    [ModelBinder(Name = "access_token")]
    public string AccessToken { get; set; }
    [ModelBinder(Name = "refresh_token")]
    public string RefreshToken { get; set; }
    [ModelBinder(Name = "state")]
    public string State { get; set; }
}
