namespace SeltaRa
{
    using System;

    /// <summary>
    /// Status codes kept as ints: 0 and 1 are false and true, 2 to 6 are the other outcomes.
    /// </summary>
    public static class BoolINT
    {
        public static int False = 0;
        public static int True = 1;
        public static int NoFound = 2;
        public static int AsError = 3;
        public static int Exception = 4;
        public static int AlreadyExists = 5;
        public static int Available = 6;
    }
}
