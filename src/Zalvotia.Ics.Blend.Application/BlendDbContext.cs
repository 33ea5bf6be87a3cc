/*
 * EF Core context over SQLite for client groups, clients, monthly plans, records and their child
 * rows. The record's four child lists are tied to it by RecordId, so Include can load them.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Blend.Clients;
using Zalvotia.Ics.Blend.Plans;
using Zalvotia.Ics.Blend.Records;

namespace Zalvotia.Ics.Blend;

public class BlendDbContext(DbContextOptions<BlendDbContext> options) : DbContext(options)
{
    /// <summary>
    /// Each property calls Set, which returns the context's set for that entity type.
    /// </summary>
    public DbSet<BlendClientGroup> ClientGroups => Set<BlendClientGroup>();
    public DbSet<BlendClient> Clients => Set<BlendClient>();
    public DbSet<BlendMonthPlan> MonthPlans => Set<BlendMonthPlan>();
    public DbSet<BlendRecord> Records => Set<BlendRecord>();
    public DbSet<BlendDetail> Details => Set<BlendDetail>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        var record = modelBuilder.Entity<BlendRecord>();
        // WithOne() with no argument because the child types have no navigation back to the
        // record. Closes, receives and reminds have no DbSet; they are mapped only through these
        // relationships.
        record.HasMany(r => r.Details).WithOne().HasForeignKey(d => d.RecordId);
        record.HasMany(r => r.Closes).WithOne().HasForeignKey(c => c.RecordId);
        record.HasMany(r => r.Receives).WithOne().HasForeignKey(r => r.RecordId);
        record.HasMany(r => r.Reminds).WithOne().HasForeignKey(r => r.RecordId);
    }
}
