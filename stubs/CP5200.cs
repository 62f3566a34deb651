// Stand-in for the CP5200 LED controller DLL (a device that is not here): the four calls that
// MainForm makes. Each one succeeds, and the text sent to the sign is written to the console.
using System;
using System.Runtime.InteropServices;

namespace Multimedia_Win
{
    public static class CP5200
    {
        public static int CP5200_RS232_InitEx(IntPtr pComName, int nBaudrate, int nTimeout)
        {
            Console.WriteLine("LED COM {0} {1}", Marshal.PtrToStringAnsi(pComName), nBaudrate);
            return 1;
        }

        public static int CP5200_RS232_SendText(int nCardID, int nWndNo, IntPtr pText, int nTimeout, int nFontSize, int nSpeed, int nEffect, int nStayTime, int nAlignment)
        {
            Console.WriteLine("LED text {0}", Marshal.PtrToStringAnsi(pText));
            return 0;
        }

        public static int CP5200_Net_Init(uint dwIP, int nIPPort, uint dwIDCode, int nTimeout)
        {
            Console.WriteLine("LED net {0:X8}:{1}", dwIP, nIPPort);
            return 0;
        }

        public static int CP5200_Net_SendTagText(int nCardID, int nWndNo, IntPtr pText, int nTimeout, int nFontSize, int nSpeed, int nEffect, int nStayTime, int nAlignment)
        {
            Console.WriteLine("LED text {0}", Marshal.PtrToStringAnsi(pText));
            return 0;
        }
    }
}
