/*
 * Records one run of a batch control. It keeps the run's state and UTC timestamps, people counts,
 * an optional failure reason and the serialized search configuration used, and links back to the
 * BatchControlConfig through ControlId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Peltafen.Compliance.Agent;
using Peltafen.Compliance.Authorization.Users;
using Peltafen.Compliance.LdiModule;

namespace Peltafen.Compliance.LdiModule.Batch
{
    /// <summary>
    /// The unique index lets ExecutionId, ControlId and TenantId match at most one record, so each
    /// execution holds one row per control per tenant.
    /// </summary>
    [Table("BatchControlRecord", Schema = "Ldi")]
    [Index(nameof(ExecutionId), nameof(ControlId), nameof(TenantId), Name = "UK_BatchControlRecord_1", IsUnique = true)]
    public class BatchControlRecord : Entity<long>
    {
        [Required]
        [MaxLength(128)]
        public string ExecutionId { get; set; }

        [Required]
        public long ControlId { get; set; }
        [Required]
        public int TenantId { get; set; }
        public string SerializedSearchConfiguration { get; set; }

        [Required]
        [Column(TypeName = "nvarchar(24)")]
        public ProcessState State { get; set; }

        /// <summary>
        /// Range accepts null, so a run may have no creator, but any value that is set must be at
        /// least 1 when validated.
        /// </summary>
        [Range(1, long.MaxValue)]
        public long? CreatedBy { get; set; }
        [Required]
        public DateTime CreatedOnUtc { get; set; }
        public DateTime? StartedOnUtc { get; set; }
        public DateTime? EnddedAtUtc { get; set; }

        public DateTime? FechaNovedad { get; set; }

        [Required]
        public int TotalPeople { get; set; }
        [Required]
        public int TotalEvaluatedPeople { get; set; }
        [Required]
        public int TotalSkippedPeople { get; set; }

        public string FailureReason { get; set; }

        public BatchControlConfig Control { get; set; }

    }
}
