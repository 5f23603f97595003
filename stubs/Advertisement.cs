// Stand-in for the ad service (not the ad service): it shows nothing and pays nothing; it counts the
// advertisements asked for and logs a line for each.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>Stand-in only: how many advertisements were asked for.</summary>
        public static int shown { get; private set; }

        public static void Show()
        {
            shown++;
            Debug.Log("Advertisement shown (ad stand-in: nothing is shown)");
        }
    }
}
