/*
 * Stores a full batch-control graph and reads it back. The graph is a control config with its
 * search configuration, a run, a person record tied to an evaluation, an alert linking all of
 * them, and an attachment with a binary object. Everything is saved in one call, then read in a
 * fresh context with includes to check that each foreign key points at the expected row. Last, the
 * test expects a second run with the same control and ExecutionId to fail to save.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Peltafen.Compliance.Agent;
using Peltafen.Compliance.Authorization.Users;
using Peltafen.Compliance.LdiModule.Batch;
using Peltafen.Compliance.People;
using Peltafen.Compliance.Storage;
using Xunit;

namespace Peltafen.Compliance.LdiModule.Tests
{
    public class BatchControlStorageTests : SqliteTest
    {
        /// <summary>
        /// Every run built here gets the same ExecutionId. The duplicate check at the end relies on
        /// this, and the person record copies the value too.
        /// </summary>
        private static BatchControlRecord NewRun(BatchControlConfig control)
        {
            return new BatchControlRecord { ExecutionId = "2026-12-13", TenantId = 1, Control = control, State = ProcessState.Completed, CreatedOnUtc = DateTime.UtcNow, TotalPeople = 1, TotalEvaluatedPeople = 1 };
        }

        [Fact]
        public void Batch_control_is_stored_with_its_run_person_record_alert_and_attachment()
        {
            var user = new User();
            // The same evaluation instance is reached through both the person record and the
            // alert, so one row is inserted. The read checks that both point at it.
            var evaluation = NewEvaluation(user, LdiServiceKind.NaturalCreateQuery);
            var control = new BatchControlConfig
            {
                TenantId = 1, Name = "Monthly", SegmentName = "Customers", SearchName = true,
                SearchConfiguration = new SearchConfiguration { TenantId = 1, Name = "Default", FactorSimilitud = 80 }
            };
            // The run is reachable only through the alert's BatchControlRecord, and saving the
            // alert brings it in.
            var run = NewRun(control);
            var record = new PersonControlRecord
            {
                TenantId = 1, Person = new Person(), Control = control, State = ControlState.Evaluated, LastEvaluation = evaluation,
                LastExecutionId = run.ExecutionId, LastCheckedExecutionId = run.ExecutionId, CreatedOnUtc = DateTime.UtcNow, ProcessCount = 1
            };
            var alert = new SourceKindBatchControlAlert
            {
                Id = "ALERT-1", AlertName = "Sanctions hit", TenantId = 1, BatchControlConfig = control, BatchControlRecord = run,
                PersonControlRecord = record, Evaluation = evaluation, CreatedByUser = user, CreatedOnUtc = DateTime.UtcNow, SerializedConfiguration = "{}"
            };
            // The attachment refers to the alert only by AlertId, the alert's explicit string key,
            // so both are passed to the same Saves call.
            var attachment = new SourceKindBatchControlAlertAttachment
            {
                AlertId = alert.Id, TenantId = 1, Description = "Evidence", BinaryObject = new BinaryObject { Id = Guid.NewGuid(), Bytes = new byte[] { 1, 2, 3 } }
            };
            // AddRange tracks everything reachable from the alert and attachment. A single
            // SaveChanges inserts it all or, on a DbUpdateException, reports false.
            Assert.True(Saves(alert, attachment));

            // A new context makes the assertions read stored rows instead of the instances built
            // above.
            using (var context = NewContext())
            {
                var read = context.SourceKindBatchControlAlerts
                    .Include(a => a.BatchControlConfig).ThenInclude(c => c.SearchConfiguration)
                    .Include(a => a.BatchControlRecord)
                    .Include(a => a.PersonControlRecord).ThenInclude(r => r.Person)
                    .Include(a => a.Evaluation)
                    .Include(a => a.CreatedByUser)
                    .Single();
                Assert.Equal("Default", read.BatchControlConfig.SearchConfiguration.Name);
                Assert.Equal(ProcessState.Completed, read.BatchControlRecord.State);
                Assert.Equal(ControlState.Evaluated, read.PersonControlRecord.State);
                Assert.Equal(read.Evaluation.Id, read.PersonControlRecord.LastEvaluationId);
                Assert.Equal(read.CreatedByUser.Id, read.Evaluation.CreatedById);

                // The attachment is found by comparing AlertId with the stored alert's Id, which
                // confirms the key round-tripped.
                var readAttachment = context.SourceKindBatchControlAlertAttachments.Include(a => a.BinaryObject).Single(a => a.AlertId == read.Id);
                Assert.Equal(new byte[] { 1, 2, 3 }, readAttachment.BinaryObject.Bytes);
            }

            // Control is left null, and ControlId is instead set from control.Id, which the
            // earlier save filled in with the generated key.
            var again = NewRun(null);
            again.ControlId = control.Id;
            // The test expects SaveChanges to throw a DbUpdateException for this second run with
            // the same control and ExecutionId.
            Assert.False(Saves(again));
        }
    }
}
