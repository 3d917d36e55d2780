/*
 * Defines the source catalogue and its kinds. HostSource rows belong to a tenant: Name and Caption
 * are each unique within a TenantId, and KindId links each to a HostSourceKind. HostSourceKind has
 * no tenant column, and its Code and Legend are unique table-wide. Kinds compare equal by Code, so
 * separately loaded or in-memory instances with the same code act as one in sets and dictionary
 * keys.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Peltafen.Compliance.LdiModule
{
    [Table(nameof(HostSource), Schema = nameof(Ldi))]
    [Index(nameof(Name), nameof(TenantId), IsUnique = true, Name = "UK_" + nameof(HostSource) + "_1")]
    [Index(nameof(Caption), nameof(TenantId), IsUnique = true, Name = "UK_" + nameof(HostSource) + "_2")]
    public class HostSource : Entity
    {
        [Required, MaxLength(100)]
        public string Name { get; set; }
        /// <summary>
        /// Range starting at 1 makes validation reject an unset zero KindId; by convention it is
        /// the foreign key for Kind.
        /// </summary>
        [Required, Range(1, int.MaxValue)]
        public int KindId { get; set; }
        [Required, MaxLength(255)]
        public string Caption { get; set; }
        [Required]
        public bool IsEnabled { get; set; }

        [MaxLength(4000)]
        public string Description { get; set; }
        [MaxLength(128)]
        public string RequiredFeature { get; set; }
        [MaxLength(4000)]
        public string LogoUrl { get; set; }

        [Required]
        public int TenantId { get; set; }
        public HostSourceKind Kind { get; set; }
    }

    [Table(nameof(HostSourceKind), Schema = nameof(Ldi))]
    [Index(nameof(Code), IsUnique = true, Name = "UK_" + nameof(HostSourceKind) + "_1")]
    [Index(nameof(Legend), IsUnique = true, Name = "UK_" + nameof(HostSourceKind) + "_2")]
    public class HostSourceKind : Entity, IEquatable<HostSourceKind>
    {
        [Required, MaxLength(5)]
        public string Code { get; set; }
        [Required, MaxLength(20)]
        public string Legend { get; set; }

        /// <summary>
        /// Two kinds are equal when they are the same instance or share a Code, which is unique
        /// across the catalogue. This lets a kind that is not yet saved match a stored one by Code.
        /// </summary>
        public bool Equals(HostSourceKind other)
        {
            return other is not null && (ReferenceEquals(this, other) || Code == other.Code);
        }

        /// <summary>
        /// Any object that is not a HostSourceKind becomes null here and compares unequal.
        /// </summary>
        public override bool Equals(object obj) => Equals(obj as HostSourceKind);
        /// <summary>
        /// Hashes Code alone to stay consistent with Equals; a null Code hashes to 0. Changing Code
        /// while the kind sits in a hash set or dictionary key would leave it under the old hash.
        /// </summary>
        public override int GetHashCode() => Code?.GetHashCode() ?? 0;
    }
}
