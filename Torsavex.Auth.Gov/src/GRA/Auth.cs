/*
 * Runs an OpenID Connect authorization-code flow. AuthorizationUrlAsync builds the authorize URL,
 * AuthorizationCallbackAsync exchanges the returned code for tokens and reads claims from the ID
 * token, and LogoutAsync posts that ID token to the logout endpoint. The redirect URI comes from
 * the argument or, when that is empty, from Settings.Redirect_Url, resolved the same way in both
 * the URL and the token request because the token request repeats it. All instances share one
 * static HttpClient.
 */
using Torsavex.Auth.Gov.CMD;
using Torsavex.Auth.Gov.GRA.Models;
using Torsavex.Auth.Gov.Model;
using Microsoft.AspNetCore.WebUtilities;
using System.Text.Json;
using System.IdentityModel.Tokens.Jwt;

namespace Torsavex.Auth.Gov.GRA;

public class Auth : IAuth
{
    private static readonly HttpClient httpClient = new HttpClient();
    private Settings settings;

    public Auth(Settings settings)
    {
        // A null argument becomes an empty Settings, so each method's configuration checks throw
        // InvalidOperationException instead of a NullReferenceException.
        this.settings = settings ?? new Settings();
    }

    public async Task<string> AuthorizationUrlAsync(string? redirectUri, string? state)
    {
        if (string.IsNullOrEmpty(settings.Host))
        {
            throw new InvalidOperationException("Missing Host configuration");
        }

        if (string.IsNullOrEmpty(settings.Client_Id))
        {
            throw new InvalidOperationException("Missing Client Id configuration");
        }
        
        if (string.IsNullOrEmpty(settings.Client_Secret))
        {
            throw new InvalidOperationException("Missing Client Secret configuration");
        }

        // Throws when both the argument and the configured Redirect_Url are empty.
        redirectUri = ReturnRedirectUrl(redirectUri);

        var baseUrl = $"https://{settings.Host}/idp/profile/oidc/authorize";
        // QueryHelpers encodes each value; client_secret_post announces that the code exchange
        // will carry the secret in the form body.
        var queryParams = new Dictionary<string, string>
        {
            { "client_id", settings.Client_Id },
            { "scope", "openid profile email" },
            { "redirect_uri", redirectUri },
            { "response_type", "code" },
            { "grant_type", "authorization_code" },
            { "token_endpoint_auth_method", "client_secret_post" },
            { "state", state }
        };

        return QueryHelpers.AddQueryString(baseUrl, queryParams);
    }

    public async Task<List<AttributeModel>> AuthorizationCallbackAsync(string? redirectUri, string code, string? state)
    {
        if (string.IsNullOrEmpty(settings.Host))
        {
            throw new InvalidOperationException("Missing Host configuration");
        }

        if (string.IsNullOrEmpty(settings.Client_Id))
        {
            throw new InvalidOperationException("Missing Client Id configuration");
        }

        if (string.IsNullOrEmpty(settings.Client_Secret))
        {
            throw new InvalidOperationException("Missing Client Secret configuration");
        }
        
        redirectUri = ReturnRedirectUrl(redirectUri);
        var url = $"https://{settings.Host}/idp/profile/oidc/token";

        // The secret travels in the form body, matching the client_secret_post method named in the
        // authorize URL.
        var requestBody = new Dictionary<string, string>
        {
            { "client_id", settings.Client_Id },
            { "client_secret", settings.Client_Secret },
            { "code", code },
            { "grant_type", "authorization_code" },
            { "redirect_uri", redirectUri },
            { "state", state }
        };

        var response = await httpClient.PostAsync(url, new FormUrlEncodedContent(requestBody));
        // The body is read before the status check so an error response can be parsed for its
        // description.
        var responseContent = await response.Content.ReadAsStringAsync();

        if (!response.IsSuccessStatusCode)
        {
            // On failure the body is read as an OAuth error object and its error_description goes
            // into the exception message.
            var errorResponse = JsonSerializer.Deserialize<ErrorResponseModel>(responseContent);
            throw new Exception($"Auth GRA GOV returned {response.StatusCode}: {errorResponse.Description}");
        }


        TokenResponseModel accessTokenResponse = JsonSerializer.Deserialize<TokenResponseModel>(responseContent);
        var handler = new JwtSecurityTokenHandler();
        // Claims are read from the ID token's payload.
        var jsonToken = handler.ReadJwtToken(accessTokenResponse.IdToken);
        // Returns five entries in this fixed order; a missing claim leaves Value null, and types
        // match case-sensitively, so a claim typed "email" would not fill Email. The last entry
        // carries the raw ID token for LogoutAsync.
        return new List<AttributeModel>
        {
            new AttributeModel
            {
                Name = "Email",
                Value = jsonToken.Claims.FirstOrDefault(c => c.Type == "Email")?.Value
            },
            new AttributeModel
            {
                Name = "displayName",
                Value = jsonToken.Claims.FirstOrDefault(c => c.Type == "displayName")?.Value
            },
            new AttributeModel
            {
                Name = "givenName",
                Value = jsonToken.Claims.FirstOrDefault(c => c.Type == "givenName")?.Value
            },
            new AttributeModel
            {
                Name = "email_verified",
                Value = jsonToken.Claims.FirstOrDefault(c => c.Type == "email_verified")?.Value
            },
            new AttributeModel
            {
                Name = "idToken",
                Value = accessTokenResponse.IdToken
            },
        };
    }

    public async Task<bool> LogoutAsync(string IdToken)
    {
        if (string.IsNullOrEmpty(settings.Host))
        {
            throw new InvalidOperationException("Missing Host configuration");
        }

        var url = $"https://{settings.Host}/idp/profile/oidc/logout";

        // Only the ID token is sent as id_token_hint, so Host is the only setting checked.
        var requestBody = new Dictionary<string, string>
        {
            { "id_token_hint", IdToken }
        };

        var response = await httpClient.PostAsync(url, new FormUrlEncodedContent(requestBody));
        var responseContent = await response.Content.ReadAsStringAsync();

        if (!response.IsSuccessStatusCode)
        {
            var errorResponse = JsonSerializer.Deserialize<ErrorResponseModel>(responseContent);
            throw new Exception($"Auth GRA GOV returned {response.StatusCode}: {errorResponse.Description}");
        }

        // Failure always throws, so the only returned value is true.
        return true;
    }

    /// <summary>
    /// A non-empty argument wins; e.g. a null argument with Redirect_Url "x" returns "x".
    /// </summary>
    private string ReturnRedirectUrl(string url)
    {
        if (string.IsNullOrEmpty(url) && string.IsNullOrEmpty(settings.Redirect_Url))
        {
            throw new InvalidOperationException("Missing a valid Redirect Uri");
        }
        
        return string.IsNullOrEmpty(url) ? settings.Redirect_Url : url;
    }
}
