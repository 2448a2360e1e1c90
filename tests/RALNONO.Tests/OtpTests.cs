/*
 * Tests the OTP requests and verification of RalnonoOtpBO against the file database made by
 * TestDatabase and an SMS gateway process that each test starts, whose outbox file gets one line
 * per accepted text, holding the mobile, a tab and the text. The static smsUri field writes the
 * gateway's loopback address and codes into the app settings, and each Gateway reads that field.
 * Each test instance has a random prefix for the users and applications it adds, and mobiles are
 * random, so tests sharing the one database look up only their own rows. Sent runs a request and
 * checks the stored OTP and the text sent for it. Run checks a call's boolean result and returns
 * its param for message checks.
 */
using Inventec.Common.WebApiClient;
using Inventec.Core;
using RALNONO.EFMODEL.DataModels;
using RALNONO.LibraryBug;
using RALNONO.LibraryMessage;
using RALNONO.MANAGER.Base;
using RALNONO.MANAGER.Core.RalnonoOtp;
using RALNONO.MANAGER.Core.RalnonoOtp.OtpRequiredOnly;
using RALNONO.SDO;
using SMS.SDO;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using Xunit;

namespace RALNONO.Tests
{
    /// <summary>
    /// The OTP jobs against the database and the SMS gateway stand-in, which each test starts on the
    /// loopback address of the app settings (written here before WebConfig reads them), with its
    /// own outbox file.
    /// </summary>
    public class OtpTests
    {
        private const string MerchantCode = "RALNONO";
        /// <summary>
        /// The same merchant code is written into the settings and passed to the gateway. The
        /// gateway gets this security code too, except in the refused-send test, which starts it
        /// with a different one.
        /// </summary>
        private const string SecurityCode = "ralnono-sms-secret";
        // The code's texts when no application code is given.
        private const string ResetText = "Otp doi mat khau: {OTP_CODE}. Hieu luc den: {EXPIRE_TIME}.";
        private const string OnlyText = "Otp dat ve su kien: {OTP_CODE}. Hieu luc den: {EXPIRE_TIME}.";
        private const string WithMessageText = "Otp dang ky kham: {OTP_CODE}. Hieu luc den: {EXPIRE_TIME}.";
        /// <summary>
        /// Computed once per process. Each Gateway reads this field, so the settings are written
        /// before any gateway starts and before any request that sends.
        /// </summary>
        private static readonly string smsUri = WriteSmsSettings();
        /// <summary>
        /// "o" plus the first 8 hex digits of a new GUID, giving a 9-character prefix per test
        /// instance, for example login names of the form prefix + "u".
        /// </summary>
        private readonly string prefix = "o" + Guid.NewGuid().ToString("N").Substring(0, 8);

        [X64Fact]
        public void EachRequestStoresAnOtpAndSendsTheApplicationsTemplateWithCodeExpiryAndName()
        {
            // Only the first call in the process builds the database; later calls return at once.
            TestDatabase.Make();
            // The first template is stored for OTP type 2, used by OtpRequired. The second is
            // stored for type 3, used by both OtpRequiredOnly requests below.
            RALNONO_APPLICATION application = AddApplication("Reset {APPLICATION_NAME}: {OTP_CODE} until {EXPIRE_TIME}", "Code {APPLICATION_NAME}: {OTP_CODE} until {EXPIRE_TIME}");
            RALNONO_USER user = AddUser(Mobile());
            string mobile = Mobile(), other = Mobile();
            using (Gateway gateway = new Gateway(SecurityCode))
            {
                // OtpRequired stores the OTP under the login name with a 60-minute expiry and
                // texts the user's registered mobile.
                Sent(gateway, bo => bo.OtpRequired(new OtpRequiredSDO { LoginName = user.LOGINNAME, Mobile = user.MOBILE, ApplicationCode = application.APPLICATION_CODE }),
                    user.LOGINNAME, user.MOBILE, 60, "Reset {APPLICATION_NAME}: {OTP_CODE} until {EXPIRE_TIME}", application.APPLICATION_NAME);
                Sent(gateway, bo => bo.OtpRequiredOnly(new OtpRequiredOnlySDO { Mobile = mobile, ApplicationCode = application.APPLICATION_CODE }),
                    mobile, mobile, 5, "Code {APPLICATION_NAME}: {OTP_CODE} until {EXPIRE_TIME}", application.APPLICATION_NAME);
                // When an application code is given, the caller's Message_Format is not what is
                // sent: the expected text is the application's type 3 template.
                Sent(gateway, bo => bo.OtpRequiredOnlyWithMessage(new OtpRequiredOnlyWithMessageSDO { Mobile = other, ApplicationCode = application.APPLICATION_CODE, Message_Format = "Caller {OTP_CODE}" }),
                    other, other, 5, "Code {APPLICATION_NAME}: {OTP_CODE} until {EXPIRE_TIME}", application.APPLICATION_NAME);
                // Three requests give three outbox lines, so each request sent exactly one text.
                Assert.Equal(3, gateway.Lines().Length);
            }
        }

