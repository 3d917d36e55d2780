/*
 * Checks entities against their data annotations with Validator, without any database, and expects
 * each invalid entity to fail on exactly one member.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Xunit;

namespace Peltafen.Compliance.LdiModule.Tests
{
    public class DataAnnotationsTests
    {
        private static List<ValidationResult> Validate(object entity)
        {
            var results = new List<ValidationResult>();
            // With validateAllProperties true, Range and StringLength attributes are checked as
            // well as Required.
            Validator.TryValidateObject(entity, new ValidationContext(entity), results, validateAllProperties: true);
            return results;
        }

        private static void AssertFailsOn(object entity, string member)
        {
            // Comparing with a one-element array requires exactly one failing member name, so an
            // unexpected extra failure also fails the test.
            Assert.Equal(new[] { member }, Validate(entity).SelectMany(r => r.MemberNames));
        }

        [Fact]
        public void Annotations_reject_values_out_of_range_or_too_long()
        {
            AssertFailsOn(new SearchConfiguration { Name = "Default", FactorSimilitud = 101 }, nameof(SearchConfiguration.FactorSimilitud));
            AssertFailsOn(new HostBulletinsCountryRegion { Code = "BA", Name = "Buenos Aires" }, nameof(HostBulletinsCountryRegion.CountryId));
            // A 31-character Value fails and the 30-character one below passes, which pins the
            // length limit at 30.
            AssertFailsOn(new Tag { TenantId = 1, UserId = 1, Value = new string('x', 31) }, nameof(Tag.Value));

            Assert.Empty(Validate(new Tag { TenantId = 1, UserId = 1, Value = new string('x', 30) }));
        }
    }
}
