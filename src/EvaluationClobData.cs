/*
 * Keeps an evaluation's long text, the opinion and two serialized search requests, in a separate
 * row keyed by the evaluation's id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Peltafen.Compliance.LdiModule
{
    [Table(nameof(EvaluationClobData), Schema = nameof(Ldi))]
    public class EvaluationClobData
    {
        [Required] public int TenantId { get; set; }
        /// <summary>
        /// DatabaseGeneratedOption.None means the caller must set EvaluationId before insert, and
        /// the key allows at most one row per evaluation.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Required] public long EvaluationId { get; set; }
        public string Opinion { get; set; }
        public string SerializedSourcesSearchRequest { get; set; }
        public string SerializedBulletinsSearchRequest { get; set; }
    }
}
