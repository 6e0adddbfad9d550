namespace Valnovex.RAD2D.Logging
{
    /// <summary>
    /// Internal Class to be used by the whole RAD Framework to avoid the hard-coding of any
    /// of the Data type descriptions used for the various RAD entities.
    /// </summary>
    public static class RADDataTypes
    {
        /// <summary>
        /// Data Type for DOBase objects
        /// </summary>
        public const int TYPE_DOBase = 0;

        /// <summary>
        /// Data Type for DOCollections objects
        /// </summary>
        public const int TYPE_DOCollection = 1;

        /// <summary>
        /// Data Type for DOPoints objects
        /// </summary>
        public const int TYPE_XY = 2;

        /// <summary>
        /// Data Type for Object type
        /// </summary>
        public const int TYPE_Object = 3;
    }
}
