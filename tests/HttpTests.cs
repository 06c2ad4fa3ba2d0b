/*
 * Runs a loopback HttpListener that records each request as "METHOD path body" and answers every
 * request with one fixed JSON success reply. The tests point a configured URL at Listener.Url,
 * call a GenericMethods entry point, and then check the recorded line for the method, path and
 * body it sent. Answer runs on the listener's callback thread and WaitFor runs on the test thread.
 * They share the Requests list and coordinate through its monitor, so every read or write of it
 * happens under lock (Requests).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Xunit;

namespace LORVETRO.GenericBL.Tests
{
    /// <summary>An HTTP listener on 127.0.0.1 that answers every request with a JSON body and keeps what it got.</summary>
    public sealed class Listener : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly List<string> Requests = new List<string>();
        public readonly string Url;

        public Listener()
        {
            // Host.FreePort gives each Listener its own port, so tests running side by side never
            // share a prefix. HttpListener prefixes must end in "/".
            Url = "http://127.0.0.1:" + Host.FreePort() + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            // Only one accept is pending at a time. Answer re-arms it for the next request.
            listener.BeginGetContext(Answer, null);
        }

        private void Answer(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                // After Dispose closes the listener, the pending callback still fires and
                // EndGetContext throws. The catch ends the accept chain quietly instead of
                // crashing the callback thread.
                context = listener.EndGetContext(result);
                // Re-armed before the request is handled, so a second request can be accepted
                // while this one is still being read and answered.
                listener.BeginGetContext(Answer, null);
            }
            catch (Exception)
            {
                return;
            }
            // The body is read to its end, so a DELETE with no body is recorded as an empty string
            // after the trailing space.
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            lock (Requests)
            {
                Requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + body);
                // Wakes every WaitFor caller blocked on the list, and each one re-checks its own
                // count.
                Monitor.PulseAll(Requests);
            }
            byte[] answer = Encoding.UTF8.GetBytes("{\"status\":\"success\",\"code\":\"200\",\"message\":\"done\"}");
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }

        public string WaitFor(int count)
        {
            lock (Requests)
            {
                // A loop, because a pulse can arrive before enough requests are in. Each wait is
                // bounded at 10 seconds and returns null on timeout, so a missing request fails
                // the assert instead of hanging the test.
                while (Requests.Count < count)
                    if (!Monitor.Wait(Requests, 10000))
                        return null;
                // count is 1-based, so WaitFor(2) returns the second request received.
                return Requests[count - 1];
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    public class HttpTests
    {
        [Fact]
        public void PostFundTransferResponsePostsToThePathOfItsType()
        {
            using (Listener listener = new Listener())
            {
                PGConfigManager.PG_FUNDTRANSFER_RESPONSE_THIRDPARTY_URL = listener.Url;

                // Type "FW" is expected to post to /v1/UpdateFundWithdrawal and "FT" to
                // /v1/UpdateFundTransfer. The dictionary is expected as a JSON object in insertion
                // order.
                GenericMethods.PostFundTransferResponse(new Dictionary<string, string> { { "TxnId", "T1" }, { "Amount", "500" } }, "FW");
                Assert.Equal("POST /v1/UpdateFundWithdrawal {\"TxnId\":\"T1\",\"Amount\":\"500\"}", listener.WaitFor(1));

                GenericMethods.PostFundTransferResponse(new Dictionary<string, string> { { "TxnId", "T2" } }, "FT");
                Assert.Equal("POST /v1/UpdateFundTransfer {\"TxnId\":\"T2\"}", listener.WaitFor(2));
            }
        }

        [Fact]
        public void CheckUpdateBODLogTimePurgesSessionsOncePerDay()
        {
            Host.Start();
            using (Listener listener = new Listener())
            {
                ConfigManager.CACHE_SERVICE_URL = listener.Url;
                // A fresh random application name means no earlier run has already recorded
                // today's purge for it.
                string application = "NETNET-" + Guid.NewGuid().ToString("N").Substring(0, 8);

                GenericMethods.CheckUpdateBODLogTime(application);
                // The query string arrives URL-encoded, so it is decoded before comparing. The
                // request has no body, which leaves the line ending in a space.
                Assert.Equal("DELETE /deleteKeys?pattern=*SESSION* ", WebUtility.UrlDecode(listener.WaitFor(1)));

                GenericMethods.CheckUpdateBODLogTime(application);
                // The second call should send nothing. The pause gives a wrongly sent request time
                // to arrive before the list is counted.
                Thread.Sleep(500);
                Assert.Single(listener.Requests);
            }
        }
    }
}
