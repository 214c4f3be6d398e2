/*
 * Checks the menu HTML from MyTools_ against exact expected markup, and checks GetMuneUrl on a
 * table that lacks the attribute columns. The constructor builds a minimal ASP.NET hosting
 * context, and xUnit runs it again for each test.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Hosting;
using NVTools;
using Xunit;

/// <summary>
/// 菜单测试：以 src/ 为站点根目录，读取 src/Config/Mune.xml
/// </summary>
public class MenuTests
{
    public MenuTests()
    {
        AppDomain.CurrentDomain.SetData(".appVPath", "/");
        // Virtual path "/" maps to the src folder, four levels above the test output directory, so
        // application-relative paths resolve outside IIS.
        AppDomain.CurrentDomain.SetData(".appPath", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/")));
        // Gives the code under test a current request for Default.aspx; response output goes to a
        // StringWriter that is never read.
        HttpContext.Current = new HttpContext(new SimpleWorkerRequest("Default.aspx", "", new StringWriter()));
    }

    [Fact]
    public void HeaderShowsEnabledTopItemsInOrder()
    {
        // Only Home carries class="current", and links without Class, Rel or Target get no such
        // attributes.
        Assert.Equal("<a href=\"/\" title=\"Home\" class=\"current\">Home</a>"
            + "<a href=\"/products.aspx\" title=\"Products\">Products</a>"
            + "<a href=\"/contact.aspx\" title=\"Contact\">Contact</a>", MyTools_.GetHeader());
    }

    [Fact]
    public void FooterNestsChildrenInDl()
    {
        // Children go in a dd after the parent's dt, with \r\n around them. A parent without
        // children gets no dd, and its class moves onto the dl.
        Assert.Equal("<dl><dt><a href=\"/about.aspx\" title=\"About\">About</a></dt><dd>\r\n"
            + "<a href=\"http://partner.example/\" title=\"Partner\" rel=\"nofollow\" target=\"_blank\">Partner</a>"
            + "<a href=\"/profile.aspx\" title=\"Profile\">Profile</a></dd>\r\n</dl>"
            + "<dl class=\"help\"><dt><a href=\"/help.aspx\" title=\"Help\">Help</a></dt></dl>", MyTools_.GetFooter());
    }

    [Fact]
    public void Footer01NestsChildrenInP()
    {
        // Same items as the footer, but the parent is bolded inside a p and children follow
        // without line breaks.
        Assert.Equal("<p><b><a href=\"/about.aspx\" title=\"About\">About</a></b>"
            + "<a href=\"http://partner.example/\" title=\"Partner\" rel=\"nofollow\" target=\"_blank\">Partner</a>"
            + "<a href=\"/profile.aspx\" title=\"Profile\">Profile</a></p>"
            + "<p><b><a href=\"/help.aspx\" title=\"Help\">Help</a></b></p>", MyTools_.GetFooter01());
    }

    [Fact]
    public void MuneUrlWithoutAttributeColumnsHasNoAttributes()
    {
        DataTable table = new DataTable();
        table.Columns.Add("Url");
        table.Columns.Add("Title");
        table.Rows.Add("/a.aspx", "A");
        // With no Class, Rel or Target columns, all three placeholders simply vanish.
        Assert.Equal("<a href=\"/a.aspx\" title=\"A\">A</a>", Tools.GetMuneUrl(table.Rows[0], "<a href=\"{url}\" title=\"{title}\"{class_}{rel}{target}>{title}</a>"));
    }
}
