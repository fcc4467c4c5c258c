// Stand-in for the LotusAPI.Utils namespace (outside library, see README): the program imports it but uses no member.
namespace LotusAPI.Utils
{
    /// <summary>Keeps the namespace present; nothing in it is used.</summary>
    public static class NamespaceMarker
    {
    }
}
