using Xunit;

// One test a job of ../shared/DESIGN.md, driving the running site.
public class SiteTests
{
    readonly Browser browser = new Browser();

    [Fact]
    public void StartPageRedirectsToCompanyList()
    {
        browser.Get("_default.aspx");
        Assert.EndsWith("/NavisionWebApplication/WebForm3.aspx", browser.Url);
    }
}
