/*
 * Runs the module end to end against SQLite. It starts the ABP module, then opens one in-memory
 * connection that both database contexts share. The first context builds the schema and saves a
 * search configuration and an evaluation with one match. A fresh context then reads them back and
 * prints them. Saving and reading through separate contexts shows the values come from the
 * database, not from tracked objects.
 */
using System;
using System.Linq;
using Abp;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Peltafen.Compliance.Authorization.Users;

namespace Peltafen.Compliance.LdiModule.Example
{
    /// <summary>
    /// Starts the module and stores and reads its entities in an in-memory SQLite database, which
    /// stands in here for the SQL Server that the schema is written for.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Initialize loads LdiCoreModule and the modules it depends on, and disposing the
            // bootstrapper at the end of Main shuts them down.
            using var bootstrapper = AbpBootstrapper.Create<LdiCoreModule>();
            bootstrapper.Initialize();

            // An in-memory SQLite database lives only while its connection is open, so the
            // connection is opened once and outlives both contexts.
            using var connection = new SqliteConnection("Data Source=:memory:");
            connection.Open();
            // Both contexts get these options and so share the one open connection. Without that,
            // the second context would see an empty database.
            var options = new DbContextOptionsBuilder<LdiDbContext>().UseSqlite(connection).Options;

            using (var context = new LdiDbContext(options))
            {
                // EnsureCreated builds the tables from the context's model. It has to run before
                // any insert on the fresh database.
                context.Database.EnsureCreated();
                var user = new User();
                // The match below uses this same instance as Source, and its Kind as SourceKind,
                // so each is inserted once.
                var source = new HostSource
                {
                    TenantId = 1, Name = "OFAC", Caption = "OFAC SDN list", IsEnabled = true,
                    Kind = new HostSourceKind { Code = "SANC", Legend = "Sanctions" }
                };
                // It is the only configuration saved, which the Single call in the reading context
                // depends on: Single throws on zero or several rows.
                context.SearchConfigurations.Add(new SearchConfiguration { TenantId = 1, Name = "Default", IsDefault = true, FactorSimilitud = 85, FactorSimilitudInverso = 70 });
                context.Evaluations.Add(new Evaluation
                {
                    TenantId = 1, CreatedOnUtc = DateTime.UtcNow, CreatedBy = user,
                    ServiceKind = LdiServiceKind.NaturalDocumentQuery, Identification = "20-12345678-9",
                    SearchedDocument = "12345678", MatchCount = 1, SystemResult = MatchResult.Match,
                    EvaluationResult = EvaluationResultType.Pending,
                    Matches = new[]
                    {
                        new EvaluationMatch
                        {
                            TenantId = 1, Score = 92, IsDocumentMatch = true, Name = "John Doe", Document = "12345678",
                            Source = source, SourceKind = source.Kind, SerializedResponseDocument = "{}"
                        }
                    }
                });
                // One SaveChanges inserts everything reachable from the added entities, including
                // the new user, the source and its kind.
                context.SaveChanges();
            }

            using (var context = new LdiDbContext(options))
            {
                var configuration = context.SearchConfigurations.Single();
                Console.WriteLine($"Search configuration {configuration.Name}: similitude {configuration.FactorSimilitud}%");
                // The Include chain loads matches, their source and the source's kind. The inner
                // print dereferences Source and Kind, and no lazy loading is configured.
                foreach (var evaluation in context.Evaluations.Include(e => e.Matches).ThenInclude(m => m.Source).ThenInclude(s => s.Kind))
                {
                    Console.WriteLine($"Evaluation {evaluation.Id} of {evaluation.Identification}: {evaluation.ServiceKind}, by document: {evaluation.IsSearchByDocument()}, {evaluation.SystemResult}, {evaluation.EvaluationResult}");
                    foreach (var match in evaluation.Matches)
                    {
                        Console.WriteLine($"  Match {match.Name} ({match.Document}), score {match.Score}, in {match.Source.Caption} [{match.Source.Kind.Legend}]");
                    }
                }
            }
        }
    }
}
