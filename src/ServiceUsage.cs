/*
 * Logs one service call per row for a tenant: its kind, status code, caller details and optional
 * per-stage durations.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Peltafen.Compliance.LdiModule
{
    /// <summary>
    /// The columns are ordered TimestampUtc, Kind, TenantId, whatever the index name says, so this
    /// index works best for lookups that start with a time range.
    /// </summary>
    [Table("ServiceUsage", Schema="Ldi")]
    [Index(nameof(TimestampUtc), nameof(Kind), nameof(TenantId), Name = "IX_ServiceUsage_TenantId_Kind_TimestampUtc")]
    public class ServiceUsage : Entity<long>
    {
        [Required]
        [Range(1, long.MaxValue)]
        public int TenantId { get; set; }

        /// <summary>
        /// Null allows calls made without a known user.
        /// </summary>
        public long? UserId { get; set; }

        [Required]
        public DateTime TimestampUtc { get; set; }

        [Required]
        [Column(TypeName = "nvarchar(128)")]
        public LdiServiceKind Kind { get; set; }

        [Required]
        public int StatusCode { get; set; } 

        [Required]
        [StringLength(1024)]
        public string Caller { get; set; }

        [StringLength(128)]
        public string TraceId { get; set; }

        [Required]
        [StringLength(128)]
        public string RemoteIP { get; set; }
        [StringLength(4000)]
        public string UserAgent { get; set; }

        /// <summary>
        /// Each duration is nullable, so a call can be logged without timing for a stage.
        /// </summary>
        public long? PreparationDuration { get; set; }

        public long? GatewayDuration { get; set; }

        public long? ProcessDuration { get; set; }

        public long? OverallDuration { get; set; }
    }
}
