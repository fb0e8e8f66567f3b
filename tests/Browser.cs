using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

// Drives the running site (./start.sh) as a browser does: it keeps cookies, follows redirects
// and posts the page's hidden fields (__VIEWSTATE and the others) back with every postback.
public class Browser
{
    const string Root = "http://localhost/NavisionWebApplication/";

    readonly CookieContainer cookies = new CookieContainer();

    readonly HttpClient client;

    public Browser() => client = new HttpClient(new HttpClientHandler { CookieContainer = cookies });

    public string Cookies => cookies.GetCookieHeader(new System.Uri(Root));

    public string Page { get; private set; } = "";

    public string Url { get; private set; } = "";

    public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, Root + path));

    // Posts the current page back with its hidden fields, changed or joined by the given ones.
    public string PostBack(params (string Name, string Value)[] fields)
    {
        var form = new Dictionary<string, string>();
        foreach (Match hidden in Regex.Matches(Page, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            form[hidden.Groups[1].Value] = WebUtility.HtmlDecode(hidden.Groups[2].Value);
        foreach (var field in fields)
            form[field.Name] = field.Value;
        return Send(new HttpRequestMessage(HttpMethod.Post, Url) { Content = new FormUrlEncodedContent(form) });
    }

    string Send(HttpRequestMessage request)
    {
        var response = client.Send(request);
        response.EnsureSuccessStatusCode();
        Url = response.RequestMessage!.RequestUri!.ToString();
        return Page = response.Content.ReadAsStringAsync().Result;
    }
}
