// Stand-in for the obfuscated build's own string table, which is not part of this repository.
// It decodes nothing and holds no text: the string members return "" and the flag returns false,
// so whatever needs these strings (the connection string, the SQL, the fee screen) cannot work.
namespace Resources
{
    public static class StringTable
    {
        public static string Get(int index)
        {
            return "";
        }

        public static string kwRDdfXfFS(int index)
        {
            return "";
        }

        public static bool PlsDseEhZM(int index)
        {
            return false;
        }
    }
}
