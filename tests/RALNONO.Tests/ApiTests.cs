/*
 * Starts the API as a child process on a free loopback port, from a temp copy of its build folder.
 * It waits until the process's output says it is listening, then drives the activity-log routes
 * over HTTP. FindProgram picks the program, Copy fills the folder, StartInfo builds the command
 * line and FreePort picks the port. Post sends each body as JSON and reads the reply as an
 * ApiResultObject. The process is ended and the temp folder removed in a finally block, whatever
 * the asserts do.
 */
using Inventec.Core;
using Newtonsoft.Json;
using RALNONO.EFMODEL.DataModels;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace RALNONO.Tests
{
    /// <summary>
    /// The started service. The program is RALNONO.API.dll of the build beside this one
    /// (RALNONO.API/bin/&lt;this configuration&gt;/net10.0), run by dotnet. The environment variable
    /// RALNONO_API names another program (a .dll is run by dotnet, anything else as it is) and
    /// RALNONO_API_LAUNCHER a command put before it, e.g. "qemu-x86_64 -L /" for an x64 build run
    /// on another machine. The program's folder is copied to a temp folder without its database,
    /// so the program makes its own there from schema.sql (|DataDirectory| is its folder).
    /// </summary>
    public class ApiTests
    {
        /// <summary>
        /// Under emulation the start and the first calls take many minutes.
        /// </summary>
        private static readonly TimeSpan patience = TimeSpan.FromMinutes(30);

        [X64Fact]
        public async Task TheStartedServiceAnswersAListRouteWithRowsAndAFailedCallWithItsMessages()
        {
            string program = FindProgram();
            // A fresh Guid in "N" form (32 hex digits) gives each run its own folder, so a copy
            // left by an earlier run is not reused.
            string folder = Path.Combine(Path.GetTempPath(), "ralnono-api-" + Guid.NewGuid().ToString("N"));
            Copy(new DirectoryInfo(Path.GetDirectoryName(program)), folder);
            // The same port goes to the program through --urls in StartInfo and into the client's
            // base address.
            int port = FreePort();
            StringBuilder output = new StringBuilder();
            // RunContinuationsAsynchronously keeps the awaiting test from resuming inline on the
            // process's output-reading thread when an event handler completes the task.
            TaskCompletionSource<bool> listening = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            using (Process api = new Process { StartInfo = StartInfo(Path.Combine(folder, Path.GetFileName(program)), folder, port), EnableRaisingEvents = true })
            using (HttpClient client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + port), Timeout = patience })
            {
                // Every stdout line is collected for the failure message. The first line
                // containing "Now listening on" completes listening with true, and later
                // TrySetResult calls are ignored.
                api.OutputDataReceived += (sender, e) =>
                {
                    // Output and error events can arrive on different threads, so both lock the
                    // same StringBuilder. At end of stream e.Data is null, and AppendLine then
                    // adds only a newline.
                    lock (output) output.AppendLine(e.Data);
                    if (e.Data != null && e.Data.Contains("Now listening on")) listening.TrySetResult(true);
                };
                api.ErrorDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
                // An exit before the listening line completes the task with false, so the wait
                // ends at once instead of running out the full patience.
                api.Exited += (sender, e) => listening.TrySetResult(false);
                try
                {
                    api.Start();
                    // The reads begin only after Start. Without them the redirected pipes are not
                    // read and no data events are raised.
                    api.BeginOutputReadLine();
                    api.BeginErrorReadLine();
                    // started is true only if listening finishes first and with true. A timeout
                    // and an early exit both give false, and the assertion message then carries
                    // all collected output.
                    bool started = await Task.WhenAny(listening.Task, Task.Delay(patience)) == listening.Task && listening.Task.Result;
                    Assert.True(started, "RALNONO.API did not start: " + output);

                    // KEPT has a creator and no IS_ACTIVE, LOCKED is created with IS_ACTIVE 0, and
                    // OTHER is a row that the KEPT filter must leave out.
                    Assert.True((await Post<bool>(client, "/api/RalnonoActivityLog/Create", new { GROUP_CODE = "KEPT", CREATOR = "api-test" })).Data);
                    Assert.True((await Post<bool>(client, "/api/RalnonoActivityLog/Create", new { GROUP_CODE = "LOCKED", IS_ACTIVE = 0 })).Data);
                    Assert.True((await Post<bool>(client, "/api/RalnonoActivityLog/Create", new { GROUP_CODE = "OTHER" })).Data);

                    ApiResultObject<List<RALNONO_ACTIVITY_LOG>> kept = await Post<List<RALNONO_ACTIVITY_LOG>>(client, "/api/RalnonoActivityLog/Get", new { GROUP_CODE = "KEPT" });
                    Assert.True(kept.Success);
                    RALNONO_ACTIVITY_LOG row = Assert.Single(kept.Data);
                    // KEPT was sent without IS_ACTIVE yet comes back with 1, and CREATE_TIME is
                    // filled, so the create route sets both on the server.
                    Assert.Equal(new object[] { "KEPT", "api-test", (short?)1 }, new object[] { row.GROUP_CODE, row.CREATOR, row.IS_ACTIVE });
                    Assert.NotNull(row.CREATE_TIME);
                    // The IS_ACTIVE 0 filter must match LOCKED alone, and that row's ID is the one
                    // the update targets.
                    RALNONO_ACTIVITY_LOG locked = Assert.Single((await Post<List<RALNONO_ACTIVITY_LOG>>(client, "/api/RalnonoActivityLog/Get", new { IS_ACTIVE = 0 })).Data);
                    Assert.Equal("LOCKED", locked.GROUP_CODE);

                    // An update of the row with IS_ACTIVE 0 is refused. Success and Data are both
                    // false, and Param carries exactly one lock message without HasException set.
                    ApiResultObject<bool> update = await Post<bool>(client, "/api/RalnonoActivityLog/Update", new { ID = locked.ID, GROUP_CODE = "CHANGED" });
                    Assert.False(update.Success);
                    Assert.False(update.Data);
                    Assert.Equal(new[] { "Dữ liệu đang bị khóa" }, update.Param.Messages);
                    Assert.False(update.Param.HasException);
                    // GetById takes a bare number as its JSON body. No row is expected at 999999,
                    // so Success is false and Data is null.
                    ApiResultObject<RALNONO_ACTIVITY_LOG> missing = await Post<RALNONO_ACTIVITY_LOG>(client, "/api/RalnonoActivityLog/GetById", 999999L);
                    Assert.False(missing.Success);
                    Assert.Null(missing.Data);
                }
                finally
                {
                    // Kill(true) also ends child processes, such as dotnet under a launcher.
                    // WaitForExit runs before the delete so that no file in the folder is still
                    // held by the process.
                    if (!api.HasExited) api.Kill(true);
                    api.WaitForExit();
                    // The recursive delete also removes the database the program made in the copy.
                    Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>
        /// Sends body as UTF-8 JSON, building new content for each attempt. A 408 reply is retried
        /// up to attempt 5; on the fifth 408, or on any other failing status,
        /// EnsureSuccessStatusCode throws. For example, replies 408, 408, 200 return the third
        /// attempt's result.
        /// </summary>
        private static async Task<ApiResultObject<T>> Post<T>(HttpClient client, string route, object body)
        {
            for (int attempt = 1; ; attempt++)
            {
                using (HttpResponseMessage response = await client.PostAsync(route, new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")))
                {
                    // A starved (emulated) server times the request out before the route reads it.
                    if (response.StatusCode == HttpStatusCode.RequestTimeout && attempt < 5) continue;
                    response.EnsureSuccessStatusCode();
                    // The reply JSON is read as ApiResultObject<T>, whose Success, Data and Param
                    // the test asserts on.
                    return JsonConvert.DeserializeObject<ApiResultObject<T>>(await response.Content.ReadAsStringAsync());
                }
            }
        }

        /// <summary>
        /// RALNONO_API wins when set, resolved against the current directory. Otherwise the last
        /// two folder names of the test output (configuration and framework) build the relative
        /// path, which is tried under each ancestor, nearest first. For example, output
        /// tests/RALNONO.Tests/bin/Debug/net10.0 gives
        /// RALNONO.API/bin/Debug/net10.0/RALNONO.API.dll, tried under net10.0, then Debug, bin and
        /// upward until a file exists.
        /// </summary>
        private static string FindProgram()
        {
            string named = Environment.GetEnvironmentVariable("RALNONO_API");
            if (!String.IsNullOrEmpty(named)) return Path.GetFullPath(named);
            // BaseDirectory ends with a separator. Trimming it makes Name and Parent refer to the
            // output folder itself.
            DirectoryInfo output = new DirectoryInfo(Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory));
            string relative = Path.Combine("RALNONO.API", "bin", output.Parent.Name, output.Name, "RALNONO.API.dll");
            for (DirectoryInfo folder = output; folder != null; folder = folder.Parent)
            {
                string program = Path.Combine(folder.FullName, relative);
                if (File.Exists(program)) return program;
            }
            // Reached only when no ancestor, up to the root, holds the file.
            throw new FileNotFoundException(relative + " is not above " + AppContext.BaseDirectory + ": build RALNONO.API or name the program in RALNONO_API");
        }

        private static ProcessStartInfo StartInfo(string program, string folder, int port)
        {
            List<string> command = (Environment.GetEnvironmentVariable("RALNONO_API_LAUNCHER") ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
            if (program.EndsWith(".dll", StringComparison.OrdinalIgnoreCase)) command.Add("dotnet");
            command.Add(program);
            // UseShellExecute must be false for the output to be redirected. The working directory
            // is the copy, which the summary gives as the program's |DataDirectory|.
            ProcessStartInfo start = new ProcessStartInfo(command[0]) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (string argument in command.Skip(1).Concat(new[] { "--urls", "http://127.0.0.1:" + port })) start.ArgumentList.Add(argument);
            return start;
        }

        /// <summary>
        /// Copies recursively. At every level it skips files whose extension is exactly ".db"
        /// (compared case-sensitively) and folders named Logs. CopyTo does not overwrite, so the
        /// target must start without those files, as a fresh folder does.
        /// </summary>
        private static void Copy(DirectoryInfo from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (FileInfo file in from.GetFiles().Where(o => o.Extension != ".db")) file.CopyTo(Path.Combine(to, file.Name));
            foreach (DirectoryInfo folder in from.GetDirectories().Where(o => o.Name != "Logs")) Copy(folder, Path.Combine(to, folder.Name));
        }

        private static int FreePort()
        {
            // Port 0 makes the system choose a free loopback port. Stop releases it so the program
            // can bind the same number.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
