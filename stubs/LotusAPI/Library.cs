// Stand-in for LotusAPI.Library (outside library, see README): the library's start-up call.
namespace LotusAPI
{
    public static class Library
    {
        /// <summary>One-time start-up; this stand-in has nothing to prepare and only logs it.</summary>
        public static void Initialize()
        {
            Logger.Debug("LotusAPI " + typeof(Library).Assembly.GetName().Version + " initialized");
        }
    }
}
