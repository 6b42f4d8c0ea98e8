// Stand-in for the real-time feed host, which can't be had here. It holds only what ChipReads and
// ReaderInfo call, a hub at /chipreads and one at /readerinfo whose JoinGroup adds the caller to a
// group, and, in place of the readers that feed the real host, one HTTP POST per hub that sends
// its body text to the members of a group:
//   POST /chipreads/publish/{group}   sends "publishReads"
//   POST /readerinfo/publish/{group}  sends "publishInfo"
// Start it on loopback: dotnet run --project stubs/FeedHost -- --urls http://127.0.0.1:5180
using Microsoft.AspNetCore.SignalR;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSignalR();
var app = builder.Build();

app.MapHub<ChipReadsHub>("/chipreads");
app.MapHub<ReaderInfoHub>("/readerinfo");

app.MapPost("/chipreads/publish/{group}", async (string group, HttpRequest request, IHubContext<ChipReadsHub> hub) =>
    await hub.Clients.Group(group).SendAsync("publishReads", await new StreamReader(request.Body).ReadToEndAsync()));
app.MapPost("/readerinfo/publish/{group}", async (string group, HttpRequest request, IHubContext<ReaderInfoHub> hub) =>
    await hub.Clients.Group(group).SendAsync("publishInfo", await new StreamReader(request.Body).ReadToEndAsync()));

app.Run();

public class FeedHub : Hub
{
    public Task JoinGroup(string group) => Groups.AddToGroupAsync(Context.ConnectionId, group);
}

public class ChipReadsHub : FeedHub { }

public class ReaderInfoHub : FeedHub { }
