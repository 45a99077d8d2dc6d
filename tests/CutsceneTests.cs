/*
 * Plays cutscene events the way the sequencer would and checks the Lua and audio calls they make
 * and the background volume they leave behind. Each event is added to one shared "Cutscene" object
 * and set up through a callback. It is then fired, processed at half its Duration and ended, in
 * that order. Calls() returns the lines written since the last read and then clears them, so each
 * assertion sees only the calls made after the previous one.
 */
using System;
using System.IO;
using CheapUtil;
using UnityEngine;
using WellFired;
using Xunit;

/// <summary>Plays the sequencer's part: fires each event, runs it, ends it.</summary>
public class CutsceneTests : EngineTest
{
    /// <summary>
    /// xUnit makes a new instance of the class for each test, so each test gets its own "Cutscene"
    /// object. Dispose in EngineTest destroys the scene's root objects afterwards.
    /// </summary>
    private readonly GameObject cutscene = new GameObject("Cutscene");

    /// <summary>
    /// The component is attached before the setter runs, so settings go onto the live event. It is
    /// returned so that tests can read its instance ID or call it again.
    /// </summary>
    private T Add<T>(Action<T> set) where T : USEventBase
    {
        T e = cutscene.AddComponent<T>();
        set(e);
        return e;
    }

    /// <summary>
    /// ProcessEvent gets half of Duration as the running time, so an event whose Duration is 0 is
    /// processed at 0.
    /// </summary>
    private static void Play(USEventBase e)
    {
        e.FireEvent();
        e.ProcessEvent(e.Duration / 2);
        e.EndEvent();
    }

    [Fact]
    public void UIEventsReachTheLuaAssistOnFireAndEnd()
    {
        Play(Add<RT_DialogEvent>(e => { e.m_DialogID = 3; e.m_IsUser = true; }));
        Play(Add<RT_BubbleEvent>(e => { e.m_CharID = "c1"; e.m_DialogID = 4; e.m_Offset = new Vector3(1, 2, 3); }));
        Play(Add<RT_CVLable>(e => e.m_EffectID = 5));
        Play(Add<RT_CurtainEvent>(e => { }));
        Play(Add<RT_WhitescreenEvent>(e => e.m_FadeOutTime = 0.5f));
        Play(Add<RT_PlotSectionEvent>(e => e.m_AnimID = 6));
        // Duration 30 at time scale 2 shows up in StartQTE as 15, the duration divided by the
        // scale.
        Play(Add<RT_QTEEvent>(e => { e.m_ID = 7; e.Duration = 30; e.m_TimeScale = 2; }));
        Play(Add<RT_ShadowEvent>(e => { e.m_CharID = "c1"; e.m_Show = true; }));
        Play(Add<RT_ShowCGDanmus>(e => e.m_Segmentid = 8));
        // This event writes a line when fired and another when ended: the same prefab and key,
        // True then False, the fade-out 2, and a last argument of 1 then 2.
        RT_ShowUIPrefab prefab = Add<RT_ShowUIPrefab>(e => { e.m_PrefabID = 9; e.m_Type = RT_ShowUIPrefab.PrefabType.Animation; e.m_FadeoutDuration = 2; });
        Play(prefab);
        RT_LocationLable label = Add<RT_LocationLable>(e => e.m_PrefabID = 10);
        Play(label);
        // On fire the texture goes from clear to this red at half alpha. On end both colours
        // written are white.
        Play(Add<RT_ShowUITexture>(e => { e.m_TexID = 11; e.targetColor = new Color(1, 0, 0, 0.5f); }));
        Play(Add<RT_UICurtain>(e => { e.CurtainState = RT_UICurtain.CurtainType.Exit; e.AnimDuration = 0.5f; }));
        Play(Add<RT_SoundPlayer>(e => e.m_ID = 12));

        // The Lua lines carry the absolute value of the event's instance ID, which can be
        // negative, so the expected text is built the same way.
        int prefabKey = Math.Abs(prefab.GetInstanceID());
        int labelKey = Math.Abs(label.GetInstanceID());
        // Events that write two lines do so on fire and on end: the bubble shows then hides, and
        // the curtain and whitescreen go True then False. The whitescreen's closing line carries
        // its m_FadeOutTime of 0.5 where the opening one has 0.1.
        Assert.Equal(new[]
        {
            "lua RT_Assist.ShowDialog(3, True, 1, 1, True, False)",
            "lua RT_Assist.ShowBubble(c1, 4, (1.0, 2.0, 3.0))",
            "lua RT_Assist.HideBubble(c1, 4)",
            "lua RT_Assist.ShowCVEffect(5, (0.0, 0.0, 0.0))",
            "lua RT_Assist.SetCurtainState(True, 0.1, 1)",
            "lua RT_Assist.SetCurtainState(False, 0.1, 0)",
            "lua RT_Assist.SetWhitescreenState(True, 0.1, 1)",
            "lua RT_Assist.SetWhitescreenState(False, 0.5, 0)",
            "lua RT_Assist.ShowPlotSection(6)",
            "lua RT_Assist.StartQTE(7, (1.0, 1.0, 1.0), 2, 15)",
            "lua RT_Assist.SetModelShadowActive(c1, True)",
            "lua RT_Assist.ShowCGDanmus(8)",
            "lua RT_Assist.ShowUIPrefab(9, " + prefabKey + ", True, (0.0, 0.0, 0.0), 2, 1)",
            "lua RT_Assist.ShowUIPrefab(9, " + prefabKey + ", False, (0.0, 0.0, 0.0), 2, 2)",
            "lua RT_Assist.ShowUIPrefab(10, " + labelKey + ", True, (0.0, 0.0, 0.0), 3, 0)",
            "lua RT_Assist.ShowUITexture(11, RGBA(0.000, 0.000, 0.000, 0.000), RGBA(1.000, 0.000, 0.000, 0.500), True, (0.0, 0.0, 0.0))",
            "lua RT_Assist.ShowUITexture(11, RGBA(1.000, 1.000, 1.000, 1.000), RGBA(1.000, 1.000, 1.000, 1.000), False, (0.0, 0.0, 0.0))",
            "lua RT_Assist.ShowCurtain(False, 0.5)",
            "lua RT_Assist.PlaySound(12)",
        }, Calls());
    }