        [X64Fact]
        public void WithoutAnApplicationCodeEachRequestSendsTheCodesFallbackText()
        {
            TestDatabase.Make();
            RALNONO_USER user = AddUser(Mobile());
            string mobile = Mobile(), formatted = Mobile(), plain = Mobile();
            using (Gateway gateway = new Gateway(SecurityCode))
            {
                // With no application code the expected name is empty. The fallback texts have no
                // {APPLICATION_NAME} placeholder, so that replacement in Sent changes nothing.
                Sent(gateway, bo => bo.OtpRequired(new OtpRequiredSDO { LoginName = user.LOGINNAME, Mobile = user.MOBILE }), user.LOGINNAME, user.MOBILE, 60, ResetText, "");
                Sent(gateway, bo => bo.OtpRequiredOnly(new OtpRequiredOnlySDO { Mobile = mobile }), mobile, mobile, 5, OnlyText, "");
                // With no application code, the caller's Message_Format becomes the template that
                // is sent.
                Sent(gateway, bo => bo.OtpRequiredOnlyWithMessage(new OtpRequiredOnlyWithMessageSDO { Mobile = formatted, Message_Format = "Caller {OTP_CODE} {EXPIRE_TIME}" }),
                    formatted, formatted, 5, "Caller {OTP_CODE} {EXPIRE_TIME}", "");
                // With neither an application code nor a format, the built-in WithMessageText is
                // sent.
                Sent(gateway, bo => bo.OtpRequiredOnlyWithMessage(new OtpRequiredOnlyWithMessageSDO { Mobile = plain }), plain, plain, 5, WithMessageText, "");
            }
        }

