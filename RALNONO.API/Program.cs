// RALNONO.API: the start of the backend. An ASP.NET Core web service on the loopback URL of
// appsettings.json, with one POST /api/<Entity>/<Action> route per business operation; the other
// settings are in App.config (RALNONO.API.dll.config in the output).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using Inventec.Token.ResourceSystem;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using RALNONO.EFMODEL.DataModels;
using RALNONO.LibraryConfig;
using RALNONO.MANAGER.Core.RalnonoActivityLog;
using RALNONO.MANAGER.Core.RalnonoActivityLog.Get;

namespace RALNONO.API
{
    class Program
    {
        static WebApplication app;

        static int Main(string[] args)
        {
            app = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory }).Build();
            try
            {
                MakeDatabase();
            }
            catch (Exception ex)
            {
                LogSystem.Error("Khong mo duoc co so du lieu Entities", ex);
                Console.Error.WriteLine("The database of the Entities connection string cannot be opened: " + ex.Message);
                return 1;
            }

            // The caller's token, for ResourceTokenManager.GetTokenCode() while its request is served.
            app.Use(async (context, next) =>
            {
                ResourceTokenManager.SetTokenCode(context.Request.Headers[ApplicationConfig.TOKEN_CODE_PARAM]);
                await next();
            });

            Post("/api/RalnonoActivityLog/Get", () => new RalnonoActivityLogBO(), (RalnonoActivityLogBO bo, RalnonoActivityLogFilterQuery filter) => bo.Get<List<RALNONO_ACTIVITY_LOG>>(filter));

            app.Run();
            return 0;
        }

        /// <summary>
        /// One route: the JSON body (Newtonsoft) is the argument of the call on a new BO, and the answer
        /// is the call's data with the BO's param. Success: data that is not null nor false, and no
        /// exception in param.
        /// </summary>
        static void Post<TBo, TBody, TData>(string route, Func<TBo> makeBo, Func<TBo, TBody, TData> call) where TBo : BusinessBase
        {
            app.MapPost(route, async (HttpRequest request) =>
            {
                TBody body;
                try
                {
                    body = JsonConvert.DeserializeObject<TBody>(await new StreamReader(request.Body).ReadToEndAsync());
                }
                catch (JsonException ex)
                {
                    return Results.BadRequest(ex.Message);
                }
                TBo bo = makeBo();
                TData data = call(bo, body);
                ApiResultObject<TData> result = new ApiResultObject<TData>();
                result.Data = data;
                result.Success = data != null && !false.Equals(data) && !bo.param.HasException;
                result.Param = bo.param;
                return Results.Content(JsonConvert.SerializeObject(result), "application/json");
            });
        }

        /// <summary>
        /// Opens the database of the Entities connection string, first making it from schema.sql (beside
        /// the program) when its file is missing. |DataDirectory| is the program's folder.
        /// </summary>
        static void MakeDatabase()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", AppContext.BaseDirectory);
            string connectionString = ConfigurationManager.ConnectionStrings["Entities"].ConnectionString;
            string file = new SQLiteConnectionStringBuilder(connectionString).DataSource.Replace("|DataDirectory|", AppContext.BaseDirectory);
            bool missing = !File.Exists(file);
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    if (missing)
                    {
                        using (SQLiteCommand command = new SQLiteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")), connection))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch
            {
                // A half-made file would be taken as the database at the next start.
                if (missing && File.Exists(file)) File.Delete(file);
                throw;
            }
        }
    }
}
