/*
 * Stores a short text tag owned by one user in one tenant.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Abp.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Peltafen.Compliance.LdiModule
{
    /// <summary>
    /// The unique index stops a user from repeating a Value within a tenant, while different users
    /// may share the same Value.
    /// </summary>
    [Table("Tag", Schema="Ldi")]
    [Index(nameof(Value), nameof(UserId), nameof(TenantId), Name = "UX_Tag_TenantId_UserId_Value", IsUnique =true)]
    public class Tag : Entity<long>
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int TenantId { get; set; }

        [Required]
        [Range(1, long.MaxValue)]
        public long UserId { get; set; }

        [Required]
        [MaxLength(30)]
        public string Value { get; set; }
    }
}
