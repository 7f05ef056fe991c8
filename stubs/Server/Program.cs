// Stand-in for the film service's API host and files host, which cannot be reached here.
// It answers the program's calls from data.json (or the file given as --data), keeps sign-ins
// and viewing credits in memory, and serves the files of the folder "files" beside the data file.
using System.Security.Cryptography;
using System.Text.Json.Nodes;

var app = WebApplication.CreateBuilder(args).Build();

string dataPath = Path.GetFullPath(app.Configuration["data"] ?? Path.Combine(app.Environment.ContentRootPath, "data.json"));
string filesPath = Path.Combine(Path.GetDirectoryName(dataPath)!, "files");
JsonNode data = JsonNode.Parse(File.ReadAllText(dataPath))!;
JsonArray users = data["users"]!.AsArray();
JsonArray videos = data["videos"]!.AsArray();
JsonArray qrRecords = data["qr_count_districts"]!.AsArray();
var tokens = new Dictionary<string, JsonNode>();

JsonNode? UserOf(HttpContext context)
{
    string header = context.Request.Headers.Authorization.ToString();
    lock (tokens)
    {
        return header.StartsWith("Bearer ") && tokens.TryGetValue(header["Bearer ".Length..], out var user) ? user : null;
    }
}

string FilePath(string name) => Path.Combine(filesPath, Path.GetFileName(name));

// Every API call but login and the update check, which the program makes before sign-in, needs
// the token that login gave.
string[] open = { "/api/v1/auth/login", "/api/v1/app-versions/latest" };
app.Use(async (context, next) =>
{
    if (context.Request.Path.StartsWithSegments("/api") && !open.Contains(context.Request.Path.Value) && UserOf(context) == null)
    {
        context.Response.StatusCode = StatusCodes.Status401Unauthorized;
        return;
    }
    await next();
});

app.MapPost("/api/v1/auth/login", (LoginBody body) =>
{
    var user = users.FirstOrDefault(u => !string.IsNullOrEmpty(body.email) && !string.IsNullOrEmpty(body.password)
        && (string?)u!["email"] == body.email && (string?)u["password"] == body.password);
    if (user == null)
    {
        return Results.Json(new { message = "Wrong e-mail or password" }, statusCode: StatusCodes.Status401Unauthorized);
    }
    string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
    lock (tokens)
    {
        tokens[token] = user;
    }
    return Results.Ok(new { access_token = token });
});

app.MapGet("/api/v1/auth/profile", (HttpContext context) =>
{
    var user = UserOf(context)!;
    return Results.Ok(new { _id = (string?)user["_id"], email = (string?)user["email"] });
});

app.MapGet("/api/v1/app-versions/latest", (HttpContext context) => Results.Ok(new
{
    version = (string?)data["app_version"]!["version"],
    url = $"{context.Request.Scheme}://{context.Request.Host}/files/{(string?)data["app_version"]!["file"]}"
}));

app.MapGet("/api/v1/videos", () => videos.Select(v =>
{
    var file = new FileInfo(FilePath((string)v!["filename"]!));
    return new { _id = (string?)v["_id"], name = (string?)v["name"], image = (string?)v["image"], filename = (string?)v["filename"], size = file.Exists ? file.Length : 0 };
}));

// A full play spends one of this user's credits for the film.
app.MapGet("/api/v1/videos/{id}/watch", (string id, HttpContext context) =>
{
    var credits = UserOf(context)!["credits"]!.AsObject();
    lock (credits)
    {
        int left = (int?)credits[id] ?? 0;
        if (left <= 0)
        {
            return Results.Json(new { message = "No viewing credit left" }, statusCode: StatusCodes.Status403Forbidden);
        }
        credits[id] = left - 1;
    }
    return Results.Ok(new { message = "OK" });
});

app.MapGet("/api/v1/videos/{id}/watch-count", (string id, HttpContext context) =>
{
    var credits = UserOf(context)!["credits"]!.AsObject();
    lock (credits)
    {
        return Results.Ok(new { value = (int?)credits[id] ?? 0 });
    }
});

app.MapGet("/api/v1/qr-count-districts/video/{videoId}/user/{userId}", (string videoId, string userId) =>
{
    var record = qrRecords.FirstOrDefault(r => (string?)r!["video"] == videoId && (string?)r["user"] == userId);
    return record == null ? Results.NotFound() : Results.Ok(new
    {
        _id = (string?)record["_id"],
        qr_count = (string?)record["qr_count"],
        district = (string?)record["district"],
        created_at = (string?)record["created_at"],
        updated_at = (string?)record["updated_at"]
    });
});

// Unpaid invoices are left out; a paid one may have no customer.
app.MapGet("/api/v1/qr-count-districts/{id}/paid-invoices", (string id) =>
{
    var record = qrRecords.FirstOrDefault(r => (string?)r!["_id"] == id);
    return record == null ? Results.NotFound() : Results.Ok(record["invoices"]!.AsArray()
        .Where(i => (bool?)i!["paid"] == true)
        .Select(i => new { customer = i!["customer"]?.DeepClone(), price_name = (string?)i["price_name"], price = (double?)i["price"], created_at = (string?)i["created_at"] }));
});

// Files with their length and byte ranges, as the downloads and the player ask for them.
app.MapMethods("/files/{name}", new[] { "GET", "HEAD" }, (string name) =>
    File.Exists(FilePath(name)) ? Results.File(FilePath(name), "application/octet-stream", enableRangeProcessing: true) : Results.NotFound());

app.Run();

record LoginBody(string? email, string? password);
