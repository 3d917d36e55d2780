/*
 * EF Core context for the module, with one DbSet for each stored entity. It takes its options from
 * the caller, so the provider and connection are chosen outside. The example and the tests pass
 * SQLite on a shared open connection, and they call EnsureCreated to build the tables from this
 * model.
 */
using Microsoft.EntityFrameworkCore;
using Peltafen.Compliance.LdiModule.Batch;

namespace Peltafen.Compliance.LdiModule
{
    public class LdiDbContext : DbContext
    {
        /// <summary>
        /// The caller's options fix the provider and connection. Each new instance on the same open
        /// SQLite connection sees the same data.
        /// </summary>
        public LdiDbContext(DbContextOptions<LdiDbContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// Each DbSet puts its entity type in the model, so EnsureCreated makes a table for it.
        /// These sets are also what queries start from.
        /// </summary>
        public DbSet<Evaluation> Evaluations { get; set; }
        public DbSet<EvaluationMatch> EvaluationMatches { get; set; }
        public DbSet<EvaluationBulletin> EvaluationBulletins { get; set; }
        public DbSet<EvaluationClobData> EvaluationClobData { get; set; }
        public DbSet<HostSource> HostSources { get; set; }
        public DbSet<HostSourceKind> HostSourceKinds { get; set; }
        public DbSet<HostBulletinsCountry> HostBulletinsCountries { get; set; }
        public DbSet<HostBulletinsCountryRegion> HostBulletinsCountryRegions { get; set; }
        public DbSet<HostBulletinsTerm> HostBulletinsTerms { get; set; }
        public DbSet<SearchConfiguration> SearchConfigurations { get; set; }
        public DbSet<ServiceUsage> ServiceUsages { get; set; }
        public DbSet<Tag> Tags { get; set; }
        public DbSet<BatchControlConfig> BatchControlConfigs { get; set; }
        public DbSet<BatchControlRecord> BatchControlRecords { get; set; }
        public DbSet<PersonControlRecord> PersonControlRecords { get; set; }
        public DbSet<SourceKindBatchControlAlert> SourceKindBatchControlAlerts { get; set; }
        public DbSet<SourceKindBatchControlAlertAttachment> SourceKindBatchControlAlertAttachments { get; set; }
    }
}
