/*
 * Starts the web site once for the page tests and gives them a small HTTP client. SiteFixture
 * finds the folder that holds start.sh, picks a free port and runs the script with PORT and
 * RUN_DIR set. It then blocks until a page answers. MailTo reads delivered mail from smtp.log in
 * that run folder, and Dispose stops the process. Browser keeps cookies across requests and
 * remembers the last page, so a Post resends that page's hidden fields together with the given
 * values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace ThermoCalc2012.Tests
{
    /// <summary>The site as the start command serves it, on a free port, for all page tests.</summary>
    public class SiteFixture : IDisposable
    {
        private readonly Process process;
        public string BaseUrl { get; private set; }
        public string RunDir { get; private set; }

        public SiteFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries one folder at a time until it reaches the folder
            // that holds start.sh.
            while (!File.Exists(Path.Combine(root, "start.sh")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            int port = FreePortPair();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            // Each port gets its own run folder, so the log files of different runs stay apart.
            RunDir = Path.Combine(root, ".run", "test-" + port);
            var start = new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = root, UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = port.ToString();
            start.EnvironmentVariables["RUN_DIR"] = RunDir;
            process = Process.Start(start);
            // Polls a page once a second; a WebException means not ready yet. It gives up after
            // about 240 failed tries, or at once if the script's process has ended.
            for (var waited = 0; ; waited++)
            {
                try
                {
                    new Browser().Get(BaseUrl + "Iframetester.aspx");
                    return;
                }
                catch (WebException)
                {
                    if (waited > 240 || process.HasExited)
                        throw new Exception("The site did not start on " + BaseUrl);
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Asks the system for a free loopback port and then tries to bind the next port as well;
        /// it returns only a port whose successor also bound. Both listeners are stopped before
        /// returning, and on a SocketException the search starts over.
        /// </summary>
        private static int FreePortPair()
        {
            while (true)
            {
                var first = new TcpListener(IPAddress.Loopback, 0);
                first.Start();
                int port = ((IPEndPoint)first.LocalEndpoint).Port;
                try
                {
                    var second = new TcpListener(IPAddress.Loopback, port + 1);
                    second.Start();
                    second.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
                finally
                {
                    first.Stop();
                }
            }
        }

        /// <summary>The HTML body of the newest mail that the SMTP stand-in received for this address.</summary>
        public string MailTo(string address)
        {
            // Tries up to 20 times, sleeping 500 ms after each failed try through the loop's
            // increment, so it waits up to about 10 seconds and then returns null.
            for (var tries = 0; tries < 20; tries++, Thread.Sleep(500))
            {
                // The log is split at the message marker, and the last part naming the address
                // counts as the newest mail.
                var messages = Regex.Split(File.ReadAllText(Path.Combine(RunDir, "smtp.log")), "---------- MESSAGE FOLLOWS ----------");
                var mail = messages.LastOrDefault(m => m.Contains("To: " + address));
                if (mail == null)
                    continue;
                // The body starts after the first blank line following the X-Peer header and ends
                // before the end marker. Whitespace is removed so that the base64 decodes into
                // UTF-8 HTML.
                var body = mail.Substring(mail.IndexOf("\n\n", mail.IndexOf("X-Peer:")) + 2);
                body = body.Substring(0, body.IndexOf("------------ END MESSAGE"));
                return Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(body, @"\s", "")));
            }
            return null;
        }

        public void Dispose()
        {
            // Sends SIGTERM through the kill command, then waits up to 30 seconds for the script
            // to exit.
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(30000);
        }
    }

    /// <summary>
    /// ICollectionFixture makes xUnit create one SiteFixture for every class marked
    /// [Collection("Site")] and dispose it after all of them. Tests in one collection do not run in
    /// parallel with each other.
    /// </summary>
    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    /// <summary>A user's browser: keeps the session cookie and posts a page's form back with its hidden fields.</summary>
    public class Browser
    {
        /// <summary>
        /// Holds the session cookie, which the e-mail posts need to reach the result of the earlier
        /// calculation.
        /// </summary>
        private readonly CookieContainer cookies = new CookieContainer();
        public string Page { get; private set; }

        public string Get(string url)
        {
            return Send(url, null);
        }

        public string Post(string url, Dictionary<string, string> fields)
        {
            // Hidden fields come from the last page; the pattern expects type, name, id and value
            // in exactly that attribute order. Values are decoded here and re-encoded when sent,
            // and the given fields overwrite hidden ones with the same name.
            var form = Regex.Matches(Page ?? "", "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            foreach (var field in fields)
                form[field.Key] = field.Value;
            // The body is form-urlencoded, each key and value escaped with EscapeDataString and
            // pairs joined with &.
            return Send(url, string.Join("&", form.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value))));
        }

        private string Send(string url, string body)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = cookies;
            // A null body means GET, and any body turns the request into a form POST.
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                var bytes = Encoding.UTF8.GetBytes(body);
                using (var stream = request.GetRequestStream())
                    stream.Write(bytes, 0, bytes.Length);
            }
            // GetResponse throws WebException for error status codes, which the fixture's start-up
            // wait relies on. The response text is stored as Page before it is returned.
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return Page = reader.ReadToEnd();
        }

        /// <summary>The texts of the cells of the result table's row whose first named cell is this one.</summary>
        public static string[] Row(string html, string name)
        {
            // Takes the first table row containing a cell whose whole text equals the name. Cell
            // texts have inner tags stripped, are HTML-decoded and trimmed, so &nbsp; spacer cells
            // come back empty. A missing row fails the test with its name.
            var row = Regex.Matches(html, "<tr>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(m => m.Groups[1].Value).FirstOrDefault(r => r.Contains(">" + name + "</td>"));
            Assert.True(row != null, "no row " + name);
            return Regex.Matches(row, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>()
                .Select(m => WebUtility.HtmlDecode(Regex.Replace(m.Groups[1].Value, "<[^>]+>", "")).Trim()).ToArray();
        }
    }
}