        [X64Fact]
        public void VerifyAcceptsTheStoredCodeAndRefusesAWrongAndAnExpiredOne()
        {
            TestDatabase.Make();
            RALNONO_USER user = AddUser(Mobile());
            string mobile = Mobile();
            RALNONO_OTP byMobile, byLoginName;
            using (Gateway gateway = new Gateway(SecurityCode))
            {
                byMobile = Sent(gateway, bo => bo.OtpRequiredOnly(new OtpRequiredOnlySDO { Mobile = mobile }), mobile, mobile, 5, OnlyText, "");
                byLoginName = Sent(gateway, bo => bo.OtpRequired(new OtpRequiredSDO { LoginName = user.LOGINNAME, Mobile = user.MOBILE }), user.LOGINNAME, user.MOBILE, 60, ResetText, "");
            }
            // Picks a four-character code that differs from the stored one: a stored "0000" gives
            // "1111", and any other stored code gives "0000".
            string wrong = byMobile.OTP_CODE == "0000" ? "1111" : "0000";
            // The one message expected both for a wrong code and for a mobile that has no OTP.
            string refused = MessageUtil.GetMessage(Message.Enum.Core_RalnonoOtp_VerifyYeuCauCapOtpThatBai);

            Run(true, bo => bo.Verify(new OtpVerifySDO { Mobile = mobile, OtpCode = byMobile.OTP_CODE }));
            Run(true, bo => bo.Verify(new OtpVerifySDO { LoginName = user.LOGINNAME, OtpCode = byLoginName.OTP_CODE }));
            // The OTP from OtpRequired verifies both by login name and by the user's registered
            // mobile.
            Run(true, bo => bo.Verify(new OtpVerifySDO { Mobile = user.MOBILE, OtpCode = byLoginName.OTP_CODE }));
            Assert.Contains(refused, Run(false, bo => bo.Verify(new OtpVerifySDO { Mobile = mobile, OtpCode = wrong })).Messages);
            // A real code sent with a fresh random mobile is refused with the same message as a
            // wrong code.
            Assert.Contains(refused, Run(false, bo => bo.Verify(new OtpVerifySDO { Mobile = Mobile(), OtpCode = byMobile.OTP_CODE })).Messages);

            using (Entities db = Db())
            {
                // Moves the stored expiry one minute into the past in the numeric form of
                // TimeNumber. For example, at 10:15:30 the stored number ends in 101430.
                db.RALNONO_OTP.Find(byMobile.ID).EXPIRE_TIME = TimeNumber(DateTime.Now.AddMinutes(-1));
                db.SaveChanges();
            }
            // The correct code is now refused with the expiry message rather than the wrong-code
            // one.
            Assert.Contains(MessageUtil.GetMessage(Message.Enum.Core_RalnonoOtp_OtpDaHetHan), Run(false, bo => bo.Verify(new OtpVerifySDO { Mobile = mobile, OtpCode = byMobile.OTP_CODE })).Messages);
        }

        [X64Fact]
        public void OtpRequiredRefusesALoginNameWhoseRegisteredMobileDiffers()
        {
            TestDatabase.Make();
            RALNONO_USER user = AddUser(Mobile());
            string mobile = Mobile();
            using (Gateway gateway = new Gateway(SecurityCode))
            {
                // The mobile differs from the one registered for the login name.
                CommonParam param = Run(false, bo => bo.OtpRequired(new OtpRequiredSDO { LoginName = user.LOGINNAME, Mobile = mobile }));
                Assert.Contains(MessageUtil.GetMessage(Message.Enum.UserInfoNotMatch), param.Messages);
                // The refusal comes before anything is stored or sent.
                Assert.Empty(Otps(user.LOGINNAME));
                Assert.Empty(gateway.Lines());
            }
        }

        [X64Fact]
        public void AnUnknownApplicationCodeIsRefusedWithItsMessage()
        {
            TestDatabase.Make();
            RALNONO_USER user = AddUser(Mobile());
            // An application code that was never added, since no added application has a code
            // ending in "NONE".
            string mobile = Mobile(), code = prefix + "NONE";
            using (Gateway gateway = new Gateway(SecurityCode))
            {
                // Each of the three requests reports an unknown application with its own message
                // enum.
                Assert.Contains(MessageUtil.GetMessage(Message.Enum.NotFoundAppCode),
                    Run(false, bo => bo.OtpRequired(new OtpRequiredSDO { LoginName = user.LOGINNAME, Mobile = user.MOBILE, ApplicationCode = code })).Messages);
                Assert.Contains(MessageUtil.GetMessage(Message.Enum.UNG_DUNG_KHONG_TON_TAI),
                    Run(false, bo => bo.OtpRequiredOnly(new OtpRequiredOnlySDO { Mobile = mobile, ApplicationCode = code })).Messages);
                Assert.Contains(MessageUtil.GetMessage(Message.Enum.RALNONO_SYS_NOT_FOUND_APPLICATION),
                    Run(false, bo => bo.OtpRequiredOnlyWithMessage(new OtpRequiredOnlyWithMessageSDO { Mobile = mobile, ApplicationCode = code })).Messages);
                Assert.Empty(Otps(user.LOGINNAME));
                Assert.Empty(Otps(mobile));
                Assert.Empty(gateway.Lines());
            }
        }

