/*
 * Maps an evaluation record to the Evaluation table in the Ldi schema through Entity Framework
 * Core, holding its creator, what was searched, the match count, and the system and evaluated
 * results. Evaluations chain through PrevEvaluationId and NextEvaluationId. Matches and bulletins
 * sit in child tables that point back by EvaluationId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;
using Microsoft.EntityFrameworkCore;
using Peltafen.Compliance.Authorization.Users;

namespace Peltafen.Compliance.LdiModule
{
    /// <summary>
    /// nameof(Ldi) yields the plain text "Ldi", so the schema name stays fixed whatever Ldi refers
    /// to.
    /// </summary>
    [Table(nameof(Evaluation), Schema = nameof(Ldi))]
    [Index(nameof(Identification), nameof(NextEvaluationId), nameof(TenantId), IsUnique = false, Name = "IX_Evaluation_1")]
    public class Evaluation : Entity<long>
    {
        public long? PrevEvaluationId { get; set; }
        public long? NextEvaluationId { get; set; }
        [Required] public int TenantId { get; set; }
        [Required] public DateTime CreatedOnUtc { get; set; }
        [Required] public long CreatedById { get; set; }

        /// <summary>
        /// Stored in an nvarchar(128) column rather than the default numeric column for an enum.
        /// </summary>
        [Required]
        [Column(TypeName = "nvarchar(128)")]
        public LdiServiceKind ServiceKind { get; set; }

        [Required, MaxLength(256)]
        public string Identification { get; set; }
        public long? PersonId { get; set; }
        [MaxLength(256)]
        public string SearchedName { get; set; }
        [MaxLength(128)]
        public string SearchedDocument { get; set; }
        [MaxLength(128)]
        public string SearchedIdTributaria { get; set; }
        public bool IncludesOwnSources { get; set; }

        [Required]
        public int MatchCount { get; set; }

        /// <summary>
        /// Unlike EvaluationResult, SystemResult has no column type, so it keeps the default
        /// mapping for its type.
        /// </summary>
        [Required]
        public MatchResult SystemResult { get; set; }
        [Required]
        [Column(TypeName = "nvarchar(24)")]
        public EvaluationResultType EvaluationResult { get; set; }
        /// <summary>
        /// Both nullable, so a row can exist before anyone has evaluated it.
        /// </summary>
        public long? EvaluatedById { get; set; }
        public DateTime? EvaluatedOnUtc { get; set; }

        public User CreatedBy { get; set; }
        public User EvaluatedBy { get; set; }

        /// <summary>
        /// Only the forward link has a navigation; PrevEvaluationId is a bare id with no navigation
        /// here.
        /// </summary>
        public Evaluation NextEvaluation { get; set; }

        public ICollection<EvaluationMatch> Matches { get; set; }
        public ICollection<EvaluationBulletin> Bulletins { get; set; }
    }
}
