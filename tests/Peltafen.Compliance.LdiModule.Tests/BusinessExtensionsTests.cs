/*
 * Checks IsSearchByDocument for all four service kinds: the two document queries give true, the
 * two create queries false.
 */
using Xunit;

namespace Peltafen.Compliance.LdiModule.Tests
{
    public class BusinessExtensionsTests
    {
        [Theory]
        [InlineData(LdiServiceKind.CorporateCreateQuery, false)]
        [InlineData(LdiServiceKind.NaturalCreateQuery, false)]
        [InlineData(LdiServiceKind.CorporateDocumentQuery, true)]
        [InlineData(LdiServiceKind.NaturalDocumentQuery, true)]
        public void IsSearchByDocument_only_for_kinds_other_than_create_queries(LdiServiceKind kind, bool expected)
        {
            Assert.Equal(expected, new Evaluation { ServiceKind = kind }.IsSearchByDocument());
        }
    }
}
