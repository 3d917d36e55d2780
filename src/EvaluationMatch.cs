/*
 * Maps one match found for an evaluation: the source and source kind it came from, its score,
 * whether it matched by document, the matched name, document and tax id, labels, its own result,
 * and the full serialized response.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Peltafen.Compliance.LdiModule
{
    [Table(nameof(EvaluationMatch), Schema = nameof(Ldi))]
    [Index(nameof(EvaluationId), nameof(TenantId), IsUnique = false, Name = "IX_EvaluationMatch_1")]
    public class EvaluationMatch : Entity<long>
    {
        [Required] public int TenantId { get; set; }
        /// <summary>
        /// Not marked Required, but a non-nullable long, so Entity Framework Core still treats it
        /// as required.
        /// </summary>
        public long EvaluationId { get; set; }

        [Required]
        [Column(TypeName = "nvarchar(24)")]
        public EvaluationResultType EvaluationResult { get; set; }
        [Required]
        public int Score { get; set; }
        [Required]
        public bool IsDocumentMatch { get; set; }
        /// <summary>
        /// SourceId and SourceKindId are the convention foreign keys for the Source and SourceKind
        /// navigations below.
        /// </summary>
        [Required]
        public int SourceId { get; set; }
        [Required]
        public int SourceKindId { get; set; }
        [Required, MaxLength(512)]
        public string Name { get; set; }
        [MaxLength(100)]
        public string Document { get; set; }
        [MaxLength(100)]
        public string IdTributaria { get; set; }
        [MaxLength(2000)]
        public string Labels { get; set; }
        /// <summary>
        /// Has no MaxLength, so it maps to an unbounded string column and can hold the whole
        /// response.
        /// </summary>
        [Required]
        public string SerializedResponseDocument { get; set; }

        public Evaluation Evaluation { get; set; }

        public HostSource Source { get; set; }
        public HostSourceKind SourceKind { get; set; }
    }
}
