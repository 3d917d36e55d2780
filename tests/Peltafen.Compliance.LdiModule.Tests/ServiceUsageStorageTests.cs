/*
 * Saves four service calls at minute offsets from a fixed UTC start, mixing tenants and kinds.
 * Filtering by tenant 1 and NaturalCreateQuery, ordered by time, must yield minutes 5 and 30.
 */
using System;
using System.Linq;
using Xunit;

namespace Peltafen.Compliance.LdiModule.Tests
{
    public class ServiceUsageStorageTests : SqliteTest
    {
        /// <summary>
        /// A fixed UTC instant makes each offset exact when it is subtracted back out.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 12, 13, 9, 0, 0, DateTimeKind.Utc);

        private static ServiceUsage Call(int tenantId, LdiServiceKind kind, int minute)
        {
            return new ServiceUsage { TenantId = tenantId, Kind = kind, TimestampUtc = Start.AddMinutes(minute), StatusCode = 200, Caller = "api", RemoteIP = "127.0.0.1" };
        }

        [Fact]
        public void Calls_of_one_tenant_and_kind_are_read_in_time_order()
        {
            // Minute 30 is inserted before minute 5, so the expected order can only come from
            // OrderBy. The tenant filter drops minute 10 and the kind filter drops minute 20.
            Assert.True(Saves(
                Call(1, LdiServiceKind.NaturalCreateQuery, 30),
                Call(1, LdiServiceKind.CorporateDocumentQuery, 20),
                Call(2, LdiServiceKind.NaturalCreateQuery, 10),
                Call(1, LdiServiceKind.NaturalCreateQuery, 5)));

            using (var context = NewContext())
            {
                var minutes = context.ServiceUsages
                    .Where(u => u.TenantId == 1 && u.Kind == LdiServiceKind.NaturalCreateQuery)
                    .OrderBy(u => u.TimestampUtc)
                    .Select(u => u.TimestampUtc)
                    .AsEnumerable()
                    .Select(t => (t - Start).TotalMinutes);
                Assert.Equal(new double[] { 5, 30 }, minutes);
            }
        }
    }
}
