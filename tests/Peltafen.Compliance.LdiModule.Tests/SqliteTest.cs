using System;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Peltafen.Compliance.Authorization.Users;

namespace Peltafen.Compliance.LdiModule.Tests
{
    /// <summary>
    /// Each test gets its own in-memory SQLite database, standing in for SQL Server, kept while
    /// the connection is open.
    /// </summary>
    public abstract class SqliteTest : IDisposable
    {
        private readonly SqliteConnection _connection = new SqliteConnection("Data Source=:memory:");

        protected SqliteTest()
        {
            _connection.Open();
            using (var context = NewContext())
            {
                context.Database.EnsureCreated();
            }
        }

        protected LdiDbContext NewContext()
        {
            return new LdiDbContext(new DbContextOptionsBuilder<LdiDbContext>().UseSqlite(_connection).Options);
        }

        /// <summary>
        /// Saves the entities through a new context and tells whether the database took them.
        /// </summary>
        protected bool Saves(params object[] entities)
        {
            using (var context = NewContext())
            {
                context.AddRange(entities);
                try
                {
                    context.SaveChanges();
                    return true;
                }
                catch (DbUpdateException)
                {
                    return false;
                }
            }
        }

        public void Dispose()
        {
            _connection.Dispose();
        }

        protected static Evaluation NewEvaluation(User createdBy, LdiServiceKind kind)
        {
            return new Evaluation
            {
                TenantId = 1, CreatedOnUtc = DateTime.UtcNow, CreatedBy = createdBy, ServiceKind = kind,
                Identification = "20-12345678-9", SystemResult = MatchResult.Match, EvaluationResult = EvaluationResultType.Pending
            };
        }
    }
}
