/*
 * Checks uniqueness scopes. Host sources are unique by tenant and name, and tags by tenant, user
 * and value. A repeat in the same scope fails to save, while one with a different tenant or user
 * saves.
 */
using Xunit;

namespace Peltafen.Compliance.LdiModule.Tests
{
    public class CatalogueIndexTests : SqliteTest
    {
        [Fact]
        public void Unique_indexes_reject_duplicates_only_within_their_scope()
        {
            var kind = new HostSourceKind { Code = "SANC", Legend = "Sanctions" };
            Assert.True(Saves(kind, new HostSource { TenantId = 1, Name = "OFAC", Caption = "OFAC SDN list", Kind = kind }));
            // Only Caption differs from the stored source, and the save is refused, so Caption
            // plays no part in the uniqueness.
            Assert.False(Saves(new HostSource { TenantId = 1, Name = "OFAC", Caption = "Another caption", KindId = kind.Id }));
            Assert.True(Saves(new HostSource { TenantId = 2, Name = "OFAC", Caption = "OFAC SDN list", KindId = kind.Id }));

            Assert.True(Saves(new Tag { TenantId = 1, UserId = 1, Value = "vip" }));
            Assert.False(Saves(new Tag { TenantId = 1, UserId = 1, Value = "vip" }));
            Assert.True(Saves(new Tag { TenantId = 1, UserId = 2, Value = "vip" }));
        }
    }
}
