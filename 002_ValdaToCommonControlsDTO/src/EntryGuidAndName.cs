/*
 * Pairs a name with a GUID string, treating entries as equal when their GUID strings match,
 * whatever their names.
 */
using System;

namespace ValdaTo.CommonControls.DTO
{
    public class EntryGuidAndName : IEquatable<EntryGuidAndName>
    {
        public string Guid { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name + " - " + Guid;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EntryGuidAndName);
        }

        public bool Equals(EntryGuidAndName other)
        {
            // Only GUIDs are compared, so two entries whose GUIDs are both null also count as
            // equal.
            return other != null && Guid == other.Guid;
        }

        public override int GetHashCode()
        {
            // Hashes the GUID alone to stay consistent with Equals; a null GUID gives 0.
            return Guid?.GetHashCode() ?? 0;
        }
    }
}
