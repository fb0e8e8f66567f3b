/*
 * These tests drive the site through a Browser, fetching pages and posting forms back, then check
 * the returned HTML with regular expressions. The helpers build on each other. Open selects a
 * company on the company list and lands on its document grid. Row finds one document's grid row in
 * the last page fetched, and Post fires that row's postback link. xUnit creates a new SiteTests
 * instance for each test, so every test starts with a fresh browser and no cookies.
 */
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// One test for each thing the site does, then the error paths they rest on, on the stand-in's data
// (stubs/NavisionWebService/NavisionData.xml). Only the posting test changes that data: it posts
// Maple Crafts' SQ-3001, which no other test reads.
public class SiteTests
{
    /// <summary>
    /// Keeps the URL, page and cookies between calls, so each helper works on whatever the previous
    /// call returned.
    /// </summary>
    readonly Browser browser = new Browser();

    /// <summary>
    /// Escaping makes characters in the text match literally, so counting
    /// "&lt;td&gt;SO-1001&lt;/td&gt;" counts only that exact cell.
    /// </summary>
    static int Count(string page, string text) => Regex.Matches(page, Regex.Escape(text)).Count;

    string Open(string company)
    {
        // The list page is loaded first so that PostBack has a form to submit from.
        browser.Get("WebForm3.aspx");
        return browser.PostBack(("ListBox1", company), ("Button1", "Open"));
    }

    // The grid's row of a document, as its HTML.
    string Row(string no) => Regex.Matches(browser.Page, "<tr>.*?</tr>", RegexOptions.Singleline)
        .Select(row => row.Value).Single(row => row.Contains("<td>" + no + "</td>"));

    /// <summary>
    /// Takes the first argument of the __doPostBack call in the row's link (the quotes appear as
    /// &amp;#39;) and posts it as __EVENTTARGET, just as clicking the link would. Row throws unless
    /// exactly one row holds that number.
    /// </summary>
    string Post(string no) => browser.PostBack(
        ("__EVENTTARGET", Regex.Match(Row(no), @"__doPostBack\(&#39;([^&]*)&#39;").Groups[1].Value));

    [Fact]
    public void StartPageRedirectsToCompanyList()
    {
        browser.Get("_default.aspx");
        Assert.EndsWith("/NavisionWebApplication/WebForm3.aspx", browser.Url);
    }

    [Fact]
    public void CompanyListShowsEveryCompanyOnce()
    {
        var page = browser.Get("WebForm3.aspx");
        // Counting the exact option tag catches a company that is listed twice.
        Assert.Equal(1, Count(page, "<option value=\"Alder Trading\">"));
        Assert.Equal(1, Count(page, "<option value=\"Maple Crafts\">"));
    }

    [Fact]
    public void OpenKeepsTheCompanyInACookieAndListsItsDocuments()
    {
        var page = Open("Alder Trading");
        Assert.EndsWith("/WebForm1.aspx", browser.Url);
        Assert.Contains("CompanyName=Alder Trading", browser.Cookies);
        Assert.Contains("Orders in Alder Trading", page);
    }

    [Theory]
    [InlineData("Button1", "Open")]
    [InlineData("Button2", "Synchronize")]
    public void NothingSelectedAsksForACompany(string button, string text)
    {
        browser.Get("WebForm3.aspx");
        // Only the button is posted and ListBox1 is left out, so no company is selected.
        var page = browser.PostBack((button, text));
        Assert.EndsWith("/WebForm3.aspx", browser.Url);
        Assert.Contains("<span id=\"Label1\">Select a Company</span>", page);
    }

    [Fact]
    public void SynchronizeShowsTheAnswer()
    {
        browser.Get("WebForm3.aspx");
        var page = browser.PostBack(("ListBox1", "Maple Crafts"), ("Button2", "Synchronize"));
        Assert.Contains("<span id=\"Label1\">Completed</span>", page);
    }

    [Fact]
    public void EachCompanySeesOnlyItsOwnDocumentsEachOnce()
    {
        var page = Open("Alder Trading");
        foreach (var no in new[] { "SO-1001", "SO-1002", "SI-2001" })
            Assert.Equal(1, Count(page, "<td>" + no + "</td>"));
        Assert.Contains("<td>1</td><td>SO-1001</td><td>Birch Hardware</td>", page);
        Assert.DoesNotContain("Pine Workshop", page);

        // SO-1001 also exists here with another customer, so a document is identified by its
        // company as well as its number.
        page = Open("Maple Crafts");
        Assert.Equal(1, Count(page, "<td>1</td><td>SO-1001</td><td>Pine Workshop</td>"));
        Assert.DoesNotContain("Birch Hardware", page);
    }

    [Theory]
    [InlineData("WebForm1.aspx")]
    [InlineData("WebForm2.aspx?documenttype=1&documentno=SO-1001")]
    public void WithoutACompanyThePagesGoBackToTheCompanyList(string page)
    {
        // The fresh browser has no CompanyName cookie, which should send each page back to the
        // list.
        browser.Get(page);
        Assert.EndsWith("/NavisionWebApplication/WebForm3.aspx", browser.Url);
    }

    [Fact]
    public void PostingRemovesTheDocument()
    {
        Open("Maple Crafts");
        var page = Post("SQ-3001");
        Assert.Contains("Orders in Maple Crafts", page);
        Assert.DoesNotContain("SQ-3001", page);
        // SO-1001 still appears once, so posting removed only the chosen document.
        Assert.Equal(1, Count(page, "<td>SO-1001</td>"));
    }

    [Fact]
    public void RefusedPostShowsTheAnswerAndKeepsTheList()
    {
        // Records the document numbers in page order before the refused post, to compare them
        // afterwards.
        var before = Regex.Matches(Open("Alder Trading"), "<td>S[IO]-\\d+</td>").Select(m => m.Value).ToArray();
        var page = Post("SI-2001");
        // Row now reads the page returned by the postback, where the refused document's row
        // carries the message in an extra cell.
        Assert.Contains("<td>2</td><td>SI-2001</td><td>Birch Hardware</td><td>There is nothing to post.</td>", Row("SI-2001"));
        Assert.Equal(before, Regex.Matches(page, "<td>S[IO]-\\d+</td>").Select(m => m.Value).ToArray());
    }

    [Fact]
    public void DocumentLinkShowsItsLinesEachOnce()
    {
        Open("Alder Trading");
        // HtmlDecode turns &amp; in the href back into & before the URL is requested.
        var page = browser.Get(WebUtility.HtmlDecode(Regex.Match(Row("SO-1001"), "href=\"(WebForm2[^\"]*)\"").Groups[1].Value));
        Assert.Contains("WebForm2.aspx?documenttype=1&documentno=SO-1001", browser.Url);
        foreach (var line in new[] { "<td>10000</td><td>Oak shelf</td><td>4</td>", "<td>20000</td><td>Steel bracket</td><td>16</td>", "<td>30000</td><td>Wood screws, box</td><td>2.5</td>" })
            Assert.Equal(1, Count(page, line));
        // Besides the three lines there is exactly one more row, so no extra line row can appear.
        Assert.Equal(4, Count(page, "<tr>"));
    }
}
