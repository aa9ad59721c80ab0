/*
 * EF Core context with one table each for clients, goods, receiving units and records. Program
 * registers it on SQLite and creates its schema at startup, and every service here receives it by
 * injection.
 */
using Zalvotia.Ics.Weighbridge.Clients;
using Zalvotia.Ics.Weighbridge.Records;

namespace Zalvotia.Ics.Weighbridge;

public class WeighbridgeDbContext : DbContext
{
    public WeighbridgeDbContext(DbContextOptions<WeighbridgeDbContext> options) : base(options)
    {
    }

    public DbSet<WeighbridgeClient> WeighbridgeClients { get; set; }

    public DbSet<WeighbridgeGoods> WeighbridgeGoods { get; set; }

    public DbSet<WeighbridgeReceivingUnit> WeighbridgeReceivingUnits { get; set; }

    public DbSet<WeighbridgeRecord> WeighbridgeRecords { get; set; }
}
