using System.Collections.Generic;

namespace CsNet
{
    /// <summary>
    /// The link's settings by key.
    /// </summary>
    public static class LinkSettings
    {
        // 100: the keepalive's protocol type.
        private static Dictionary<int, int> settings = new Dictionary<int, int>
        {
            { 100, 100 },
        };

        public static int Get(int key)
        {
            int value;
            if (!settings.TryGetValue(key, out value))
            {
                throw new KeyNotFoundException("LinkSettings: no setting " + key);
            }
            return value;
        }
    }
} // namespace CsNet