        [X64Fact]
        public void ASendTheGatewayRefusesStoresNoOtp()
        {
            TestDatabase.Make();
            RALNONO_USER user = AddUser(Mobile());
            string mobile = Mobile();
            // This security code differs from the one in the app settings, so the gateway refuses
            // every send.
            using (Gateway gateway = new Gateway("another-security-code"))
            {
                // Each refusal text has the mobile filled in as its argument.
                Assert.Contains(string.Format(MessageUtil.GetMessage(Message.Enum.SmsSendFail), user.MOBILE),
                    Run(false, bo => bo.OtpRequired(new OtpRequiredSDO { LoginName = user.LOGINNAME, Mobile = user.MOBILE })).Messages);
                Assert.Contains(string.Format(MessageUtil.GetMessage(Message.Enum.TaoMaXacNhanOTPThatBai), mobile),
                    Run(false, bo => bo.OtpRequiredOnly(new OtpRequiredOnlySDO { Mobile = mobile })).Messages);
                Assert.Contains(string.Format(MessageUtil.GetMessage(Message.Enum.RALNONO_SYS_SEND_OTP_CODE_FAIL), mobile),
                    Run(false, bo => bo.OtpRequiredOnlyWithMessage(new OtpRequiredOnlyWithMessageSDO { Mobile = mobile })).Messages);
                // A refused send leaves no OTP row behind.
                Assert.Empty(Otps(user.LOGINNAME));
                Assert.Empty(Otps(mobile));
                Assert.Empty(gateway.Lines());
            }
        }

        [Fact]
        public void TheOtpFactoryGivenNoDataAnswersNullWithItsBugCode()
        {
            CommonParam param = new CommonParam();
            // With no data the factory gives no behavior and records ERROR_NOT_INIT_BEHAVIOR by
            // name.
            Assert.Null(RalnonoOtpOtpRequiredOnlyBehaviorFactory.MakeIRalnonoOtpOtpRequiredOnly(param, null));
            Assert.Equal(new[] { Bug.Enum.ERROR_NOT_INIT_BEHAVIOR.ToString() }, param.BugCodes);
        }

        /// <summary>
        /// Runs one request, which must succeed; then the one OTP stored for key (login name or
        /// mobile) expires the given minutes later, and the gateway's one text for mobile is the
        /// template filled with its code, expiry and application name.
        /// </summary>
        private static RALNONO_OTP Sent(Gateway gateway, Func<RalnonoOtpBO, bool> request, string key, string mobile, int minutes, string template, string applicationName)
        {
            // The times before and after the call bound the expiry. Because TimeNumber drops
            // fractions of a second, both ends of the range are inclusive. For example, a call
            // from 10:00:00.4 to 10:00:01.2 with 5 minutes allows stored values ending 100500 to
            // 100501.
            DateTime before = DateTime.Now;
            Run(true, request);
            DateTime after = DateTime.Now;
            // Assert.Single fails on zero or on several rows, so each key must get exactly one OTP
            // per request in a test.
            RALNONO_OTP otp = Assert.Single(Otps(key));
            // The code is four characters, each a lowercase letter or a digit.
            Assert.Matches("^[a-z0-9]{4}$", otp.OTP_CODE);
            Assert.InRange(otp.EXPIRE_TIME.Value, TimeNumber(before.AddMinutes(minutes)), TimeNumber(after.AddMinutes(minutes)));
            // Turns the stored yyyyMMddHHmmss number back into the "dd/MM/yyyy HH:mm" form the
            // text shows, so a value ending 143005 shows as 14:30 after the date.
            string expiry = DateTime.ParseExact(otp.EXPIRE_TIME.Value.ToString(CultureInfo.InvariantCulture), "yyyyMMddHHmmss", CultureInfo.InvariantCulture).ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
            string text = template.Replace("{OTP_CODE}", otp.OTP_CODE).Replace("{EXPIRE_TIME}", expiry).Replace("{APPLICATION_NAME}", applicationName);
            // Exactly one outbox line may start with this mobile and a tab, and it must be the
            // whole expected line.
            Assert.Equal(mobile + "\t" + text, Assert.Single(gateway.Lines(), line => line.StartsWith(mobile + "\t")));
            return otp;
        }

