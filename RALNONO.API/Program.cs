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
using RALNONO.MANAGER.Core.RalnonoActivityType;
using RALNONO.MANAGER.Core.RalnonoActivityType.Get;
using RALNONO.MANAGER.Core.RalnonoAppOtpType;
using RALNONO.MANAGER.Core.RalnonoAppOtpType.Get;
using RALNONO.MANAGER.Core.RalnonoApplication;
using RALNONO.MANAGER.Core.RalnonoApplication.Get;
using RALNONO.MANAGER.Core.RalnonoApplicationRole;
using RALNONO.MANAGER.Core.RalnonoApplicationRole.Get;
using RALNONO.MANAGER.Core.RalnonoControl;
using RALNONO.MANAGER.Core.RalnonoControl.Get;
using RALNONO.MANAGER.Core.RalnonoControlRole;
using RALNONO.MANAGER.Core.RalnonoControlRole.Get;
using RALNONO.MANAGER.Core.RalnonoCredentialData;
using RALNONO.MANAGER.Core.RalnonoCredentialData.Get;
using RALNONO.MANAGER.Core.RalnonoModule;
using RALNONO.MANAGER.Core.RalnonoModule.Get;
using RALNONO.MANAGER.Core.RalnonoModuleGroup;
using RALNONO.MANAGER.Core.RalnonoModuleGroup.Get;
using RALNONO.MANAGER.Core.RalnonoModuleRole;
using RALNONO.MANAGER.Core.RalnonoModuleRole.Get;
using RALNONO.MANAGER.Core.RalnonoOtp;
using RALNONO.MANAGER.Core.RalnonoOtpType;
using RALNONO.MANAGER.Core.RalnonoOtpType.Get;
using RALNONO.MANAGER.Core.RalnonoRole;
using RALNONO.MANAGER.Core.RalnonoRole.Get;
using RALNONO.MANAGER.Core.RalnonoRole.RoleBase.Get;
using RALNONO.MANAGER.Core.RalnonoRoleBase;
using RALNONO.MANAGER.Core.RalnonoRoleUser;
using RALNONO.MANAGER.Core.RalnonoRoleUser.Get;
using RALNONO.MANAGER.Core.RalnonoUser;
using RALNONO.MANAGER.Core.RalnonoUser.Get;
using RALNONO.MANAGER.RalnonoAuthenRequest;
using RALNONO.MANAGER.RalnonoAuthorSystem;
using RALNONO.MANAGER.RalnonoRoleAuthor;
using RALNONO.MANAGER.RalnonoToken;
using RALNONO.SDO;

namespace RALNONO.API
{
    /// <summary>
    /// Hosts every route on one static WebApplication: Main builds it, checks the database, adds
    /// the token middleware, maps each operation through Post and then blocks in Run.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Set once in Main before any Post call, because Post maps its route on this instance.
        /// </summary>
        static WebApplication app;

