/*
 * Lists regions within a bulletin country, each with a code, a name and an enabled flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Peltafen.Compliance.LdiModule
{
    [Table(nameof(HostBulletinsCountryRegion), Schema = nameof(Ldi))]
    [Index(nameof(Code), nameof(CountryId), IsUnique = true, Name = "UK_" + nameof(HostBulletinsCountryRegion) + "_1")]
    [Index(nameof(Name), nameof(CountryId), IsUnique = true, Name = "UK_" + nameof(HostBulletinsCountryRegion) + "_2")]
    public class HostBulletinsCountryRegion : Entity
    {
        /// <summary>
        /// Range starting at 1 rejects zero and negative ids on validation; by convention it is the
        /// foreign key for Country.
        /// </summary>
        [Required, Range(1, int.MaxValue)]
        public int CountryId { get; set; }

        [Required, MaxLength(100)]
        public string Code { get; set; }

        [Required, MaxLength(128)]
        public string Name { get; set; }

        [Required]
        public bool IsEnabled { get; set; }

        public HostBulletinsCountry Country { get; set; }
    }
}
