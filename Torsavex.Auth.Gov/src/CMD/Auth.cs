/*
 * Builds an authorization URL for a token-response flow and then fetches attribute values with the
 * returned access token. AuthorizationUrl checks settings and arguments, turns each requested
 * AttributesEnum into its description to form the scope, and adds a hidden_tabs parameter for CC
 * or CMD. GetAttributes posts the access token to the attribute manager, receives a token and
 * context id, and polls the same endpoint with them until no attribute is still pending.
 */
using System.Text;
using System.Text.Json;
using Torsavex.Auth.Gov.CMD.Models;
using Torsavex.Auth.Gov.CMD.Models.AttributesXML;
using Torsavex.Auth.Gov.Helper;
using Torsavex.Auth.Gov.Model;
using Microsoft.AspNetCore.WebUtilities;

namespace Torsavex.Auth.Gov.CMD;

public class Auth : IAuth
{
    /// <summary>
    /// Static, so every Auth instance sends its requests through this one client.
    /// </summary>
    private static readonly HttpClient httpClient = new HttpClient();
    private Settings settings;

    public Auth(Settings settings)
    {
        // A null settings argument becomes an empty Settings, so the Host and Client_Id checks
        // below throw their own messages instead of a NullReferenceException.
        this.settings = settings ?? new Settings();
    }

    public string AuthorizationUrl(string? redirectUri, AuthTypeEnum authType, params AttributesEnum[] attributes)
    {
        if (string.IsNullOrEmpty(settings.Host))
        {
            throw new Exception("Missing Host configuration");
        }

        if (string.IsNullOrEmpty(settings.Client_Id))
        {
            throw new Exception("Missing Client Id configuration");
        }

        if (string.IsNullOrEmpty(redirectUri))
        {
            throw new Exception("Missing a valid Redirect Uri");
        }
        
        if (attributes == null || attributes.Length == 0)
        {
            throw new Exception("Missing a valid Attributes");
        }

        // Relies on the enum's numeric order: every value declared at or after eIDAS is rejected,
        // and only values before it get through.
        if (authType >= AuthTypeEnum.eIDAS)
        {
            throw new Exception("Authorization type yet not implemented");
        }

        var scope = GetScope(attributes, authType);

        if (scope.Length == 0)
        {
            throw new Exception("Missing a valid Attributes for authentication type");
        }

        var baseUrl = $"https://{settings.Host}/oauth/askauthorization";
        var queryParams = new Dictionary<string, string>
        {
            { "client_id", settings.Client_Id },
            { "redirect_uri", redirectUri },
            { "response_type", "token" },
            { "state", settings.State }
        };

        // QueryHelpers encodes the dictionary values; the scope is appended afterwards by hand so
        // its items stay joined by a literal %20, e.g. descriptions "a" and "b" give
        // "&scope=a%20b".
        var url = QueryHelpers.AddQueryString(baseUrl, queryParams);
        url = $"{url}&scope={string.Join("%20", scope)}";
        
        // CC hides the CMD tab and CMD hides the CC tab; any other accepted type adds no
        // hidden_tabs parameter.
        if (authType == AuthTypeEnum.CC)
        {
            url += "&hidden_tabs=CMD";
        }
        else if(authType == AuthTypeEnum.CMD)
        {
            url += "&hidden_tabs=CC";
        }

        return url;
    }

    public async Task<List<AttributeModel>> GetAttributes(AuthModel model)
    {
        var url = $"https://{settings.Host}/oauthresourceserver/api/AttributeManager";
        // The body is a JSON object with a single token field holding the access token.
        var content = "{\"token\":\"" + model.AccessToken + "\" }";
        var requestMessage = new HttpRequestMessage
        {
            Method = HttpMethod.Post,
            RequestUri = new Uri(url),
            Content = new StringContent(content, Encoding.UTF8, "application/json")
        };

        HttpResponseMessage response = await httpClient.SendAsync(requestMessage);
        
        // A failing status on this first post throws with the status code, before the body is
        // read.
        if(!response.IsSuccessStatusCode)
        {
            throw new Exception($"Auth GOV returned {response.StatusCode}");
        }
        
        var responseContent = await response.Content.ReadAsStringAsync();
        var attributeManagerResponse = JsonSerializer.Deserialize<AttributeManagerResponseModel>(responseContent);

        // Polling reuses the same endpoint, passing the returned token and context id as escaped
        // query values.
        string newUrl =
            $"{url}?token={Uri.EscapeDataString(attributeManagerResponse.Token)}&authenticationContextId={Uri.EscapeDataString(attributeManagerResponse.AuthenticationContextId)}";
        bool allAttributes = false;

        List<AttributeModel> attributeList = new();
        
        int attempts = 0;

        // Ends when no attribute is Pending or NotAvailable, or after ten incomplete polls, each
        // followed by a one-second wait; e.g. if everything is ready on the third poll, it returns
        // after two waits, otherwise the tenth list is returned with its pending entries.
        while (!allAttributes && attempts < 10)
        {
            using (var pollRequest = new HttpRequestMessage(HttpMethod.Get, newUrl))
            {
                HttpResponseMessage pollResponse = await httpClient.SendAsync(pollRequest);

                var pollContent = await pollResponse.Content.ReadAsStringAsync();
                attributeList = JsonSerializer.Deserialize<List<AttributeModel>>(pollContent);
                // An empty list counts as complete, because Any finds nothing in it.
                allAttributes = !attributeList.Any(x => x.State == "Pending" || x.State == "NotAvailable");

                if (!allAttributes)
                {
                    await Task.Delay(1000);
                    attempts++;
                }
            }
        }

        return attributeList;
    }
    
    /// <summary>
    /// Each attribute becomes its DescriptionAttribute text, or its enum name when it has none,
    /// kept in the given order with duplicates included.
    /// </summary>
    private static string[] GetScope(AttributesEnum[] attributes, AuthTypeEnum authType)
    {
        List<string> list = new();
        Array.ForEach(attributes, a => list.Add(a.GetEnumDescription()));

        return list.ToArray();
    }
}
