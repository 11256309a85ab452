// Runs the CMD and the GRA sign-in against the gateway at the given host, doing the browser's part
// itself: dotnet run --project examples/AuthGov -- 127.0.0.1:7443
using Microsoft.AspNetCore.WebUtilities;
using Torsavex.Auth.Gov.CMD;
using Torsavex.Auth.Gov.CMD.Models;
using CmdAuth = Torsavex.Auth.Gov.CMD.Auth;
using GraAuth = Torsavex.Auth.Gov.GRA.Auth;
using GraSettings = Torsavex.Auth.Gov.GRA.Settings;

const string RedirectUri = "https://app.example/callback";
// Redirects are not followed, so the gateway's answer stays in each login response's Location
// header.
var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

var cmd = new CmdAuth(new Settings { Host = args[0], Client_Id = "torsavex-client" });
var loginUrl = cmd.AuthorizationUrl(RedirectUri, AuthTypeEnum.CC_CMD,
    AttributesEnum.C_NomeCompleto, AttributesEnum.C_NIC, AttributesEnum.C_DataNascimento);
// CMD hands the access token back in the redirect's fragment, so the leading '#' is stripped
// before it is parsed like a query string.
var fragment = QueryHelpers.ParseQuery((await browser.GetAsync(loginUrl)).Headers.Location!.Fragment.TrimStart('#'));
foreach (var attribute in await cmd.GetAttributes(new AuthModel { AccessToken = fragment["access_token"]! }))
{
    Console.WriteLine($"CMD {attribute.Name} = {attribute.Value} ({attribute.State})");
}

var gra = new GraAuth(new GraSettings { Host = args[0], Client_Id = "torsavex-client", Client_Secret = "torsavex-secret" });
var loginUrl2 = await gra.AuthorizationUrlAsync(RedirectUri, "example");
// GRA hands back a one-time code in the query instead, and AuthorizationCallbackAsync exchanges it
// for the claims.
var query = QueryHelpers.ParseQuery((await browser.GetAsync(loginUrl2)).Headers.Location!.Query);
var claims = await gra.AuthorizationCallbackAsync(RedirectUri, query["code"]!, "example");
// The idToken claim is not printed; it is passed to LogoutAsync below to end the GRA session.
foreach (var claim in claims.Where(c => c.Name != "idToken"))
{
    Console.WriteLine($"GRA {claim.Name} = {claim.Value}");
}

Console.WriteLine($"GRA logout: {await gra.LogoutAsync(claims.Single(c => c.Name == "idToken").Value)}");
