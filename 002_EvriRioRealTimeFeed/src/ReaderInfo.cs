using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;
namespace EvriRio.RealTimeFeed
{
    /// <summary>
    /// Subscribes to the reader-info hub for one organisation and event, and forwards each status
    /// message until Stop is called.
    /// </summary>
    public class ReaderInfo
    {
        private string _url {

            get {
                    return Environment.GetEnvironmentVariable("EVRIRIO_FEED_URL") ?? "https://api.feedhost.example";
            }
        }


        private HubConnection _hubConnection { get; set; }
        private CancellationTokenSource _cts { get; set; } = new CancellationTokenSource();
        private bool _cancelled = false;
        public ReaderInfo()
        {
        }

        /// <summary>
        /// Control returns to the caller at the first await. The connection stays open until Stop
        /// sets the flag or the host closes it, and is disposed within about 250 ms after that. The
        /// returned task fails, with the connection disposed, when connecting or joining fails.
        /// </summary>
        public async Task Start(string orgId, string eventId, Action<string> infoAction)
        {
            _hubConnection = new HubConnectionBuilder().WithUrl(_url + "/readerinfo").Build();
            _cancelled = false;
            _cts = new CancellationTokenSource();
            try
            {
                await _hubConnection.StartAsync();
            }
            catch (Exception)
            {
                await _hubConnection.DisposeAsync();
                throw;
            }
            _hubConnection.Closed += async (e) =>
            {
                _cts.Cancel();
                await Task.CompletedTask;
            };
            // Status messages that arrive after Stop are dropped, not forwarded.
            _hubConnection.On<string>("publishInfo", async (r) =>
            {
                if (!_cancelled)
                {
                    infoAction.Invoke(r);
                }
                await Task.CompletedTask;
            });
            try
            {
                // The group name is the two ids joined by a hyphen, so "12" and "7" give "12-7".
                await this._hubConnection.InvokeAsync("JoinGroup", orgId + "-" + eventId);

            }
            catch (Exception)
            {
                await _hubConnection.DisposeAsync();
                throw;
            }
            while (!_cancelled && !_cts.IsCancellationRequested)
            {
                await Task.Delay(250);
            }
            await _hubConnection.DisposeAsync();
        }

        public void Stop()
        {
            _cts.CancelAfter(250);
            _cancelled = true;
        }
    }
}
