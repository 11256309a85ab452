using System.Net;
using System.Xml.Serialization;
using Microsoft.AspNetCore.WebUtilities;
using Torsavex.Auth.Gov.CMD;
using Torsavex.Auth.Gov.CMD.Models;
using Torsavex.Auth.Gov.CMD.Models.AttributesXML;
using Torsavex.Auth.Gov.Model;
using Xunit;
using CmdAuth = Torsavex.Auth.Gov.CMD.Auth;
using GraAuth = Torsavex.Auth.Gov.GRA.Auth;
using GraSettings = Torsavex.Auth.Gov.GRA.Settings;

namespace Torsavex.Tests;

// Runs against the sign-in stand-in (stubs/AuthGov) that test.sh starts at TORSAVEX_AUTHGOV_HOST.
// Each test plays the browser's part: it opens the login URL and reads where the gateway sends it.
public class AuthGovTests
{
    private const string RedirectUri = "https://app.example/callback";
    private static readonly string Host = Environment.GetEnvironmentVariable("TORSAVEX_AUTHGOV_HOST")!;
    /// <summary>
    /// One client is shared by every test, and it never follows redirects, so the 302 and its
    /// Location header can be checked.
    /// </summary>
    private static readonly HttpClient Browser = new(new HttpClientHandler { AllowAutoRedirect = false });

    private static Settings CmdSettings() => new() { Host = Host, Client_Id = "torsavex-client" };

    private static GraSettings NewGraSettings() =>
        new() { Host = Host, Client_Id = "torsavex-client", Client_Secret = "torsavex-secret", Redirect_Url = RedirectUri };

    private static async Task<Uri> SignIn(string url)
    {
        var response = await Browser.GetAsync(url);
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        return response.Headers.Location!;
    }

    /// <summary>
    /// The stub records the requested scopes under the access token it issues, so GetAttributes
    /// later answers only for the attributes asked for here.
    /// </summary>
    private static async Task<List<AttributeModel>> CmdSignIn(params AttributesEnum[] attributes)
    {
        var auth = new CmdAuth(CmdSettings());
        var back = await SignIn(auth.AuthorizationUrl(RedirectUri, AuthTypeEnum.CC_CMD, attributes));
        var fragment = QueryHelpers.ParseQuery(back.Fragment.TrimStart('#'));
        var model = new AuthModel
        {
            AccessToken = fragment["access_token"]!,
            TokenType = fragment["token_type"]!,
            ExpiresIn = int.Parse(fragment["expires_in"]!),
            State = fragment["state"]!
        };
        // The state comes back unchanged from the stub, and AuthorizationUrl always sends
        // Torsavex, as the exact URL in the next test shows.
        Assert.Equal("Torsavex", model.State);
        return await auth.GetAttributes(model);
    }

    [Fact]
    public void CmdAuthorizationUrlCarriesTheScopeAndHiddenTab()
    {
        var auth = new CmdAuth(CmdSettings());

        // The scope is the attribute URIs joined by an encoded space (%20), and state is fixed at
        // Torsavex.
        Assert.Equal(
            $"https://{Host}/oauth/askauthorization?client_id=torsavex-client&redirect_uri={Uri.EscapeDataString(RedirectUri)}" +
            "&response_type=token&state=Torsavex&scope=http://interop.gov.pt/MDC/Cidadao/NIC%20http://interop.gov.pt/MDC/Cidadao/NIF" +
            "&hidden_tabs=CC",
            auth.AuthorizationUrl(RedirectUri, AuthTypeEnum.CMD, AttributesEnum.C_NIC, AttributesEnum.C_NIF));
        // Each single method hides the other's tab: CC gives hidden_tabs=CMD and CMD gives
        // hidden_tabs=CC, while CC_CMD adds no hidden_tabs at all.
        Assert.EndsWith("&hidden_tabs=CMD", auth.AuthorizationUrl(RedirectUri, AuthTypeEnum.CC, AttributesEnum.C_NIC));
        Assert.DoesNotContain("hidden_tabs", auth.AuthorizationUrl(RedirectUri, AuthTypeEnum.CC_CMD, AttributesEnum.C_NIC));
    }

    [Fact]
    public void CmdAuthorizationUrlRefusesMissingSettingsArgumentsAndUnimplementedMethods()
    {
        var auth = new CmdAuth(CmdSettings());
        // Assert.Throws requires the exact type, so these checks prove the CMD client throws the
        // base Exception class itself.
        Assert.Equal("Missing Host configuration", Assert.Throws<Exception>(() =>
            new CmdAuth(new Settings { Client_Id = "torsavex-client" }).AuthorizationUrl(RedirectUri, AuthTypeEnum.CC, AttributesEnum.C_NIC)).Message);
        Assert.Equal("Missing Client Id configuration", Assert.Throws<Exception>(() =>
            new CmdAuth(new Settings { Host = Host }).AuthorizationUrl(RedirectUri, AuthTypeEnum.CC, AttributesEnum.C_NIC)).Message);
        Assert.Equal("Missing a valid Redirect Uri", Assert.Throws<Exception>(() =>
            auth.AuthorizationUrl(null, AuthTypeEnum.CC, AttributesEnum.C_NIC)).Message);
        Assert.Equal("Missing a valid Attributes", Assert.Throws<Exception>(() =>
            auth.AuthorizationUrl(RedirectUri, AuthTypeEnum.CC)).Message);
        // eIDAS is refused even with a valid attribute.
        Assert.Equal("Authorization type yet not implemented", Assert.Throws<Exception>(() =>
            auth.AuthorizationUrl(RedirectUri, AuthTypeEnum.eIDAS, AttributesEnum.N_PersonIdentifier)).Message);
    }