    [Fact]
    public void QTERealDurationIsDurationOverAFlooredTimeScale()
    {
        // A time scale of 0 is raised to 0.0001 and stored back, so the real duration is 30 /
        // 0.0001 = 300000. The precision of 1 decimal place absorbs float rounding.
        RT_QTEEvent qte = Add<RT_QTEEvent>(e => { e.Duration = 30; e.m_TimeScale = 0; });
        Assert.Equal(300000, qte.GetRealDuration(), 1);
        Assert.Equal(0.0001f, qte.m_TimeScale);
        qte.m_TimeScale = 2;
        // This is the inverse: a real duration of 15 at scale 2 sets Duration to 15 * 2 = 30.
        qte.SetRealDuration(15);
        Assert.Equal(30, qte.Duration);
    }

    [Fact]
    public void BackgroundMusicPlaysAndItsVolumeIsScaledThenRestored()
    {
        // The Resources stub finds a file by name with any extension and gives an AudioClip named
        // by the path for an .ogg, so an empty file is enough for the clip to load.
        string clip = Path.Combine(AppContext.BaseDirectory, "Resources", "Sound", "bgm_test.ogg");
        Directory.CreateDirectory(Path.GetDirectoryName(clip));
        File.WriteAllBytes(clip, new byte[0]);
        try
        {
            Play(Add<RT_BGMPlayer>(e => e.m_BGMPath = "Sound/bgm_test"));
            Assert.Equal(new[] { "audio Play(Sound/bgm_test, True)" }, Calls());
        }
        finally
        {
            // Deleting in finally keeps a failed assertion from leaving the file for later tests.
            File.Delete(clip);
        }

        CheapAudioManager.Instance.SetBGVolumn(0.8f, true);
        RT_BGMVolume volume = Add<RT_BGMVolume>(e => e.m_Volume = 40);
        // A newly added volume event has a Duration of 1.
        Assert.Equal(1, volume.Duration);
        volume.FireEvent();
        // m_Volume is a percentage of full volume, not of the current one: 40 gives 0.4, not 0.8 *
        // 0.4. EndEvent puts back the 0.8 set before firing.
        Assert.Equal(0.4f, CheapAudioManager.Instance.GetBGVolume(), 5);
        volume.EndEvent();
        Assert.Equal(0.8f, CheapAudioManager.Instance.GetBGVolume(), 5);
        volume.m_Volume = 150;
        volume.FireEvent();
        // 150 percent is capped at full volume, 1.
        Assert.Equal(1, CheapAudioManager.Instance.GetBGVolume());
    }
}
