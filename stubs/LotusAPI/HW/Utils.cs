// Stand-in for LotusAPI.HW.Utils (a camera helper of the outside library, see README): transport settings for a set of cameras.
namespace LotusAPI.HW
{
    public static class Utils
    {
        /// <summary>Sets the packet size and the bandwidth reserve of every camera.</summary>
        public static void OptimizeBandwidth(CameraDevice[] cams, int packetSize, int bandwidthReservePercent)
        {
            foreach (var cam in cams)
            {
                cam.PacketSize = packetSize;
                cam.BandwidthReservePercent = bandwidthReservePercent;
            }
        }
    }
}
