namespace Valnovex.RAD2D.Internal
{
    /// <summary>
    /// Single-character codes keep parameter kinds and passing methods short when written into a
    /// model; every code must stay unique within its group, and sRef is the only two-character one.
    /// </summary>
    public static class ConstantTypes
    {
        /// <summary>
        /// Equal to int.MinValue and int.MaxValue.
        /// </summary>
        public const int INT_MIN = int.MinValue;
        public const int INT_MAX = int.MaxValue;

        #region constants used in model building and for APIs
        /// <summary>		
        /// In - Parameter value passing method
        /// </summary>
        public const string sIn = "I";

        /// <summary>		
        /// Out - Parameter value passing method
        /// </summary>
        public const string sOut = "O";

        /// <summary>		
        /// Ref - Parameter value passing method
        /// </summary>
        public const string sRef = "RF";

        /// <summary>		
        /// Return - Parameter value passing method
        /// </summary>
        public const string sReturn = "R";

        /// <summary>		
        /// Object - Parameter type
        /// </summary>
        public const string sobject = "o";

        /// <summary>		
        /// String - Parameter type
        /// </summary>
        public const string sstring = "s";

        /// <summary>		
        /// Integer - Parameter type
        /// </summary>
        public const string sint = "i";

        /// <summary>
        /// Boolean - Parameter type
        /// </summary>
        public const string sbool = "b";

        /// <summary>		
        /// Double - Parameter type
        /// </summary>
        public const string sdouble = "d";

        /// <summary>		
        /// Null - Constant type used in model
        /// </summary>
        public const string snull = "null";

        /// <summary>		
        /// Short - Parameter type
        /// </summary>
        public const string sshort = "h";

        /// <summary>		
        /// Long - Parameter type
        /// </summary>
        public const string slong = "l";

        #endregion
    }
}
