using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;
namespace EvriRio.RealTimeFeed
{
    /// <summary>
    /// Subscribes to the chip-read hub for one organisation and event, and forwards each published
    /// message until Stop is called.
    /// </summary>
    public class ChipReads
    {
        private string _url {

            get {
                return Environment.GetEnvironmentVariable("EVRIRIO_FEED_URL") ?? "https://api.feedhost.example";
            }
        }


        private HubConnection _hubConnection { get; set; }
        private CancellationTokenSource _cts {
            get
            {
                return new CancellationTokenSource();
            }
        }
        private bool _cancelled = false;
        public ChipReads()
        {
        }

        /// <summary>
        /// Control returns to the caller at the first await. The connection stays open until Stop
        /// sets the flag, and is disposed within about 250 ms after that.
        /// </summary>
        public async void Start(string orgId, string eventId, Action<string> readAction)
        {
            _hubConnection = new HubConnectionBuilder().WithUrl(_url + "/chipreads").Build();
            _cancelled = false;
            await _hubConnection.StartAsync();
            _hubConnection.Closed += async (e) =>
            {
                _cts.Cancel();
                await Task.CompletedTask;
            };
            // Reads that arrive after Stop are dropped, not forwarded.
            _hubConnection.On<string>("publishReads", async (r) =>
           {
               if (!_cancelled)
               {
                   readAction.Invoke(r);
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
            }
            // If joining fails, this still waits for Stop.
            while (!_cancelled)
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
