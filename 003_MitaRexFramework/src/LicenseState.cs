/*
 * Plain data holder for a license's usage state: first-use and last-check times, a use count and a
 * connection id.
 */
using System;
using MitaRex.Framework;

namespace MitaRex.Framework
{
    public class LicenseState
    {
        public DateTime FirstUse { get; set; }
        public DateTime LastValidation { get; set; }
        public bool IsDaylightSavingsTime { get; set; }
        public int Uses { get; set; }
        public DateTime LastIsGenuine { get; set; }
        public Guid ConnectionId { get; set; }
    }
}
