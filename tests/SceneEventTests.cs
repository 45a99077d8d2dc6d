/*
 * Fires each scene-acting sequencer event by hand and checks its effect on animators, cameras,
 * material alpha, fog and shaders. Effects that last over time are advanced with Frame or with
 * explicit ProcessEvent calls. Animator calls are read back through Calls().
 */
using System.Linq;
using RealTimeAnim;
using UnityEngine;
using Xunit;

/// <summary>Plays the sequencer's part for the events that act on the scene.</summary>
public class SceneEventTests : EngineTest
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from a fresh actor.
    /// </summary>
    private readonly GameObject actor = new GameObject("Actor");

    private static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    [Fact]
    public void AnimatorStateCrossFadesOrPlaysAndTriggerReachesAChild()
    {
        RT_AnimatorStatePlayer player = actor.AddComponent<RT_AnimatorStatePlayer>();
        player.AffectedObject = actor;
        // With no state name and no Animator, this fire is expected to record nothing. The same
        // holds for the next fire, which has a name but still no Animator.
        player.FireEvent();
        player.m_State = "Run";
        player.FireEvent();
        actor.AddComponent<Animator>();
        // This fire uses the default transition of 0.02 s on layer 0, which gives the CrossFade
        // entry.
        player.FireEvent();
        player.m_TransationDuation = 0;
        player.m_Layer = 1;
        // A zero duration is expected to switch to Play on the chosen layer.
        player.FireEvent();

        GameObject rig = new GameObject("Rig");
        // The Animator sits on a child of the affected object, so the trigger has to search below
        // it.
        Child(rig, "Body").AddComponent<Animator>();
        RT_AnimatorTriger trigger = actor.AddComponent<RT_AnimatorTriger>();
        trigger.AffectedObject = rig;
        trigger.TrigerName = "Jump";
        trigger.FireEvent();
        Assert.Equal(new[] { "animator CrossFade(Run, 0.02, 0)", "animator Play(Run, 1)", "animator SetTrigger(Jump)" }, Calls());
    }

    [Fact]
    public void CameraCutTurnsOnlyThatCameraOn()
    {
        Camera[] cameras = { Child(actor, "Cam0").AddComponent<Camera>(), Child(actor, "Cam1").AddComponent<Camera>() };
        actor.AddComponent<RT_CamerasController>().m_Cameras = cameras;
        RT_CameraCut cut = actor.AddComponent<RT_CameraCut>();
        cut.AffectedObject = actor;
        cut.m_CameraIndex = 1;
        cut.FireEvent();
        Assert.False(cameras[0].enabled);
        Assert.True(cameras[1].enabled);
    }

    [Fact]
    public void CameraShakeMovesTheMainCameraAndEndsWhereItBegan()
    {
        GameObject camera = Child(actor, "Main Camera");
        camera.AddComponent<Camera>();
        Vector3 start = new Vector3(1, 2, 3);
        camera.transform.position = start;
        actor.AddComponent<RT_CameraShakeEvent>().FireEvent();

        bool moved = false;
        // 100 frames of 0.005 s cover half a second.
        for (int frame = 0; frame < 100; frame++)
        {
            Frame(camera, 0.005f);
            moved |= !camera.transform.position.Equals(start);
        }
        Assert.True(moved);
        // Once the shake ends, the camera is expected back at its start position with zero
        // rotation and the helper component removed.
        Assert.Equal(start, camera.transform.position);
        Assert.Equal(Vector3.zero, camera.transform.eulerAngles);
        Assert.Null(camera.GetComponent<RT_CameraShake>());
    }

    [Fact]
    public void TargetAlphaFadesOverItsDuration()
    {
        Material material = new Material(new Shader());
        material.SetFloat("_Alpha", 1);
        Child(actor, "Mesh").AddComponent<Renderer>().material = material;
        RT_ChangeTargetAlpha change = actor.AddComponent<RT_ChangeTargetAlpha>();
        change.AffectedObject = actor;
        change.AlphaDuration = 1;
        change.FireEvent();

        Frame(actor, 0.25f);
        // A quarter of the one-second duration takes alpha from 1 to 0.75.
        Assert.Equal(0.75f, material.GetFloat("_Alpha"), 5);
        // Overshooting the duration is expected to clamp alpha at 0.
        Frame(actor, 1);
        Assert.Equal(0, material.GetFloat("_Alpha"));
        Assert.Null(actor.GetComponent<RTATools_ModifyMaterialsAlpha>());
    }

    [Fact]
    public void FogIsSetOnFireAndItsColourBlendsAcrossTheEvent()
    {
        RT_FogEvent fog = actor.AddComponent<RT_FogEvent>();
        fog.fogColor = Color.white;
        fog.startDitance = 10;
        fog.endDistance = 50;
        fog.fogMode = FogMode.Exponential;
        fog.Duration = 4;
        RenderSettings.fogColor = Color.clear;
        try
        {
            fog.FireEvent();
            // One second of the four-second event blends a quarter of the way from clear to white,
            // so every channel is 0.25.
            fog.ProcessEvent(1);
            Assert.True(RenderSettings.fog);
            Assert.Equal(new Color(0.25f, 0.25f, 0.25f, 0.25f), RenderSettings.fogColor);
            Assert.Equal(10, RenderSettings.fogStartDistance);
            Assert.Equal(50, RenderSettings.fogEndDistance);
            Assert.Equal(FogMode.Exponential, RenderSettings.fogMode);

            fog.UseFog = false;
            fog.FireEvent();
            // With UseFog off, fog is turned off and the expected colour stays at 0.25.
            fog.ProcessEvent(4);
            Assert.False(RenderSettings.fog);
            Assert.Equal(new Color(0.25f, 0.25f, 0.25f, 0.25f), RenderSettings.fogColor);
        }
        finally
        {
            // RenderSettings is global, so it is reset even when an assertion fails.
            RenderSettings.fog = false;
            RenderSettings.fogColor = Color.clear;
        }
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ReplacedShaderFollowsTheClampedCurveAndIsRestored(bool restore)
    {
        Shader original = new Shader { name = "original" };
        Material[] materials = { new Material(original) { name = "skin" }, new Material(original) { name = "hair" } };
        // The renderer sits two levels below the actor, so the event has to search the whole
        // hierarchy.
        Child(Child(actor, "Body"), "Mesh").AddComponent<SkinnedMeshRenderer>().materials = materials;
        RT_ReplaceShader replace = actor.AddComponent<RT_ReplaceShader>();
        replace.AffectedObject = actor;
        replace.Duration = 2;
        // The curve runs from -1 to 2 over normalized time, so its value is -1 + 3t.
        replace.curve = AnimationCurve.Linear(0, -1, 1, 2);
        replace.IsRestore = restore;

        replace.FireEvent();
        Assert.All(materials, m => Assert.Equal("shader/particle/particlezwriteon", m.shader.name));
        // 0.5 of the 2-second duration gives t 0.25 and a curve value of -0.25, which is clamped
        // up to 0.
        replace.ProcessEvent(0.5f);
        Assert.Equal(0, materials[0].GetFloat("_Alpha"));
        replace.ProcessEvent(1);
        Assert.Equal(0.5f, materials[1].GetFloat("_Alpha"));
        // t 0.75 gives 1.25, which is clamped down to 1.
        replace.ProcessEvent(1.5f);
        Assert.Equal(1, materials[0].GetFloat("_Alpha"));
        // This step sets alpha back to 0.5 before the event ends. Without restore that value
        // remains, while restore brings back the original shader and an alpha of 1.
        replace.ProcessEvent(1);
        replace.EndEvent();

        Assert.Equal(restore ? "original" : "shader/particle/particlezwriteon", materials[1].shader.name);
        Assert.Equal(restore ? 1 : 0.5f, materials.Select(m => m.GetFloat("_Alpha")).Distinct().Single());

        // This event has no AffectedObject, and its fire and end are expected to complete without
        // throwing.
        RT_ReplaceShader noTarget = actor.AddComponent<RT_ReplaceShader>();
        noTarget.IsRestore = restore;
        noTarget.FireEvent();
        noTarget.EndEvent();
    }
}
