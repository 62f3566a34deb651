using System;

namespace Multimedia_Win
{
    public class Comm_Class
    {
        /// <summary>
        /// Gives the number as the boards show it: zero-padded to five digits, so "7" becomes
        /// "00007", the same form as the "00000" placeholders.
        /// </summary>
        public static string Return_Number(string _Number)
        {
            return _Number.Trim().PadLeft(5, '0');
        }

        public class BeepUp
        {
            public static void Beep(int _Frequency, int _Duration)
            {
                Console.Beep(_Frequency, _Duration);
            }
        }
    }
}
