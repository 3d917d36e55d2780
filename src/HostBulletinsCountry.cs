/*
 * Lists the countries used for bulletins, each with a code, a name and an enabled flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Peltafen.Compliance.LdiModule
{
    [Table(nameof(HostBulletinsCountry), Schema = nameof(Ldi))]
    [Index(nameof(Code), IsUnique = true, Name = "UK_" + nameof(HostBulletinsCountry) + "_1")]
    [Index(nameof(Name), IsUnique = true, Name = "UK_" + nameof(HostBulletinsCountry) + "_2")]
    public class HostBulletinsCountry : Entity
    {
        [Required, MaxLength(10)]
        public string Code { get; set; }

        [Required, MaxLength(128)]
        public string Name { get; set; }

        [Required]
        public bool IsEnabled { get; set; }
    }
}
