using UnityEngine;

namespace RealTimeAnim
{
    /// <summary>
    /// The cutscene's UI and sound, which the Lua module "RT_Assist" runs: each call is handed
    /// to its Lua function of the same name with the same arguments.
    /// </summary>
    public static class RT_Assist
    {
        private static void CallLua(string function, params object[] args)
        {
            LuaScriptMgr.Instance.CallLuaFunction("RT_Assist." + function, args);
        }

        public static void ShowDialog(int dialogID, bool show, int shapeID, int orientation, bool isUser, bool isClickNext)
        {
            CallLua("ShowDialog", dialogID, show, shapeID, orientation, isUser, isClickNext);
        }

        public static void ShowBubble(string charID, int dialogID, Vector3 offset)
        {
            CallLua("ShowBubble", charID, dialogID, offset);
        }

        public static void HideBubble(string charID, int dialogID)
        {
            CallLua("HideBubble", charID, dialogID);
        }

        public static void ShowCVEffect(int effectID, Vector3 position)
        {
            CallLua("ShowCVEffect", effectID, position);
        }

        public static void SetCurtainState(bool show, float fadeTime, float alpha)
        {
            CallLua("SetCurtainState", show, fadeTime, alpha);
        }

        public static void SetWhitescreenState(bool show, float fadeTime, float alpha)
        {
            CallLua("SetWhitescreenState", show, fadeTime, alpha);
        }

        public static void ShowPlotSection(int animID)
        {
            CallLua("ShowPlotSection", animID);
        }

        public static void StartQTE(int id, Vector3 position, float timeScale, float realDuration)
        {
            CallLua("StartQTE", id, position, timeScale, realDuration);
        }

        public static void SetModelShadowActive(string charID, bool show)
        {
            CallLua("SetModelShadowActive", charID, show);
        }

        public static void ShowCGDanmus(int segmentID)
        {
            CallLua("ShowCGDanmus", segmentID);
        }

        public static void ShowUIPrefab(int prefabID, int key, bool show, Vector3 position, int type, float fadeDuration)
        {
            CallLua("ShowUIPrefab", prefabID, key, show, position, type, fadeDuration);
        }

        public static void ShowUITexture(int texID, Color originColor, Color targetColor, bool show, Vector3 position)
        {
            CallLua("ShowUITexture", texID, originColor, targetColor, show, position);
        }

        public static void ShowCurtain(bool enter, float duration)
        {
            CallLua("ShowCurtain", enter, duration);
        }

        public static void PlaySound(int id)
        {
            CallLua("PlaySound", id);
        }
    }
}
