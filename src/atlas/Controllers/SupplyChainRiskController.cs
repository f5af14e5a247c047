/*
 * Rebuilds a tenant's third-party risk data for its supply chain contracts by scraping web pages.
 * A violation page gives a company name, a penalty total, a record count and a penalty table; a
 * stock page gives yearly price rows. Each GET action first deletes the existing SupplyChainRisk,
 * Penalties and StockPrice rows, either all of the tenant's or one contract's. It then calls
 * ProcessViolation, which saves a SupplyChainRisk row and returns its id, and ProcessStock, which
 * links StockPrice rows to that id. The helpers save through the same injected DbContext while the
 * action's transaction is open, and they take audit fields from the signed-in user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using HtmlAgilityPack;
using AutoMapper;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Primitives;
using Atlas.ServiceContracts;

namespace atlas.Controllers;

/// <summary>
/// Any one of the four listed roles grants access to both actions.
/// </summary>
[Authorize(Roles = "Administrator, GeneralUser, Manager, SupplyChainUser")]
[Route("/api/supplyChainRisk")]
public class SupplyChainRiskController : Controller
{
    private readonly ATLASDbContext context;
    private readonly IMapper mapper;
    private readonly IUserService userSvc;
    private readonly ILogger<SupplyChainRiskController> _logger;


    public SupplyChainRiskController(ATLASDbContext context, IUserService userSvc, IMapper mapper, ILogger<SupplyChainRiskController> logger)
    {
        this.context = context;
        this.userSvc = userSvc;
        this.mapper = mapper;
        this._logger = logger;
    }

    [HttpGet]
    [Route("/api/supplyChainRisk/bulkProcess")]
    public async Task<IActionResult> BulkProcess()
    {
        // Each query below filters on this tenant id, and each new row the helpers create carries
        // it.
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        int intChanges = 0;

        // The clearing and the refill are one transaction: a contract whose page can't be fetched
        // or read rolls the whole run back, so the earlier risk data stays in place.
        await context.Database.CreateExecutionStrategy().ExecuteAsync(async () =>
        {
            // The transaction is opened inside the strategy delegate, so a retry by the execution
            // strategy starts a fresh transaction and repeats the delete and the refill from the
            // start.
            await using var transaction = await context.Database.BeginTransactionAsync();

            //1.  Delete all the current scr entries
            List<SupplyChainRisk> scr = await context.SupplyChainRisk.AsNoTracking().Where(x => x.TenantsId == tenantId).ToListAsync();
            List<Penalties> pen = await context.Penalties.AsNoTracking().Where(x => x.TenantsId == tenantId).ToListAsync();
            List<StockPrice> sp = await context.StockPrice.AsNoTracking().Where(x => x.TenantsId == tenantId).ToListAsync();

            // The rows were loaded untracked; RemoveRange attaches them in the Deleted state, and
            // SaveChanges issues the deletes inside the open transaction before any new rows are
            // inserted.
            context.Penalties.RemoveRange(pen);
            context.SupplyChainRisk.RemoveRange(scr);
            context.StockPrice.RemoveRange(sp);
            context.SaveChanges();

            //2.  Run all the processes and do bulk inserts.
            List<SupplyChain> lst = await context.SupplyChain.AsNoTracking().Where(x => x.TenantsId == tenantId).ToListAsync();
            // Contracts without a violation URL get no risk row at all, and the stock page is read
            // only once a risk row exists for its prices to link to.
            foreach (SupplyChain x in lst)
            {
                //2.1  Validate we have the data need to fetch risk
                if (!string.IsNullOrEmpty(x.ViolationURL)) {
                    //3.2  Get the violations.

                    int intScrID = await ProcessViolation(x.Id, x.ViolationURL, tenantId);

                    if (!string.IsNullOrEmpty(x.StockURL))
                    {
                        await ProcessStock(intScrID, x.StockURL, tenantId);
                        // Only contracts with both URLs are counted: with one contract having both
                        // URLs, one having only a violation URL and one having neither, the
                        // response is 1.
                        intChanges = intChanges + 1;
                    }


                }


            }

            await transaction.CommitAsync();
        });

        return Ok(intChanges);

    }


    [HttpGet]
    [Route("/api/supplyChainRisk/individualProcess/{intID}")]
    public async Task<IActionResult> IndividualProcess(int intID)
    {
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

        // As in BulkProcess, the clearing and the refill are one transaction: a page that can't be
        // fetched or read rolls it back, so the contract's earlier risk data stays in place.
        return await context.Database.CreateExecutionStrategy().ExecuteAsync<IActionResult>(async () =>
        {
            await using var transaction = await context.Database.BeginTransactionAsync();

            //1.  Delete all the current scr entries
            SupplyChainRisk scr = await context.SupplyChainRisk.AsNoTracking().Where(x => x.TenantsId == tenantId && x.SupplyChainId == intID).FirstOrDefaultAsync();
            if (scr != null)
            {
                List<Penalties> pen = await context.Penalties.AsNoTracking().Where(x => x.TenantsId == tenantId && x.SCRID == scr.Id).ToListAsync();
                List<StockPrice> sp = await context.StockPrice.AsNoTracking().Where(x => x.TenantsId == tenantId && x.SCRID == scr.Id).ToListAsync();

                context.SupplyChainRisk.Remove(scr);
                context.Penalties.RemoveRange(pen);
                context.StockPrice.RemoveRange(sp);
                context.SaveChanges();
            }

            //2.  Run all the processes and do bulk inserts.
            SupplyChain x = await context.SupplyChain.AsNoTracking().Where(x => x.TenantsId == tenantId && x.Id == intID).FirstOrDefaultAsync();
            if (x != null)
            {
                //2.1  Validate we have the data need to fetch risk
                if (!string.IsNullOrEmpty(x.ViolationURL))
                {
                    //2.2  Get the violations.

                    int intScrID = await ProcessViolation(x.Id, x.ViolationURL, tenantId);

                    if (!string.IsNullOrEmpty(x.StockURL))
                        await ProcessStock(intScrID, x.StockURL, tenantId);

                }

                await transaction.CommitAsync();
                // This returns true whether or not the contract had URLs; a contract without a
                // violation URL is left with its risk data cleared.
                return Ok(true);
            }
            else {
                _logger.LogWarning("Supply chain contract " + intID + " could not be found.  Unable to update third party risks.");
                // The contract is looked up after the deletes, so those deletes are committed here
                // even though NotFound is returned.
                await transaction.CommitAsync();
                return NotFound();
            }
        });

    }

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public async Task<int> ProcessViolation(int intID, string strURL, int tenantId)
    {
        // The user id fills CreatedById and LastUpdatedById on the risk row and on each penalty
        // row.
        string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

        HttpClient httpClient = new HttpClient();

        SupplyChainRisk result = new SupplyChainRisk();

        // GetStringAsync throws when the request fails, which ends this method before anything is
        // saved.
        var html = await httpClient.GetStringAsync(strURL);

        var htmlDocument = new HtmlDocument();
        htmlDocument.LoadHtml(html);

        var divsWithMyClass = htmlDocument.DocumentNode.Descendants("div")
            .Where(node => node.GetAttributeValue("class", "")
                           .Equals("field-label-inline-first"));


        // These XPath queries read fixed positions on the violation page: the employer name, the
        // bold penalty total and the record count. SelectNodes and SelectSingleNode return null
        // when nothing matches, so a page with another layout throws on the lines below.
        var elements_reg =
            htmlDocument.DocumentNode.SelectNodes("//*[@id='node']/div[2]/div[1]/div/div/text()");

        var el_Value =
            htmlDocument.DocumentNode.SelectSingleNode("//*[@id='node']/div[2]/div[6]/div/div/b/text()");

        var elements_num =
            htmlDocument.DocumentNode.SelectNodes("//*[@id='node']/div[2]/div[7]/div/div/text()");

        string strEmployerName = "";
        // Index 1 takes the second text node under the matched element, and the first one is
        // passed over.
        strEmployerName = elements_reg.ToList()[1].GetDirectInnerText().Trim();

        string strNumberOfRecords = "0";
        strNumberOfRecords = elements_num.ToList()[1].GetDirectInnerText().Trim();

        String strAmt = "";
        strAmt = el_Value.InnerText.Trim();

        if (strEmployerName != null) result.CompanyName = strEmployerName;
        if (strAmt != null) result.TotalPenalty = strAmt;

        result.NumberOfRecords = 0;
        try
        {
            // Convert.ToInt16 limits the count to -32768..32767; text such as "12" gives 12, while
            // non-numeric or larger values fall back to 0 in the catch.
            result.NumberOfRecords = (int)Convert.ToInt16(strNumberOfRecords);
        }
        catch
        {
            result.NumberOfRecords = 0;
        }
        result.TenantsId = tenantId;
        result.DateCreated = DateTime.UtcNow;
        result.DateLastUpdated = DateTime.UtcNow;
        result.CreatedById = strUser;
        result.LastUpdatedById = strUser;
        result.SupplyChainId = intID;

        // The risk row is saved before the penalty table is read so that the database assigns
        // result.Id, which each penalty then stores in SCRID.
        context.SupplyChainRisk.Add(result);
        await context.SaveChangesAsync();

        List<List<string>> table = new List<List<string>>();

        // Each table row with at least one td cell becomes a list of its trimmed cell texts, so
        // header rows that hold only th cells drop out.
        table = htmlDocument.DocumentNode.SelectSingleNode("//table[@class='views-table sticky-enabled cols-6']")
                              .Descendants("tr")
                              .Where(tr => tr.Elements("td").Count() > 0)
                              .Select(tr => tr.Elements("td").Select(td => td.InnerText.Trim()).ToList()).ToList();

        foreach (List<string> l in table)
        {
            try
            {
                // Column 4 is parsed as a US-dollar amount, so "$1,250.00" gives 1250.00. Rows
                // whose amount is zero add nothing. Rows with fewer than five cells or an
                // unreadable amount go to the catch, where they are logged and skipped.
                if (decimal.Parse(l[4], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.GetCultureInfo("en-US")) != 0)
                {
                    Penalties p = new Penalties();
                    // Column 1 holds the offense type and column 2 the year, both kept as text.
                    p.OffenseType = l[1];
                    p.PenaltyYear = l[2];
                    p.PenaltyTotal = 0;
                    try
                    {
                        p.PenaltyTotal = decimal.Parse(l[4], System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                    }
                    catch
                    {
                        p.PenaltyTotal = 0;
                    }
                    p.DateCreated = DateTime.UtcNow;
                    p.DateLastUpdated = DateTime.UtcNow;
                    p.CreatedById = strUser;
                    p.LastUpdatedById = strUser;
                    p.TenantsId = tenantId;
                    p.SCRID = result.Id;

                    context.Penalties.Add(p);
                }

            }
            catch
            {
                _logger.LogError("Unable to parse penalty details for supply chain contract " + intID);
            }
           
           
       }

        try
        {
            // All penalties added in the loop are written in this one save; if it fails, the
            // method returns 0 in place of the risk id.
            await context.SaveChangesAsync();
            return result.Id;
        }
        catch
        {
            _logger.LogError("Unable to save penalty data for supply chain risk " + intID);
            return 0;
        }
    }

    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public async Task<bool> ProcessStock(int intSCRID, string strURL, int tenantId)
    {
        string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

        HttpClient httpClient = new HttpClient();

        var html = await httpClient.GetStringAsync(strURL);

        var htmlDocument = new HtmlDocument();
        htmlDocument.LoadHtml(html);

        List<List<string>> table = new List<List<string>>();

        // The rows are extracted the same way as the penalty table, but from the historical price
        // table; a page without that table throws here.
        table = htmlDocument.DocumentNode.SelectSingleNode("//table[@class='historical_data_table table']")
                              .Descendants("tr")
                              .Where(tr => tr.Elements("td").Count() > 0)
                              .Select(tr => tr.Elements("td").Select(td => td.InnerText.Trim()).ToList()).ToList();

        foreach (List<string> l in table)
        {
            try
            {
                StockPrice ss = new StockPrice();
                // Column 0 is the year, parsed through decimal and then converted, so "2021" gives
                // 2021. Columns 1 and 5 hold the average price and the annual close, parsed with
                // the current culture's separators, so "1,234.56" gives 1234.56 under en-US.
                ss.stockYear = Convert.ToInt32(decimal.Parse(l[0], System.Globalization.NumberStyles.Integer));
                ss.avgStockPrice = decimal.Parse(l[1], System.Globalization.NumberStyles.Number);
                ss.annualClose = decimal.Parse(l[5], System.Globalization.NumberStyles.Number);
                ss.DateCreated = DateTime.UtcNow;
                ss.DateLastUpdated = DateTime.UtcNow;
                ss.CreatedById = strUser;
                ss.LastUpdatedById = strUser;
                ss.TenantsId = tenantId;
                ss.SCRID = intSCRID;

                context.StockPrice.Add(ss);
            }
            catch
            {
                // A row that fails to parse, or has fewer than six cells, is logged and skipped
                // while the remaining rows are still added.
                _logger.LogError("Unable to parse stock price data for supply chain risk number " + intSCRID);
            }

            


        }
        try
        {
            // All stock rows are saved at once; neither action reads the returned boolean, since
            // both await the call and carry on.
            context.SaveChanges();
            return true;
        }
        catch
        {
            _logger.LogError("Unable to save stock data for supply chain risk " + intSCRID);
            return false;
        }
    }


   
}
