/*
 * Identifies a plugin by Id alone: Equals and GetHashCode ignore Name, so Id must be set before
 * comparing or hashing.
 */
namespace JalsaVex
{
    public class InfoPackage
    {
        public string Name { get; set; }
        public string Id { get; set; }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            InfoPackage other = obj as InfoPackage;
            return (other != null && other.Id.Equals(Id));
        }
    }
}
