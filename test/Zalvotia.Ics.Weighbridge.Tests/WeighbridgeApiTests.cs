/*
 * Exercises the HTTP API end to end through an in-memory test host, and each test gets its own
 * temporary SQLite file so seeded rows never carry over. Seed writes three records straight
 * through the DbContext, two of them for one tenant. The tests then read those records back
 * through the list, get, update, current-record, summary, filtered-report and Excel-export routes.
 * Assertions read JSON by camel-case names such as totalCount and items.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using NPOI.XSSF.UserModel;
using Xunit;
using Zalvotia.Ics.Weighbridge.Records;

namespace Zalvotia.Ics.Weighbridge.Tests;

public class WeighbridgeApiTests
{
    private const string Records = "/api/ics/weighbridge/records";
    /// <summary>
    /// Static, so one value is shared by every test in the class, which does no harm because each
    /// test has its own database.
    /// </summary>
    private static readonly Guid TenantA = Guid.NewGuid();

    private readonly HttpClient _client;
    private readonly IServiceProvider _services;

    public WeighbridgeApiTests()
    {
        // A fresh temporary file per test instance overrides the Default connection string, and
        // Program then builds the schema inside it.
        var factory = new WebApplicationFactory<Program>().WithWebHostBuilder(b =>
            b.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempFileName()}"));
        _client = factory.CreateClient();
        _services = factory.Services;
    }

    [Theory]
    [InlineData("/api/ics/weighbridge/weighbridge-client", false)]
    [InlineData("/api/weighbridge/weighbridge-goods", true)]
    [InlineData("/api/weighbridge/weighbridge-receiving-unit", true)]
    public async Task MasterDataCrud(string route, bool hasAll)
    {
        var sand = await (await _client.PostAsJsonAsync(route, new { name = "Sand" })).Content.ReadFromJsonAsync<JsonNode>();
        await _client.PostAsJsonAsync(route, new { name = "Clay" });
        await _client.PutAsJsonAsync($"{route}/{sand["id"]}", new { name = "Alpha" });

        // After the rename the names are Alpha and Clay. Sorting by name descending gives Clay
        // then Alpha, so skipping one with a page size of one leaves Alpha, while totalCount still
        // counts both rows.
        var page = await GetAsync($"{route}?Sorting=Name desc&MaxResultCount=1&SkipCount=1");
        Assert.Equal((2, "Alpha"), ((int)page["totalCount"], (string)page["items"][0]["name"]));
        if (hasAll)
        {
            // The all route is unpaged, so both rows come back.
            Assert.Equal(2, (await GetAsync($"{route}/all"))["items"].AsArray().Count);
        }

        await _client.DeleteAsync($"{route}/{sand["id"]}");
        // Once the row is deleted, the same id must give 404 because the missing entity maps to
        // NotFound.
        Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync($"{route}/{sand["id"]}")).StatusCode);
    }

    [Fact]
    public async Task RecordsListGetUpdateAndCurrent()
    {
        var ids = Seed();

        var list = await GetAsync($"{Records}/record");
        Assert.Equal(3, (int)list["totalCount"]);
        // The default list order is newest first, so the ids come back in reverse seed order.
        Assert.Equal(ids.Reverse(), list["items"].AsArray().Select(i => (Guid)i["id"]));

        await _client.PutAsJsonAsync($"{Records}/record/{ids[0]}", new { goodsName = "Clay" });
        Assert.Equal("Clay", (string)(await GetAsync($"{Records}/record/{ids[0]}"))["goodsName"]);

        // TenantA owns the first and third records, and the third is newer, so it is the current
        // one.
        Assert.Equal(ids[2], (Guid)(await GetAsync($"{Records}/record/current/{TenantA}"))["id"]);
        // A tenant with no records yields a null result, which the test expects as 204 No Content.
        Assert.Equal(HttpStatusCode.NoContent, (await _client.GetAsync($"{Records}/record/current/{Guid.NewGuid()}")).StatusCode);
    }

    [Fact]
    public async Task GoodsNameSummaryAndTimeRangeReport()
    {
        Seed();

        // Unfiltered totals are Sand 10.5 + 7 = 17.5 and Gravel 5.
        Assert.Equal("Gravel=5 Sand=17.5", await SumsAsync("record/goodsname-report"));
        // The window from noon on the first day to noon on the second keeps only the second
        // record, Sand 7.
        Assert.Equal("Sand=7", await SumsAsync("report/goods-name-weight?StartTime=2026-01-01T12:00&EndTime=2026-01-02T12:00"));
        // With only an upper bound, the first two records count, giving Sand 10.5 + 7 = 17.5;
        // Gravel is later and drops out.
        Assert.Equal("Sand=17.5", await SumsAsync("report/goods-name-weight?EndTime=2026-01-02T12:00"));
    }

    [Fact]
    public async Task ReportExportsXlsx()
    {
        Seed();
        // From noon on the first day onward, the second and third records remain: Sand 7 and
        // Gravel 5.
        var response = await _client.GetAsync($"{Records}/report/goods-name-weight-export?StartTime=2026-01-01T12:00");

        // The file name is the report title plus a 14-digit stamp, read from the filename*
        // parameter.
        Assert.Matches(@"^Goods name weight report_\d{14}\.xlsx$", response.Content.Headers.ContentDisposition.FileNameStar);
        var sheet = new XSSFWorkbook(await response.Content.ReadAsStreamAsync()).GetSheetAt(0);
        // Row 0 holds the title, row 1 the headers, and data starts at row 2; each row's cells are
        // joined with a bar.
        var rows = Enumerable.Range(0, 4).Select(r => string.Join("|", sheet.GetRow(r).Cells));
        Assert.Equal(["Goods name weight report", "Goods name|Weight", "Gravel|5", "Sand|7"], rows);
        // The weight must be stored as a numeric cell, not as text.
        Assert.Equal(7, sheet.GetRow(3).GetCell(1).NumericCellValue);
    }

    private Guid[] Seed()
    {
        using var scope = _services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<WeighbridgeDbContext>();
        // Three records at midnight on consecutive days; EF Core assigns their Guid keys, so the
        // ids are read after saving.
        WeighbridgeRecord[] records =
        [
            new() { TenantId = TenantA, GoodsName = "Sand", Weight = 10.5, CreationTime = new DateTime(2026, 1, 1) },
            new() { TenantId = Guid.NewGuid(), GoodsName = "Sand", Weight = 7, CreationTime = new DateTime(2026, 1, 2) },
            new() { TenantId = TenantA, GoodsName = "Gravel", Weight = 5, CreationTime = new DateTime(2026, 1, 3) },
        ];
        db.WeighbridgeRecords.AddRange(records);
        db.SaveChanges();
        return records.Select(r => r.Id).ToArray();
    }

    private Task<JsonNode> GetAsync(string url)
    {
        return _client.GetFromJsonAsync<JsonNode>(url);
    }

    private async Task<string> SumsAsync(string url)
    {
        var items = (await GetAsync($"{Records}/{url}"))["items"].AsArray();
        // Sorting the goodsName=weight pairs makes the comparison independent of the order in
        // which the server returns rows.
        return string.Join(" ", items.Select(i => $"{i["goodsName"]}={i["weight"]}").Order());
    }
}
