/*
 * Starts the web host: registers the context on SQLite from the Default connection string, adds
 * module services before Build and initializes them after it, then maps controllers.
 */
using Zalvotia.Ics.Weighbridge;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<WeighbridgeDbContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("Default")));
var abpApplication = await builder.Services.AddApplicationAsync<WeighbridgeHttpApiModule>();
var app = builder.Build();
await abpApplication.InitializeAsync(app.Services);
using (var scope = app.Services.CreateScope())
{
    // With no migrations, this builds tables from the model only when the database has none yet.
    scope.ServiceProvider.GetRequiredService<WeighbridgeDbContext>().Database.EnsureCreated();
}

app.MapControllers();
app.Run();
