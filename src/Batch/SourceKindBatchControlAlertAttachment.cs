/*
 * Attaches a stored binary object to an alert, with a required description and optional notes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Peltafen.Compliance.Storage;

namespace Peltafen.Compliance.LdiModule.Batch
{
    [Table("SourceKindBatchControlAlertAttachment", Schema="Ldi")]
    public class SourceKindBatchControlAlertAttachment: Entity<long>
    {
        /// <summary>
        /// This matches the alert's string Id, which is also capped at 50 characters; no navigation
        /// to the alert is declared here.
        /// </summary>
        [Required]
        [MaxLength(50)]
        public string AlertId { get; set; }
        [Required]
        public Guid BinaryObjectId { get; set; }
        public BinaryObject BinaryObject { get; set; }
        [Required]
        [MaxLength(256)]
        public string Description { get; set; }
        public string Notes { get; set; }
        [Required]
        public int TenantId { get; set; }
    }
}