        /// <summary>
        /// A new BO for each call keeps each call's messages and bug codes apart. The messages are
        /// joined into the failure text to show why the result differed.
        /// </summary>
        private static CommonParam Run(bool expected, Func<RalnonoOtpBO, bool> call)
        {
            RalnonoOtpBO bo = new RalnonoOtpBO();
            Assert.True(call(bo) == expected, "Expected " + expected + "; messages: " + string.Join(" | ", bo.param.Messages));
            return bo.param;
        }

        private static List<RALNONO_OTP> Otps(string key)
        {
            using (Entities db = Db())
            {
                // Matches OTPs stored by login name as well as by mobile. The list is built before
                // the context is disposed, and rows are not tracked.
                return db.RALNONO_OTP.AsNoTracking().Where(o => o.LOGINAME == key || o.MOBILE == key).ToList();
            }
        }

        private RALNONO_USER AddUser(string mobile)
        {
            RALNONO_USER user = new RALNONO_USER { LOGINNAME = prefix + "u", USERNAME = "User " + prefix, MOBILE = mobile, IS_ACTIVE = 1 };
            using (Entities db = Db())
            {
                db.RALNONO_USER.Add(user);
                db.SaveChanges();
            }
            return user;
        }

        /// <summary>
        /// An application with an SMS template for the password-change OTP (type 2) and one for the
        /// SMS OTP (type 3).
        /// </summary>
        private RALNONO_APPLICATION AddApplication(string resetTemplate, string smsTemplate)
        {
            // The application code is the prefix plus "APP", so it is unique per test instance.
            RALNONO_APPLICATION application = new RALNONO_APPLICATION { APPLICATION_CODE = prefix + "APP", APPLICATION_NAME = "App " + prefix, IS_ACTIVE = 1 };
            using (Entities db = Db())
            {
                db.RALNONO_APPLICATION.Add(application);
                // Saving first fills application.ID, which the two type rows below need as their
                // APPLICATION_ID.
                db.SaveChanges();
                db.RALNONO_APP_OTP_TYPE.Add(new RALNONO_APP_OTP_TYPE { APPLICATION_ID = application.ID, OTP_TYPE_ID = 2, SMS_TEMPLATE_CODE = resetTemplate, IS_ACTIVE = 1 });
                db.RALNONO_APP_OTP_TYPE.Add(new RALNONO_APP_OTP_TYPE { APPLICATION_ID = application.ID, OTP_TYPE_ID = 3, SMS_TEMPLATE_CODE = smsTemplate, IS_ACTIVE = 1 });
                db.SaveChanges();
            }
            return application;
        }

        /// <summary>
        /// The database of TestDatabase, as it is: never created or checked by EF.
        /// </summary>
        private static Entities Db()
        {
            Database.SetInitializer<Entities>(null);
            return new Entities();
        }

        private static string Mobile()
        {
            // Next gives 10000000 to 99999999, so each mobile is "09" plus 8 digits, 10 characters
            // in all, for example "0912345678".
            return "09" + Random.Shared.Next(10000000, 100000000).ToString(CultureInfo.InvariantCulture);
        }

