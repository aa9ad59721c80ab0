/*
 * Returns goods-name weight totals as JSON, or builds an Excel download of the same data. The
 * export calls the report service, defines two localized columns, and supplies ExcelHelper with a
 * row count and a per-cell callback. ExcelHelper turns these into bytes, which are returned as an
 * .xlsx file.
 */
using Zalvotia.Ics.Weighbridge.Localization;
using Zalvotia.Ics.Weighbridge.Records.Dtos;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Abp.ExcelTool.Exports;
using Microsoft.AspNetCore.Mvc;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Weighbridge.Records;

[RemoteService(Name = "Weighbridge")]
[Route("/api/ics/weighbridge/records/report")]
public class WeighbridgeReportController : WeighbridgeController, IWeighbridgeReportAppService
{
    private readonly IWeighbridgeReportAppService _service;

    public WeighbridgeReportController(IWeighbridgeReportAppService service)
    {
        _service = service;
    }

    [HttpGet]
    [Route("goods-name-weight")]
    public Task<ListResultDto<GoodsNameWeightReportDto>>
        GetGoodsNameWeightAsync(GoodsNameWeightRequestDto input)
    {
        return _service.GetGoodsNameWeightAsync(input);
    }

    [HttpGet]
    [Route("goods-name-weight-export")]
    public async Task<IActionResult> ExportGoodsNameWeightAsync(GoodsNameWeightRequestDto input)
    {
        // The export reuses the same query as the JSON action, so both outputs apply identical
        // filters.
        var list = await _service.GetGoodsNameWeightAsync(input);
        // Column order fixes the cell indexes: goods name is column 0 and weight is column 1.
        var columns = new List<ExcelHelper.Column>
        {
            new ExcelHelper.Column()
            {
                Title = L["WeighbridgeGoodsName"],
                Width = 20
            },
            new ExcelHelper.Column()
            {
                Title = L["WeighbridgeRecordWeight"],
                Width = 10
            },
        };

        var data = list.Items;
        var title = L["GoodsNameWeightReport"];
        // ExcelHelper asks for each cell by row and column index; the row count bounds iRow to
        // valid positions in data.
        var bytes = await ExcelHelper.GetExportDataAsync(title, columns, data.Count,
            (iRow, iCol) =>
            {
                var item = data[iRow];
                // Index 1 yields the weight; any other index yields the goods name. For example,
                // cell (0, 0) gets data[0].GoodsName.
                return iCol switch
                {
                    1 => item.Weight,
                    _ => item.GoodsName
                };
            }
        );
        // The file name is the localized title plus the server's local time, written as 14 digits
        // from year down to second.
        return File(bytes, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", $"{title}_{DateTime.Now:yyyyMMddHHmmss}.xlsx");
    }
}
