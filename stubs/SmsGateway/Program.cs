// Stand-in for the SMS gateway: POST /api/SmsMt/Send fills the template's {KEY} places from
// ContentParams and, instead of sending, appends "mobile<TAB>text" to the outbox file and prints it.
// Settings (appsettings.json, or --SmsGateway:Outbox=... on the command line): SmsGateway:MerchantCode,
// SmsGateway:SecurityCode, SmsGateway:Outbox (relative to the program's folder), Urls (loopback).
using System;
using System.IO;
using Inventec.Core;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using SMS.SDO;

WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
WebApplication app = builder.Build();

string merchantCode = app.Configuration["SmsGateway:MerchantCode"];
string securityCode = app.Configuration["SmsGateway:SecurityCode"];
string outbox = Path.Combine(AppContext.BaseDirectory, app.Configuration["SmsGateway:Outbox"] ?? "outbox.txt");
object outboxLock = new object();
Console.WriteLine("Outbox: " + outbox);

app.MapPost("/api/SmsMt/Send", async (HttpRequest request) =>
{
    SmsMtSendSDO data = null;
    try
    {
        data = JsonConvert.DeserializeObject<SmsMtSendSDO>(await new StreamReader(request.Body).ReadToEndAsync());
    }
    catch (JsonException)
    {
    }

    // "01": no mobile or template; "02": merchant or security code wrong. Nothing is sent then.
    string code = "00";
    if (data == null || string.IsNullOrEmpty(data.Mobile) || string.IsNullOrEmpty(data.TemplateCode))
        code = "01";
    else if (data.MerchantCode != merchantCode || data.SecurityCode != securityCode)
        code = "02";
    else
    {
        string text = data.TemplateCode;
        if (data.ContentParams != null)
            foreach (SmsContentParamSDO p in data.ContentParams)
                if (p != null && !string.IsNullOrEmpty(p.Key))
                    text = text.Replace("{" + p.Key + "}", p.Value ?? "");
        string line = data.Mobile + "\t" + text.Replace('\r', ' ').Replace('\n', ' ');
        lock (outboxLock)
            File.AppendAllText(outbox, line + Environment.NewLine);
        Console.WriteLine("SMS " + line);
    }

    ApiResultObject<SmsMtSendResponseSDO> result = new ApiResultObject<SmsMtSendResponseSDO>
    {
        Data = new SmsMtSendResponseSDO { ResponseCode = code },
        Success = code == "00",
        Param = new CommonParam()
    };
    return Results.Content(JsonConvert.SerializeObject(result), "application/json");
});

app.Run();