        private static long TimeNumber(DateTime time)
        {
            // Year, month, day, hour, minute and second digits in that order, so a later time
            // always gives a larger number.
            return long.Parse(time.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes the SMS settings WebConfig reads once into this process's config: a free loopback
        /// port for the gateway, and its merchant and security codes.
        /// </summary>
        private static string WriteSmsSettings()
        {
            // Port 0 lets the system pick a free port. The listener is then stopped so the gateway
            // can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string uri = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            foreach (KeyValuePair<string, string> setting in new Dictionary<string, string> { { "RALNONO.URI_API_SMS", uri }, { "RALNONO.INTEGRATED_SMS__MERCHANT_CODE", MerchantCode }, { "RALNONO.INTEGRATED_SMS__SECURITY_CODE", SecurityCode } })
            {
                // Removing first leaves each key with only this run's value.
                config.AppSettings.Settings.Remove(setting.Key);
                config.AppSettings.Settings.Add(setting.Key, setting.Value);
            }
            config.Save();
            // Makes ConfigurationManager reread the saved appSettings instead of its cached copy.
            ConfigurationManager.RefreshSection("appSettings");
            return uri;
        }

        /// <summary>
        /// The built stubs/SmsGateway, run by the host's dotnet (it has no native part) on smsUri
        /// with the given security code and a temp outbox file, until disposed.
        /// </summary>
        private sealed class Gateway : IDisposable
        {
            /// <summary>
            /// A fresh temp file per gateway, so each test reads only its own sends.
            /// </summary>
            private readonly string outbox = Path.Combine(Path.GetTempPath(), "ralnono-outbox-" + Guid.NewGuid().ToString("N") + ".txt");
            private readonly Process process;

            internal Gateway(string securityCode)
            {
                ProcessStartInfo start = new ProcessStartInfo("dotnet") { UseShellExecute = false };
                // Passes the gateway's dll, the URL to listen on, and the outbox, merchant code
                // and security code as its configuration overrides.
                foreach (string argument in new[] { FindGateway(), "--urls", smsUri, "--SmsGateway:Outbox=" + outbox, "--SmsGateway:MerchantCode=" + MerchantCode, "--SmsGateway:SecurityCode=" + securityCode })
                {
                    start.ArgumentList.Add(argument);
                }
                process = Process.Start(start);
                Stopwatch clock = Stopwatch.StartNew();
                // Polls every 200 ms. If the process exits or 5 minutes pass, it is stopped and
                // cleaned up before the constructor throws.
                while (!Answers())
                {
                    if (process.HasExited || clock.Elapsed > TimeSpan.FromMinutes(5))
                    {
                        Dispose();
                        throw new InvalidOperationException("The SMS gateway did not start on " + smsUri);
                    }
                    Thread.Sleep(200);
                }
            }

            internal string[] Lines()
            {
                // Before the first accepted send there is no file, which counts as no lines.
                return File.Exists(outbox) ? File.ReadAllLines(outbox) : new string[0];
            }

            public void Dispose()
            {
                // Kills the whole process tree and waits for the exit before the outbox is
                // deleted.
                if (!process.HasExited) process.Kill(true);
                process.WaitForExit();
                process.Dispose();
                File.Delete(outbox);
            }

            /// <summary>
            /// True once the gateway answers a send, through the client the jobs use (so its first,
            /// slow call under emulation is made here); one without a mobile is refused, not written.
            /// </summary>
            private static bool Answers()
            {
                try
                {
                    // Any non-null result counts as ready. A connection failure while the gateway
                    // is still starting throws, and that counts as not ready.
                    return new ApiConsumer(smsUri, "RALNONO").Post<ApiResultObject<SmsMtSendResponseSDO>>("/api/SmsMt/Send", new CommonParam(), new SmsMtSendSDO()) != null;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            /// <summary>
            /// Looks above the test output (a normal run) and above this source file (a run from
            /// elsewhere) for stubs/SmsGateway's build output.
            /// </summary>
            private static string FindGateway([CallerFilePath] string source = "")
            {
                // Tries the test output folder first, then this source file's folder, walking each
                // one up to its root.
                foreach (string from in new[] { AppContext.BaseDirectory, Path.GetDirectoryName(source) })
                {
                    for (DirectoryInfo folder = new DirectoryInfo(from); folder != null; folder = folder.Parent)
                    {
                        foreach (string configuration in new[] { "Debug", "Release" })
                        {
                            // For example, a repository folder containing
                            // stubs/SmsGateway/bin/Debug/net10.0/SmsGateway.dll. Debug is tried
                            // before Release at each level.
                            string dll = Path.Combine(folder.FullName, "stubs", "SmsGateway", "bin", configuration, "net10.0", "SmsGateway.dll");
                            if (File.Exists(dll)) return dll;
                        }
                    }
                }
                throw new FileNotFoundException("stubs/SmsGateway is not built (dotnet build stubs/SmsGateway)");
            }
        }
    }
}
