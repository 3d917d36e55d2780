using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Peltafen.Compliance.LdiModule;
using Peltafen.Compliance.People;

namespace Peltafen.Compliance.LdiModule.Batch
{
    /// <summary>
    /// Each person has one row per control and tenant, holding only the latest result.
    /// </summary>
    [Table("PersonControlRecord", Schema = "Ldi")]
    [Index(nameof(PersonId), nameof(ControlId), nameof(TenantId), Name = "UK_PersonControlRecord_1", IsUnique = true)]
    public class PersonControlRecord : Entity<long>
    {
        [Required]
        public int TenantId { get; set; }

        [Required]
        public long PersonId { get; set; }
        [Required]
        public long ControlId { get; set; }
        [Required]
        public DateTime CreatedOnUtc { get; set; }


        public Person Person { get; set; }
        public BatchControlConfig Control { get; set; }




        /// <summary>
        /// The state is stored by name in a text column of up to 32 characters.
        /// </summary>
        [Required]
        [Column(TypeName = "nvarchar(32)")]
        public ControlState State { get; set; }

        /// <summary>
        /// Every row points to an evaluation, so one must exist before the row is saved.
        /// </summary>
        [Required]
        public long LastEvaluationId { get; set; }
        public Evaluation LastEvaluation { get; set; }

        /// <summary>
        /// I ExecutionId del BatchControlRecord donde se ejecutó este control, independientemente si se analizó.
        /// </summary>
        [Required]
        [MaxLength(128)]
        public string LastExecutionId { get; set; }
        /// <summary>
        /// El ExecutionId del BatchControlRecord donde se encontró esta evaluación (independiente de si se encontraron cambios)
        /// </summary>
        [Required]
        [MaxLength(128)]
        public string LastCheckedExecutionId { get; set; }
        /// <summary>
        /// La fecha de creación del execution donde se encontró esta evaluación (independiente de si se encontraron cambios) 
        /// </summary>
        [Required]
        public DateTime LastCheckedOnUtc { get; set; }
        /// <summary>
        /// La fecha de modificación del Person la última vez que se verificó este registro
        /// </summary>
        [Required]
        public DateTime CheckedOnFechaNovedad { get; set; }
        /// <summary>
        /// Veces que se ha procesado para este control y esta persona
        /// </summary>
        public long ProcessCount { get; set; }

    }
}
