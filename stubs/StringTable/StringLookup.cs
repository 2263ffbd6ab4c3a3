// Stand-in for the string table that an obfuscation step supplies: it decodes nothing and
// returns the id itself as decimal text (57316 gives "57316").
namespace StringTable
{
    internal class StringLookup
    {
        internal static string kDei9cIhG(int id)
        {
            return id.ToString();
        }
    }
}
