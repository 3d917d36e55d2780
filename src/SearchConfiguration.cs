 /*
  * Maps a named search configuration for a tenant, with a default flag, two similarity factors
  * between 0 and 100, a name-and-document requirement, and serialized source and bulletin
  * settings.
  */
 using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;
using Microsoft.EntityFrameworkCore;

namespace Peltafen.Compliance.LdiModule
{
    /// <summary>
    /// Literal table and schema names give the same result as the nameof form used by the other
    /// entities.
    /// </summary>
    [Table("SearchConfiguration", Schema = "Ldi")]
    [Index(nameof(Name), nameof(TenantId), IsUnique = true, Name = "UK_SearchConfiguration")]
    public class SearchConfiguration: Entity<long>
    {
        [Required]
        public int TenantId { get; set; }

        [Required, MaxLength(50)]
        public string Name { get; set; }

        /// <summary>
        /// No index covers IsDefault; only Name is unique within a tenant.
        /// </summary>
        public bool IsDefault { get; set; }
        /// <summary>
        /// Range only applies during DataAnnotations validation; the column itself is a plain int.
        /// </summary>
        [Required, Range(0, 100)]
        public int FactorSimilitud { get; set; }
        [Required, Range(0, 100)]
        public int FactorSimilitudInverso { get; set; }

        [Required]
        public bool RequireNameAndDocument { get; set; }

        public string SerializedSources { get; set; }

        public string BulletinsSearchConfig { get; set; }
    }
}
