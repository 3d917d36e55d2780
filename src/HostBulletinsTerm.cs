/*
 * Lists bulletin search terms with an enabled flag; each term text is unique across the whole
 * table.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Peltafen.Compliance.LdiModule
{
    [Table(nameof(HostBulletinsTerm), Schema = nameof(Ldi))]
    [Index(nameof(Term), IsUnique = true, Name = "UK_" + nameof(HostBulletinsTerm) + "_1")]
    public class HostBulletinsTerm : Entity
    {
        [Required, MaxLength(128)]
        public string Term { get; set; }

        [Required]
        public bool IsEnabled { get; set; }
    }
}
