/*
 * Integer codes for the kinds of data logged, with each value from 0 to 3 used once.
 */
namespace Valnovex.RAD2D.Logging
{
    /// <summary>
    /// List of Data types for Logging
    /// </summary>
    public static class RADDataTypes
	{
		public const int TYPE_DOBase = 0;
		/// <summary>
		/// Codes are not listed in numeric order.
		/// </summary>
		public const int TYPE_XY = 2;
		public const int TYPE_DOCollection = 1;
		public const int TYPE_Object = 3;
	}
}
