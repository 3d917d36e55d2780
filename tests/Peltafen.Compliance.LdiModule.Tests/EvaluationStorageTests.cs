/*
 * Saves an evaluation with two matches on one source and a bulletin with its country. After that
 * first save, it adds a next evaluation linked back by PrevEvaluationId, plus clob data for the
 * first evaluation. A fresh context then reads the graph and checks every link and stored value.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Peltafen.Compliance.Authorization.Users;
using Xunit;

namespace Peltafen.Compliance.LdiModule.Tests
{
    public class EvaluationStorageTests : SqliteTest
    {
        [Fact]
        public void Evaluation_is_stored_with_its_matches_bulletins_clob_data_and_next_evaluation()
        {
            // The first evaluation's Id is kept outside the first using, because the reading
            // context looks the evaluation up by it.
            long firstId;
            using (var context = NewContext())
            {
                var user = new User();
                var source = new HostSource
                {
                    TenantId = 1, Name = "OFAC", Caption = "OFAC SDN list", IsEnabled = true,
                    Kind = new HostSourceKind { Code = "SANC", Legend = "Sanctions" }
                };
                var first = NewEvaluation(user, LdiServiceKind.NaturalDocumentQuery);
                first.EvaluationResult = EvaluationResultType.Rejected;
                // Both matches, with scores 90 and 75, share one source instance and its kind, so
                // only one HostSource row is inserted.
                first.Matches = new[] { 90, 75 }
                    .Select(score => new EvaluationMatch { TenantId = 1, Score = score, Name = "John Doe", Source = source, SourceKind = source.Kind, SerializedResponseDocument = "{}", EvaluationResult = EvaluationResultType.Approved })
                    .ToList();
                first.Bulletins = new[]
                {
                    new EvaluationBulletin { TenantId = 1, Url = "https://bulletin.example/1", Country = new HostBulletinsCountry { Code = "AR", Name = "Argentina", IsEnabled = true } }
                };
                context.Evaluations.Add(first);
                // This first save assigns the generated Id. The next evaluation's PrevEvaluationId
                // and the clob data's EvaluationId both need it.
                context.SaveChanges();

                firstId = first.Id;
                // The first evaluation is still tracked, so the next SaveChanges detects the new
                // NextEvaluation and inserts it.
                first.NextEvaluation = NewEvaluation(user, LdiServiceKind.NaturalCreateQuery);
                first.NextEvaluation.PrevEvaluationId = firstId;
                context.EvaluationClobData.Add(new EvaluationClobData { TenantId = 1, EvaluationId = firstId, Opinion = "Same person" });
                context.SaveChanges();
            }

            using (var context = NewContext())
            {
                var read = context.Evaluations
                    .Include(e => e.Matches).ThenInclude(m => m.Source)
                    .Include(e => e.Bulletins).ThenInclude(b => b.Country)
                    .Include(e => e.NextEvaluation)
                    .Single(e => e.Id == firstId);

                // The query sets no order for the matches, so scores are sorted before comparing:
                // 90 and 75 become 75, 90.
                Assert.Equal(new[] { 75, 90 }, read.Matches.Select(m => m.Score).OrderBy(s => s));
                Assert.All(read.Matches, m => Assert.Equal("OFAC", m.Source.Name));
                // Both matches were saved as Approved, so whichever comes first gives the same
                // result.
                Assert.Equal(EvaluationResultType.Approved, read.Matches.First().EvaluationResult);
                Assert.Equal("Argentina", read.Bulletins.Single().Country.Name);
                Assert.Equal(LdiServiceKind.NaturalDocumentQuery, read.ServiceKind);
                Assert.Equal(MatchResult.Match, read.SystemResult);
                Assert.Equal(EvaluationResultType.Rejected, read.EvaluationResult);
                Assert.Equal(LdiServiceKind.NaturalCreateQuery, read.NextEvaluation.ServiceKind);
                Assert.Equal(firstId, read.NextEvaluation.PrevEvaluationId);
                // Find looks up by primary key, so the test expects the clob row's key to be the
                // evaluation's Id.
                Assert.Equal("Same person", context.EvaluationClobData.Find(firstId).Opinion);
            }
        }
    }
}
