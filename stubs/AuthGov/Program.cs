// Stand-in for the Portuguese government sign-in gateway, which can't be had here: a plain HTTPS
// server on 127.0.0.1 with only the endpoints that Torsavex.Auth.Gov calls or sends a browser to.
// It knows the one client and the one citizen of appsettings.json, signs that citizen in at once
// and keeps its tokens and codes in memory.
using System.Collections.Concurrent;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text.Json;
using Microsoft.AspNetCore.WebUtilities;

var gateway = JsonSerializer.Deserialize<Gateway>(
    File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "appsettings.json")))!;
var scopes = new ConcurrentDictionary<string, string[]>();
var contexts = new ConcurrentDictionary<string, int>();
var codes = new ConcurrentDictionary<string, string>();
var idTokens = new ConcurrentDictionary<string, bool>();

var app = WebApplication.CreateBuilder(args).Build();

// CMD: the browser's login, which hands the access token back in the redirect's fragment.
app.MapGet("/oauth/askauthorization", (string client_id, string redirect_uri, string? state, string? scope) =>
{
    if (client_id != gateway.ClientId)
    {
        return Results.BadRequest();
    }

    var accessToken = NewValue();
    scopes[accessToken] = (scope ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
    return Results.Redirect($"{redirect_uri}#access_token={accessToken}&token_type=Bearer&expires_in=3600&state={Uri.EscapeDataString(state ?? "")}");
});

app.MapPost("/oauthresourceserver/api/AttributeManager", (TokenRequest request) =>
{
    if (request.token == null || !scopes.TryGetValue(request.token, out var uris))
    {
        return Results.Unauthorized();
    }

    var token = NewValue();
    var contextId = NewValue();
    scopes[token] = uris;
    contexts[token + contextId] = 0;
    return Results.Json(new { token, authenticationContextId = contextId });
});

// The first read of a context answers every attribute Pending; later reads give the values.
app.MapGet("/oauthresourceserver/api/AttributeManager", (string token, string authenticationContextId) =>
{
    if (!scopes.TryGetValue(token, out var uris) || !contexts.TryGetValue(token + authenticationContextId, out var reads))
    {
        return Results.Unauthorized();
    }

    contexts[token + authenticationContextId] = reads + 1;
    return Results.Json(uris.Select(uri =>
    {
        var found = gateway.Attributes.TryGetValue(uri, out var value);
        var state = reads == 0 ? "Pending" : found ? "Available" : "NotAvailable";
        return new { name = uri, value = reads == 0 ? null : value, state };
    }));
});

// GRA: the browser's login, which hands a one-time code back in the redirect's query.
app.MapGet("/idp/profile/oidc/authorize", (string client_id, string redirect_uri, string? state) =>
{
    if (client_id != gateway.ClientId)
    {
        return Results.BadRequest();
    }

    var code = NewValue();
    codes[code] = redirect_uri;
    return Results.Redirect(QueryHelpers.AddQueryString(redirect_uri,
        new Dictionary<string, string?> { { "code", code }, { "state", state } }));
});

app.MapPost("/idp/profile/oidc/token", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    if (form["client_id"] != gateway.ClientId || form["client_secret"] != gateway.ClientSecret)
    {
        return Error("invalid_client", "Client authentication failed");
    }

    if (!codes.TryRemove(form["code"].ToString(), out var redirectUri) || redirectUri != form["redirect_uri"])
    {
        return Error("invalid_grant", "Unknown or expired authorization code");
    }

    var claims = gateway.Claims.Select(c => new Claim(c.Key, c.Value)).Append(new Claim("jti", NewValue()));
    var idToken = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: claims));
    idTokens[idToken] = true;
    return Results.Json(new Dictionary<string, object>
    {
        { "id_token", idToken },
        { "access_token", NewValue() },
        { "token_type", "Bearer" },
        { "expires_in", 3600 }
    });
});

app.MapPost("/idp/profile/oidc/logout", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    return idTokens.TryRemove(form["id_token_hint"].ToString(), out _)
        ? Results.Ok()
        : Error("invalid_request", "Unknown id_token");
});

app.Run();

static string NewValue() => Guid.NewGuid().ToString("N");

static IResult Error(string error, string description) =>
    Results.Json(new Dictionary<string, string> { { "error", error }, { "error_description", description } },
        statusCode: StatusCodes.Status400BadRequest);

record TokenRequest(string? token);

record Gateway(string ClientId, string ClientSecret, Dictionary<string, string> Attributes, Dictionary<string, string> Claims);
