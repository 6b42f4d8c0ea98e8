using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace EvriRio.RealTimeFeed.Tests
{
    /// <summary>
    /// Starts the feed host stand-in on a free loopback port and points EVRIRIO_FEED_URL at it.
    /// </summary>
    public class FeedHostFixture
    {
        public readonly string Url;
        public readonly HttpClient Http = new HttpClient();

        public FeedHostFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Environment.SetEnvironmentVariable("EVRIRIO_FEED_URL", Url);
            Task.Run(() => typeof(FeedHub).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "--urls", Url } }));
        }

        public async Task<bool> Post(string hub, string group, string text)
        {
            try
            {
                return (await Http.PostAsync(Url + "/" + hub + "/publish/" + group, new StringContent(text))).IsSuccessStatusCode;
            }
            catch (HttpRequestException)
            {
                return false;
            }
        }
    }

    public class FeedTests : IClassFixture<FeedHostFixture>
    {
        private readonly FeedHostFixture host;

        public FeedTests(FeedHostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public Task ChipReadsForwardsItsGroupsReadsUntilStopped()
        {
            var chipReads = new ChipReads();
            return ForwardsItsGroupUntilStopped("chipreads", chipReads.Start, chipReads.Stop);
        }

        [Fact]
        public Task ReaderInfoForwardsItsGroupsStatusUntilStopped()
        {
            var readerInfo = new ReaderInfo();
            return ForwardsItsGroupUntilStopped("readerinfo", readerInfo.Start, readerInfo.Stop);
        }

        private async Task ForwardsItsGroupUntilStopped(string hub, Func<string, string, Action<string>, Task> start, Action stop)
        {
            await Until(() => host.Post(hub, "none", ""));
            var got = new ConcurrentQueue<string>();
            Task started = start("12", "7", got.Enqueue);
            // Start returns before the group is joined: post a probe until one comes through.
            await Until(async () => await host.Post(hub, "12-7", "probe") && await Until(() => Task.FromResult(!got.IsEmpty), 300));

            await host.Post(hub, "12-8", "other event");
            foreach (string text in new[] { "bib 512 at 00:41:12", "bib 77 at 00:41:15", "bib 3 at 00:41:20" })
                await host.Post(hub, "12-7", text);
            Assert.True(await Until(() => Task.FromResult(got.Count(m => m != "probe") == 3)));
            Assert.Equal(new[] { "bib 512 at 00:41:12", "bib 77 at 00:41:15", "bib 3 at 00:41:20" }, got.Where(m => m != "probe"));

            stop();
            await host.Post(hub, "12-7", "after stop");
            await Task.Delay(500);
            Assert.DoesNotContain("after stop", got);
            Assert.True(await Until(() => Task.FromResult(started.IsCompletedSuccessfully)));
        }

        [Fact]
        public async Task StartFailsWhenTheHostCannotBeReached()
        {
            Environment.SetEnvironmentVariable("EVRIRIO_FEED_URL", "http://127.0.0.1:1");
            try
            {
                await Assert.ThrowsAsync<HttpRequestException>(() => new ChipReads().Start("12", "7", read => { }));
                await Assert.ThrowsAsync<HttpRequestException>(() => new ReaderInfo().Start("12", "7", info => { }));
            }
            finally
            {
                Environment.SetEnvironmentVariable("EVRIRIO_FEED_URL", host.Url);
            }
        }

        private static async Task<bool> Until(Func<Task<bool>> condition, int milliseconds = 15000)
        {
            for (var waited = 0; waited < milliseconds; waited += 50)
            {
                if (await condition())
                    return true;
                await Task.Delay(50);
            }
            return false;
        }
    }
}
