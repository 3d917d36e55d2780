/*
 * Holds an alert raised during a batch control run for one person's evaluation, keyed by a string
 * Id. It has foreign keys to the control config, the run record, the person control record and the
 * evaluation. Creation fields are required, while treatment fields, opinion, workflow instance and
 * expiration are optional.
 */
using Abp.Domain.Entities;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Peltafen.Compliance.Authorization.Users;
using Peltafen.Compliance.LdiModule.Batch;

namespace Peltafen.Compliance.LdiModule.Batch
{
    [Table("SourceKindBatchControlAlert", Schema = "Ldi")]
    public class SourceKindBatchControlAlert : Entity<string>
    {
        /// <summary>
        /// EF Core does not generate string keys by convention, so this Id, at most 50 characters,
        /// has to be assigned before insert.
        /// </summary>
        [MaxLength(50)]
        public override string Id { get; set; }

        [Required]
        [MaxLength(50)]
        public string AlertName { get; set; }

        [Required]
        public long BatchControlConfigId { get; set; }
        [Required]
        public long BatchControlRecordId { get; set; }
        [Required]
        public long PersonControlRecordId { get; set; }
        [Required]
        public long EvaluationId { get; set; }



        [Required]
        public DateTime CreatedOnUtc { get; set; }
        [Required]
        public long CreatedByUserId { get; set; }

        [MaxLength(50)]
        public string WorkflowInstanceId { get; set; }


        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// This is nullable together with TreatedByUserId, so an alert can exist before anyone
        /// treats it.
        /// </summary>
        public DateTime? TreatedOnUtc { get; set; }
        public long? TreatedByUserId { get; set; }

        public string Opinion { get; set; }

        // Se configura en el momento de crearla, con un json serializado.  
        [Required]
        public string SerializedConfiguration { get; set; }
        public int TenantId { get; set; }


        public BatchControlConfig BatchControlConfig { get; set; }
        public BatchControlRecord BatchControlRecord { get; set; }
        public PersonControlRecord PersonControlRecord { get; set; }

        public Evaluation Evaluation { get; set; }

        public User CreatedByUser { get; set; }
        public User TreatedByUser { get; set; }
    }
}
