/*
 * Defines integer constants for six named font matrices: a width and height for each, plus a first
 * and last character code.
 */
namespace LCD
{
    partial class Matrix
    {
        internal const int HITACHI_WIDTH = 5;
        internal const int HITACHI_HEIGHT = 7;
        internal const int HITACHI2_WIDTH = 5;
        internal const int HITACHI2_HEIGHT = 10;
        internal const int MAT5X8_WIDTH = 5;
        internal const int MAT5X8_HEIGHT = 8;
        internal const int MAT7X9_WIDTH = 7;
        internal const int MAT7X9_HEIGHT = 9;
        /// <summary>
        /// The largest grid here is 9 by 12, or 108 cells, against 35 for each 5 by 7 pair.
        /// </summary>
        internal const int MAT9X12_WIDTH = 9;
        internal const int MAT9X12_HEIGHT = 12;
        internal const int HITACHI_FIRST = 32;
        internal const int HITACHI_LAST = 223;
        internal const int HITACHI2_FIRST = 32;
        internal const int HITACHI2_LAST = 223;
        internal const int MAT5X8_FIRST = 32;
        internal const int MAT5X8_LAST = 126;
        internal const int MAT7X9_FIRST = 32;
        internal const int MAT7X9_LAST = 126;
        internal const int MAT9X12_FIRST = 32;
        internal const int MAT9X12_LAST = 126;
        /// <summary>
        /// The other sets start at code 32, while this pair spans 0 to 255, the full range of an
        /// unsigned byte.
        /// </summary>
        internal const int DOS5X7_FIRST = 0;
        internal const int DOS5X7_LAST = 255;
        internal const int DOS5X7_WIDTH = 5;
        internal const int DOS5X7_HEIGHT = 7;
    }
}
