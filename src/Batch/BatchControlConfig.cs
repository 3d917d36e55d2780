/*
 * Stores one tenant's named batch control definition: the search configuration and segment it runs
 * against, which person fields it searches on, and serialized schedule, alert and company-filter
 * settings. ABP's full-audited base adds creation, modification and soft-delete tracking.
 */
using Abp.Domain.Entities.Auditing;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Peltafen.Compliance.LdiModule;

namespace Peltafen.Compliance.LdiModule.Batch
{
    /// <summary>
    /// The unique index covers Name then TenantId, so two tenants may reuse a name but one tenant
    /// may not. The index has no deleted flag, so soft-deleted rows still hold their name.
    /// </summary>
    [Table("BatchControlConfig", Schema = "Ldi")]
    [Index(nameof(Name), nameof(TenantId), Name = "UK_BatchControlConfig_1", IsUnique = true)]
    public class BatchControlConfig : FullAuditedEntity<long>
    {
        public int TenantId { get; set; }

        [Required]
        [MaxLength(50)]
        public string Name { get; set; }

        [Required]
        [MaxLength(128)]
        public string SegmentName { get; set; }

        [Required]
        public long SearchConfigurationId { get; set; }
        public SearchConfiguration SearchConfiguration { get; set; }

        public bool SearchName { get; set; }
        public bool SearchDocument { get; set; }
        public bool SearchIdTributaria { get; set; }
        /// <summary>
        /// Si se encuetra a true, busca solamente personas que no han sido buscadas desde la ultima fecha de novedad reportada.
        /// </summary>
        public bool SearchModifiedPeopleOnly { get; set; }

        public string SerializedScheduleConfiguration { get; set; }


        public string SerializedSourceKindAlertConfiguration { get; set; }

        public string SerializedFilterEmpresas { get; set; }

    }
}
