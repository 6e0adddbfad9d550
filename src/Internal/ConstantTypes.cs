/*
 * Shared constants that name parameter directions, common value types and the 32-bit integer
 * limits.
 */
namespace Valnovex.RAD2D.Internal
{
    public static class ConstantTypes
    {
        /// <summary>
        /// Equal to the bounds of System.Int32.
        /// </summary>
        public const int INT_MIN = int.MinValue;
        public const int INT_MAX = int.MaxValue;

        // Parameter directions

        public const string sIn = "In";
        public const string sOut = "Out";
        public const string sRef = "Ref";
        public const string sReturn = "Return";

        // Types
        public const string sobject = "object";
        /// <summary>
        /// Full .NET type names, except sobject and snull, which are short lowercase words.
        /// </summary>
        public const string sstring = "System.String";
        public const string sint = "System.Int32";
        public const string sbool = "System.Boolean";
        public const string sdouble = "System.Double";
        public const string snull = "null";
        public const string sshort = "System.Int16";
        public const string slong = "System.Int64";
    }
}
