using System;

namespace Wayfinder.Models
{
    /// <summary>
    /// Preserve Value and prevent it from being linked away
    /// </summary>
    public sealed class PreserveAttribute : Attribute
    {
        /// <summary>
        /// The linker matches this attribute by name, so keep it named PreserveAttribute.
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }
}