        /// <summary>
        /// Gives 1 when the database cannot be opened, before any route exists, and 0 only after
        /// Run returns when the host stops.
        /// </summary>
        static int Main(string[] args)
        {
            // The content root is the program's folder, so appsettings.json is found there
            // whatever the working directory is.
            app = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory }).Build();
            try
            {
                // Runs before the middleware and routes are added, so a missing schema or a bad
                // connection string stops the start instead of failing each request later.
                MakeDatabase();
            }
            catch (Exception ex)
            {
                // Logged through LogSystem with the full exception; the console line below carries
                // only its message.
                LogSystem.Error("Khong mo duoc co so du lieu Entities", ex);
                Console.Error.WriteLine("The database of the Entities connection string cannot be opened: " + ex.Message);
                return 1;
            }

            // The caller's token, for ResourceTokenManager.GetTokenCode() while its request is served.
            app.Use(async (context, next) =>
            {
                // Runs for every request before its handler; a request without this header is not
                // rejected here and still reaches next.
                ResourceTokenManager.SetTokenCode(context.Request.Headers[ApplicationConfig.TOKEN_CODE_PARAM]);
                await next();
            });

            // Each mapping names the route, a factory for a fresh BO and the call; the body type
            // sets the JSON the client sends, here a filter object whose Get gives a list.
            Post("/api/RalnonoActivityLog/Get", () => new RalnonoActivityLogBO(), (RalnonoActivityLogBO bo, RalnonoActivityLogFilterQuery filter) => bo.Get<List<RALNONO_ACTIVITY_LOG>>(filter));
            // A GetById body is a bare JSON number: a body of 42 gives id 42, while an object body
            // fails to parse and answers 400.
            Post("/api/RalnonoActivityLog/GetById", () => new RalnonoActivityLogBO(), (RalnonoActivityLogBO bo, long id) => bo.Get<RALNONO_ACTIVITY_LOG>(id));
            // Create, Update, ChangeLock and Delete take the whole row as the body; if a call
            // gives false, the answer has Success false with Data false.
            Post("/api/RalnonoActivityLog/Create", () => new RalnonoActivityLogBO(), (RalnonoActivityLogBO bo, RALNONO_ACTIVITY_LOG data) => bo.Create(data));
            Post("/api/RalnonoActivityLog/Update", () => new RalnonoActivityLogBO(), (RalnonoActivityLogBO bo, RALNONO_ACTIVITY_LOG data) => bo.Update(data));
            Post("/api/RalnonoActivityLog/ChangeLock", () => new RalnonoActivityLogBO(), (RalnonoActivityLogBO bo, RALNONO_ACTIVITY_LOG data) => bo.ChangeLock(data));
            Post("/api/RalnonoActivityLog/Delete", () => new RalnonoActivityLogBO(), (RalnonoActivityLogBO bo, RALNONO_ACTIVITY_LOG data) => bo.Delete(data));

            // From here to the user routes, each entity has only read routes: a filter Get, and
            // for some a GetById, a code lookup or a view query.
            Post("/api/RalnonoActivityType/Get", () => new RalnonoActivityTypeBO(), (RalnonoActivityTypeBO bo, RalnonoActivityTypeFilterQuery filter) => bo.Get<List<RALNONO_ACTIVITY_TYPE>>(filter));
            Post("/api/RalnonoAppOtpType/Get", () => new RalnonoAppOtpTypeBO(), (RalnonoAppOtpTypeBO bo, RalnonoAppOtpTypeFilterQuery filter) => bo.Get<List<RALNONO_APP_OTP_TYPE>>(filter));
            Post("/api/RalnonoApplication/Get", () => new RalnonoApplicationBO(), (RalnonoApplicationBO bo, RalnonoApplicationFilterQuery filter) => bo.Get<List<RALNONO_APPLICATION>>(filter));
            // The code body is a JSON string in quotes; bare text such as ABC without quotes is
            // not valid JSON and answers 400.
            Post("/api/RalnonoApplication/GetByCode", () => new RalnonoApplicationBO(), (RalnonoApplicationBO bo, string code) => bo.Get<RALNONO_APPLICATION>(code));
            Post("/api/RalnonoApplicationRole/Get", () => new RalnonoApplicationRoleBO(), (RalnonoApplicationRoleBO bo, RalnonoApplicationRoleFilterQuery filter) => bo.Get<List<RALNONO_APPLICATION_ROLE>>(filter));
            // GetView routes answer rows of the V_ view types rather than of the table.
            Post("/api/RalnonoApplicationRole/GetView", () => new RalnonoApplicationRoleBO(), (RalnonoApplicationRoleBO bo, RalnonoApplicationRoleViewFilterQuery filter) => bo.Get<List<V_RALNONO_APPLICATION_ROLE>>(filter));
            Post("/api/RalnonoControl/Get", () => new RalnonoControlBO(), (RalnonoControlBO bo, RalnonoControlFilterQuery filter) => bo.Get<List<RALNONO_CONTROL>>(filter));
            Post("/api/RalnonoControlRole/GetView", () => new RalnonoControlRoleBO(), (RalnonoControlRoleBO bo, RalnonoControlRoleViewFilterQuery filter) => bo.Get<List<V_RALNONO_CONTROL_ROLE>>(filter));
            Post("/api/RalnonoCredentialData/Get", () => new RalnonoCredentialDataBO(), (RalnonoCredentialDataBO bo, RalnonoCredentialDataFilterQuery filter) => bo.Get<List<RALNONO_CREDENTIAL_DATA>>(filter));
            // Unlike the other filter routes this one gives one row, not a list; a null result
            // answers Success false.
            Post("/api/RalnonoCredentialData/GetForTokenManager", () => new RalnonoCredentialDataBO(), (RalnonoCredentialDataBO bo, RalnonoCredentialDataFilterForTokenManager filter) => bo.Get<RALNONO_CREDENTIAL_DATA>(filter));
            Post("/api/RalnonoModule/Get", () => new RalnonoModuleBO(), (RalnonoModuleBO bo, RalnonoModuleFilterQuery filter) => bo.Get<List<RALNONO_MODULE>>(filter));
            Post("/api/RalnonoModule/GetView", () => new RalnonoModuleBO(), (RalnonoModuleBO bo, RalnonoModuleViewFilterQuery filter) => bo.Get<List<V_RALNONO_MODULE>>(filter));
            Post("/api/RalnonoModule/GetById", () => new RalnonoModuleBO(), (RalnonoModuleBO bo, long id) => bo.Get<RALNONO_MODULE>(id));
            Post("/api/RalnonoModuleGroup/Get", () => new RalnonoModuleGroupBO(), (RalnonoModuleGroupBO bo, RalnonoModuleGroupFilterQuery filter) => bo.Get<List<RALNONO_MODULE_GROUP>>(filter));
            Post("/api/RalnonoModuleGroup/GetById", () => new RalnonoModuleGroupBO(), (RalnonoModuleGroupBO bo, long id) => bo.Get<RALNONO_MODULE_GROUP>(id));
            Post("/api/RalnonoModuleRole/Get", () => new RalnonoModuleRoleBO(), (RalnonoModuleRoleBO bo, RalnonoModuleRoleFilterQuery filter) => bo.Get<List<RALNONO_MODULE_ROLE>>(filter));
            Post("/api/RalnonoModuleRole/GetView", () => new RalnonoModuleRoleBO(), (RalnonoModuleRoleBO bo, RalnonoModuleRoleViewFilterQuery filter) => bo.Get<List<V_RALNONO_MODULE_ROLE>>(filter));
            Post("/api/RalnonoModuleRole/GetById", () => new RalnonoModuleRoleBO(), (RalnonoModuleRoleBO bo, long id) => bo.Get<RALNONO_MODULE_ROLE>(id));
            Post("/api/RalnonoOtpType/Get", () => new RalnonoOtpTypeBO(), (RalnonoOtpTypeBO bo, RalnonoOtpTypeFilterQuery filter) => bo.Get<List<RALNONO_OTP_TYPE>>(filter));
            Post("/api/RalnonoRole/Get", () => new RalnonoRoleBO(), (RalnonoRoleBO bo, RalnonoRoleFilterQuery filter) => bo.Get<List<RALNONO_ROLE>>(filter));
            Post("/api/RalnonoRole/GetById", () => new RalnonoRoleBO(), (RalnonoRoleBO bo, long id) => bo.Get<RALNONO_ROLE>(id));
            Post("/api/RalnonoRoleBase/Get", () => new RalnonoRoleBaseBO(), (RalnonoRoleBaseBO bo, RalnonoRoleListBaseFilterQuery filter) => bo.Get<List<RALNONO_ROLE_BASE>>(filter));
            Post("/api/RalnonoRoleBase/GetById", () => new RalnonoRoleBaseBO(), (RalnonoRoleBaseBO bo, long id) => bo.Get<RALNONO_ROLE_BASE>(id));
            Post("/api/RalnonoRoleUser/Get", () => new RalnonoRoleUserBO(), (RalnonoRoleUserBO bo, RalnonoRoleUserFilterQuery filter) => bo.Get<List<RALNONO_ROLE_USER>>(filter));
            // Answers a list of RalnonoRoleUserSDO for a view filter instead of table rows.
            Post("/api/RalnonoRoleUser/GetForTree", () => new RalnonoRoleUserBO(), (RalnonoRoleUserBO bo, RalnonoRoleUserViewFilterQuery filter) => bo.Get<List<RalnonoRoleUserSDO>>(filter));
            Post("/api/RalnonoUser/Get", () => new RalnonoUserBO(), (RalnonoUserBO bo, RalnonoUserFilterQuery filter) => bo.Get<List<RALNONO_USER>>(filter));
            // The login name is sent as a JSON string in quotes, as with GetByCode.
            Post("/api/RalnonoUser/GetByLoginName", () => new RalnonoUserBO(), (RalnonoUserBO bo, string loginName) => bo.Get<RALNONO_USER>(loginName));

            // These routes use one class per operation instead of one BO per entity; each still
            // has to derive from BusinessBase so Post can read its param.
            Post("/api/RalnonoAuthorSystem/Get", () => new RalnonoAuthorSystemGet(), (RalnonoAuthorSystemGet bo, RalnonoAuthorSystemFilterQuery filter) => bo.Get(filter));
            Post("/api/RalnonoAuthorSystem/GetById", () => new RalnonoAuthorSystemGet(), (RalnonoAuthorSystemGet bo, long id) => bo.GetById(id));
            Post("/api/RalnonoAuthorSystem/GetByCode", () => new RalnonoAuthorSystemGet(), (RalnonoAuthorSystemGet bo, string code) => bo.GetByCode(code));
            Post("/api/RalnonoAuthorSystem/Delete", () => new RalnonoAuthorSystemDelete(), (RalnonoAuthorSystemDelete bo, RALNONO_AUTHOR_SYSTEM data) => bo.Delete(data));
            // DeleteList takes a JSON array of rows as the body.
            Post("/api/RalnonoAuthorSystem/DeleteList", () => new RalnonoAuthorSystemDelete(), (RalnonoAuthorSystemDelete bo, List<RALNONO_AUTHOR_SYSTEM> listData) => bo.DeleteList(listData));
            // Lock, Unlock and ChangeLock hand back the row through ref; it starts null, so if the
            // call leaves it null the answer has Success false.
            Post("/api/RalnonoAuthorSystem/Lock", () => new RalnonoAuthorSystemLock(), (RalnonoAuthorSystemLock bo, long id) => { RALNONO_AUTHOR_SYSTEM data = null; bo.Lock(id, ref data); return data; });
            Post("/api/RalnonoAuthorSystem/Unlock", () => new RalnonoAuthorSystemLock(), (RalnonoAuthorSystemLock bo, long id) => { RALNONO_AUTHOR_SYSTEM data = null; bo.Unlock(id, ref data); return data; });
            Post("/api/RalnonoAuthorSystem/ChangeLock", () => new RalnonoAuthorSystemLock(), (RalnonoAuthorSystemLock bo, long id) => { RALNONO_AUTHOR_SYSTEM data = null; bo.ChangeLock(id, ref data); return data; });
            // These getters take a new CommonParam in their constructor; the factory still runs
            // once per request.
            Post("/api/RalnonoToken/Get", () => new RalnonoTokenGet(new CommonParam()), (RalnonoTokenGet bo, RalnonoTokenFilterQuery filter) => bo.Get(filter));
            Post("/api/RalnonoRoleAuthor/Get", () => new RalnonoRoleAuthorGet(new CommonParam()), (RalnonoRoleAuthorGet bo, RalnonoRoleAuthorFilterQuery filter) => bo.Get(filter));
            Post("/api/RalnonoAuthenRequest/Get", () => new RalnonoAuthenRequestGet(new CommonParam()), (RalnonoAuthenRequestGet bo, RalnonoAuthenRequestFilterQuery filter) => bo.Get(filter));

            // Each OTP operation has its own SDO body type; Newtonsoft ignores unknown members by
            // default, so a body shaped for another route binds with missing fields instead of
            // failing.
            Post("/api/RalnonoOtp/OtpRequired", () => new RalnonoOtpBO(), (RalnonoOtpBO bo, OtpRequiredSDO data) => bo.OtpRequired(data));
            Post("/api/RalnonoOtp/OtpRequiredOnly", () => new RalnonoOtpBO(), (RalnonoOtpBO bo, OtpRequiredOnlySDO data) => bo.OtpRequiredOnly(data));
            Post("/api/RalnonoOtp/OtpRequiredOnlyWithMessage", () => new RalnonoOtpBO(), (RalnonoOtpBO bo, OtpRequiredOnlyWithMessageSDO data) => bo.OtpRequiredOnlyWithMessage(data));
            Post("/api/RalnonoOtp/Verify", () => new RalnonoOtpBO(), (RalnonoOtpBO bo, OtpVerifySDO data) => bo.Verify(data));

            // Blocks serving requests until the host shuts down; middleware and routes have to be
            // added before this call.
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
            // The handler reads the raw body itself instead of binding a parameter, so Newtonsoft
            // rules apply to input as well as output, and one handler shape serves every body
            // type.
            app.MapPost(route, async (HttpRequest request) =>
            {
                TBody body;
                try
                {
                    // A body of JSON null gives a null filter or row, passed on to the call as it
                    // is; only malformed or mistyped JSON reaches the catch.
                    body = JsonConvert.DeserializeObject<TBody>(await new StreamReader(request.Body).ReadToEndAsync());
                }
                catch (JsonException ex)
                {
                    // A 400 with the parser's message, sent before any BO exists, so this answer
                    // has no ApiResultObject envelope.
                    return Results.BadRequest(ex.Message);
                }
                // A new BO per request keeps its param, with its exception flag, apart from other
                // requests.
                TBo bo = makeBo();
                TData data = call(bo, body);
                ApiResultObject<TData> result = new ApiResultObject<TData>();
                result.Data = data;
                // false.Equals(data) is true only for a bool false: a call giving false fails,
                // while a long 0 or an empty list still counts as success; an exception in param
                // fails even with data.
                result.Success = data != null && !false.Equals(data) && !bo.param.HasException;
                result.Param = bo.param;
                // Sent with status 200 and the JSON content type whether Success is true or false,
                // so callers read Success rather than the status code.
                return Results.Content(JsonConvert.SerializeObject(result), "application/json");
            });
        }

        /// <summary>
        /// Opens the database of the Entities connection string, first making it from schema.sql (beside
        /// the program) when its file is missing. |DataDirectory| is the program's folder.
        /// </summary>
        static void MakeDatabase()
        {
            // Set first, before any connection opens, so this check and every later connection, EF
            // ones included, resolve the same folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", AppContext.BaseDirectory);
            // A config without an Entities entry gives null here, and the NullReferenceException
            // reaches Main, which exits with 1.
            string connectionString = ConfigurationManager.ConnectionStrings["Entities"].ConnectionString;
            // Worked out by hand only to test whether the file exists; for Data
            // Source=|DataDirectory|app.db it is the program's folder followed by app.db.
            string file = new SQLiteConnectionStringBuilder(connectionString).DataSource.Replace("|DataDirectory|", AppContext.BaseDirectory);
            // Checked before Open, because opening a missing SQLite file creates it empty and the
            // test would then always find it.
            bool missing = !File.Exists(file);
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    if (missing)
                    {
                        // The whole schema.sql text runs as one command, which SQLite executes
                        // statement by statement; a missing schema.sql throws and lands in the
                        // catch below.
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
                // Rethrown so Main logs it and exits with 1.
                throw;
            }
        }
    }
}
