/*
 * Guid-keyed byte payload with required Bytes, referenced by alert attachments.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Abp.Domain.Entities;

namespace Peltafen.Compliance.Storage
{
    public class BinaryObject : Entity<Guid>
    {
        [Required]
        public byte[] Bytes { get; set; }
    }
}
