// Stand-in for the Web API server that UOWWebApi calls: each resource keeps its rows in memory.
using System.Collections.Concurrent;
using System.Text.Json.Nodes;

var app = WebApplication.Create(args);
foreach (var name in new[] { "Person", "Contact", "ContactType" })
{
  var rows = new ConcurrentDictionary<int, JsonObject>();
  var next = 0;
  var api = app.MapGroup("api/" + name);
  api.MapGet("/", () => rows.Values);
  api.MapGet("/{id:int}", (int id) => rows.TryGetValue(id, out var row) ? Results.Ok(row) : Results.NotFound());
  api.MapPost("/", (JsonObject row) =>
  {
    var id = Interlocked.Increment(ref next);
    row["id"] = id;
    return rows[id] = row;
  });
  api.MapPut("/{id:int}", (int id, JsonObject row) =>
  {
    if (!rows.ContainsKey(id)) return Results.NotFound();
    row["id"] = id;
    rows[id] = row;
    return Results.NoContent();
  });
  api.MapDelete("/{id:int}", (int id) => rows.TryRemove(id, out _) ? Results.NoContent() : Results.NotFound());
}
app.Run("https://localhost:44302");