    [Fact]
    public async Task CmdGetAttributesWaitsUntilTheValuesAreAvailable()
    {
        // The stub answers every attribute as Pending on the first read of a context, so these
        // Available values show that GetAttributes read the context again.
        var attributes = await CmdSignIn(AttributesEnum.C_NomeProprio, AttributesEnum.C_NIF);

        Assert.Equal(
            new[]
            {
                ("http://interop.gov.pt/MDC/Cidadao/NomeProprio", "Maria", "Available"),
                ("http://interop.gov.pt/MDC/Cidadao/NIF", "123456789", "Available")
            },
            attributes.Select(a => (a.Name, a.Value, a.State)));
    }

    [Fact]
    public async Task CmdMoradaXmlReadsIntoTheMoradaClasses()
    {
        var value = (await CmdSignIn(AttributesEnum.C_MoradaDadosCC)).Single().Value;

        // The address attribute's value is an XML document that deserializes straight into the
        // Morada classes.
        var morada = (Morada)new XmlSerializer(typeof(Morada)).Deserialize(new StringReader(value))!;

        Assert.Equal(("Rua", "Augusta", "12", 110654u), (morada.Portuguesa.ViaTipo, morada.Portuguesa.ViaDesignacao,
            morada.Portuguesa.Porta, morada.Portuguesa.DistritoConcelhoFreguesia));
        Assert.Equal(("1100", "053", "Lisboa"), (morada.Portuguesa.CodigoPostalPortugues.CodigoPostal,
            morada.Portuguesa.CodigoPostalPortugues.AreaFuncional, morada.Portuguesa.CodigoPostalPortugues.LocalidadePostal));
        Assert.Equal((1u, "Valida"), (morada.Versao, morada.Estado));
    }

    [Fact]
    public async Task GraAuthorizationUrlFallsBackToTheConfiguredRedirect()
    {
        // A null redirect URI falls back to Settings.Redirect_Url, which the assertion below finds
        // in the query as RedirectUri.
        var url = await new GraAuth(NewGraSettings()).AuthorizationUrlAsync(null, "xyz");

        Assert.StartsWith($"https://{Host}/idp/profile/oidc/authorize?", url);
        var query = QueryHelpers.ParseQuery(new Uri(url).Query);
        Assert.Equal(("torsavex-client", RedirectUri, "code", "openid profile email", "xyz"),
            (query["client_id"].ToString(), query["redirect_uri"].ToString(), query["response_type"].ToString(),
                query["scope"].ToString(), query["state"].ToString()));
    }

    [Fact]
    public async Task GraCallbackReadsTheClaimsAndLogoutEndsTheSession()
    {
        var auth = new GraAuth(NewGraSettings());
        var back = QueryHelpers.ParseQuery((await SignIn(await auth.AuthorizationUrlAsync(RedirectUri, "xyz"))).Query);
        Assert.Equal("xyz", back["state"].ToString());

        var claims = await auth.AuthorizationCallbackAsync(RedirectUri, back["code"]!, "xyz");

        // Only the first four claims are compared; more follow, including idToken.
        Assert.Equal(
            new[] { ("Email", "maria.santos@example.pt"), ("displayName", "Maria Silva Santos"), ("givenName", "Maria"), ("email_verified", "true") },
            claims.Take(4).Select(c => (c.Name, c.Value)));
        var idToken = claims.Single(c => c.Name == "idToken").Value;
        Assert.True(await auth.LogoutAsync(idToken));
        // The stub forgets an id token once it is logged out, so a second logout gets
        // invalid_request, and LogoutAsync throws with that description in its message.
        Assert.Contains("Unknown id_token", (await Assert.ThrowsAsync<Exception>(() => auth.LogoutAsync(idToken))).Message);
    }

    [Fact]
    public async Task GraRefusesMissingSettingsAndUnknownCodes()
    {
        var noRedirect = NewGraSettings();
        noRedirect.Redirect_Url = null;
        var noSecret = NewGraSettings();
        // The null-forgiving operator lets the test clear a setting that is declared non-nullable.
        noSecret.Client_Secret = null!;

        Assert.Equal("Missing Host configuration", (await Assert.ThrowsAsync<InvalidOperationException>(() =>
            new GraAuth(new GraSettings()).AuthorizationUrlAsync(RedirectUri, null))).Message);
        // The message comes from the settings check, not from the gateway, which would have
        // answered invalid_client.
        Assert.Equal("Missing Client Secret configuration", (await Assert.ThrowsAsync<InvalidOperationException>(() =>
            new GraAuth(noSecret).AuthorizationCallbackAsync(RedirectUri, "code", null))).Message);
        Assert.Equal("Missing a valid Redirect Uri", (await Assert.ThrowsAsync<InvalidOperationException>(() =>
            new GraAuth(noRedirect).AuthorizationUrlAsync(null, null))).Message);
        // The null redirect falls back to the configured one. The unknown code draws the stub's
        // 400 invalid_grant, and the client's message is built as "Auth GRA GOV returned
        // BadRequest: " followed by the error_description.
        Assert.Equal("Auth GRA GOV returned BadRequest: Unknown or expired authorization code",
            (await Assert.ThrowsAsync<Exception>(() => new GraAuth(NewGraSettings()).AuthorizationCallbackAsync(null, "unknown", null))).Message);
    }
}
