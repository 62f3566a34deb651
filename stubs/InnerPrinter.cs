// Stand-in for the kiosk's built-in printer driver (a device that is not here). The program only
// constructs it.
namespace Multimedia_Win.Lib
{
    public class InnerPrinter
    {
    }
}
