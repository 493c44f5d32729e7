// Stand-in for the scripts' hidden-string calls. It decodes nothing: each number becomes a
// neutral token, its own digits, so lists, child names and prefs keys still match each other.
using System.Collections.Generic;
using System.Linq;

namespace A
{
    public static class QD
    {
        public static string PP(int _id)
        {
            return _id.ToString();
        }
    }

    public static class ZL
    {
        /// <summary>True when the sequence is null or empty.</summary>
        public static bool PP<T>(IEnumerable<T> _items)
        {
            return _items == null || !_items.Any();
        }
    }
}
