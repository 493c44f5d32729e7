// Stand-in for the scripts' hidden-string calls. It decodes nothing: each number becomes a
// neutral token, its own digits, so lists, child names and prefs keys still match each other.
namespace A
{
    public static class QD
    {
        public static string PP(int _id)
        {
            return _id.ToString();
        }
    }
}
