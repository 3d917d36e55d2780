/*
 * Checks that kinds compare by Code. A kind with no Id but code PEP is found in a hash set holding
 * the stored PEP kind, so hashing must follow Code too. Different codes and null are unequal.
 */
using System.Collections.Generic;
using Xunit;

namespace Peltafen.Compliance.LdiModule.Tests
{
    public class HostSourceKindTests
    {
        [Fact]
        public void Kinds_are_equal_by_code()
        {
            var stored = new HostSourceKind { Id = 3, Code = "PEP", Legend = "Politically exposed" };

            Assert.Contains(new HostSourceKind { Code = "PEP" }, new HashSet<HostSourceKind> { stored });
            Assert.False(new HostSourceKind { Code = "OFAC" }.Equals(new HostSourceKind { Code = "SANC" }));
            Assert.False(new HostSourceKind { Id = 4, Code = "OFAC" }.Equals(stored));
            Assert.False(stored.Equals(null));
        }
    }
}
