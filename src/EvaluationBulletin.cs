/*
 * Maps a bulletin attached to an evaluation into the Ldi schema's EvaluationBulletin table, with
 * its URL, optional country, region and year, and highlighting and label text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Peltafen.Compliance.LdiModule
{
    [Table(nameof(EvaluationBulletin), Schema = nameof(Ldi))]
    [Index(nameof(EvaluationId), nameof(TenantId), IsUnique = false, Name = "IX_EvaluationBulletin_1")]
    public class EvaluationBulletin : Entity<long>
    {
        [Required] public int TenantId { get; set; }
        /// <summary>
        /// Foreign key to the owning Evaluation, paired with the Evaluation navigation below.
        /// </summary>
        [Required] public long EvaluationId { get; set; }
        [Required, MaxLength(1024)]
        public string Url { get; set; }
        /// <summary>
        /// Nullable, so a bulletin may have no country; by convention it backs the Country
        /// navigation.
        /// </summary>
        public int? CountryId { get; set; }
        /// <summary>
        /// Region is plain text, not a key to a HostBulletinsCountryRegion row.
        /// </summary>
        [MaxLength(128)]
        public string Region { get; set; }
        public int? Year { get; set; }
        [MaxLength(4000)]
        public string Highlighting { get; set; }
        [MaxLength(2000)]
        public string Labels { get; set; }

        public Evaluation Evaluation { get; set; }
        public HostBulletinsCountry Country { get; set; }
    }
}
