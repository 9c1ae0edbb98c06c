using System;

namespace Generic_RFID.Annotations
{
    /// <summary>
    /// Marks a member that is used without a visible caller (for example through data binding).
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}
