/*
 * Exercises the camera image effects in a test world: each test builds a fresh world with a tagged
 * main camera through NewCamera, adds effect components, steps frames with Host and inspects the
 * recorded Graphics.Blits, materials, shader keywords and textures. Private fields are read by
 * reflection through Field, and private ColorSuite methods are invoked through Call. The
 * colour-space and resources-path tests restore the shared setting they change in a finally block.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class PostEffectTests : WorldTest
{
	/// <summary>
	/// Covers instance and static members of any visibility, so one flag set finds private fields
	/// as well as private static methods such as EncodeRGBM.
	/// </summary>
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

	/// <summary>
	/// Looks the field up by name on the runtime type of obj and casts its value to T; a misspelt
	/// name makes GetField return null, and the GetValue call then throws.
	/// </summary>
	static T Field<T>(object obj, string name)
	{
		return (T)obj.GetType().GetField(name, Any).GetValue(obj);
	}

	/// <summary>
	/// Always resolves the method on ColorSuite whatever obj is, so obj is the instance for
	/// instance methods and null for static ones; the boxed args must match the parameter types,
	/// for example floats rather than doubles.
	/// </summary>
	static object Call(object obj, string name, params object[] args)
	{
		return typeof(ColorSuite).GetMethod(name, Any).Invoke(obj, args);
	}

	/// <summary>
	/// Resets the world and fixes captureFramerate at 10, so every frame advances game time by
	/// exactly 0.1 s; the MainCamera tag is what lets Camera.main find this camera.
	/// </summary>
	static Camera NewCamera()
	{
		TestWorld.New();
		Time.captureFramerate = 10;
		var go = new GameObject("Main Camera") { tag = "MainCamera" };
		return go.AddComponent<Camera>();
	}

	[Fact]
	public void ColorSuiteGradesThroughItsLutAndBlendsPresetsOverTime()
	{
		var suite = NewCamera().gameObject.AddComponent<ColorSuite>();
		// The material and LUT are expected to exist after the first frame, which is why the
		// private fields are read only now.
		Host.Frame();
		Assert.Equal("TimeCourseData2", suite.m_ColorSuite1.name);
		var material = Field<Material>(suite, "_material");
		var lut = Field<Texture2D>(suite, "_lutTexture");
		Assert.Same(material, Graphics.Blits.Single().material);
		Assert.Same(lut, material.GetTexture("_Curves"));
		Assert.Equal(512, lut.width);
		Assert.False(material.IsKeywordEnabled("BALANCING_ON"));
		Assert.Equal(new Color(1, 1, 1, 1), lut.GetPixel(511, 0));
		// No frame runs between the assignment and the next check, so assigning redCurve must
		// rebuild the LUT at once; the curve ends at 0.5, and that value shows in the red channel
		// at x 511.
		suite.redCurve = AnimationCurve.Linear(0f, 0f, 1f, 0.5f);
		Assert.Equal(new Color(0.5f, 1f, 1f, 1f), lut.GetPixel(511, 0));

		suite.TimeCourse_Start(ColorSuite.eAnimMode.e01_02);
		// At 0.1 s a frame, 50 frames are 5 s of game time, and the slider is expected halfway at
		// 0.5.
		Host.RunFrames(50);
		Assert.Equal(0.5f, suite.m_Slider, 3);
		// While a blend runs, the draw uses the second material, which mixes in the next preset's
		// LUT by _Slider.
		var material2 = Field<Material>(suite, "_material2");
		Assert.Same(material2, Graphics.Blits.Single().material);
		Assert.Equal(0.5f, material2.GetFloat("_Slider"), 3);
		Assert.True(material2.IsKeywordEnabled("BALANCING_ON"));
		Assert.Same(suite.m_lutTextures[1], material2.GetTexture("_Curves2"));

		// The first call pauses and the second resumes: 20 paused frames leave the slider at 0.5,
		// and 50 more frames reach exactly 1, so the value is held at the end.
		suite.TimeCourse_Paues();
		Host.RunFrames(20);
		Assert.Equal(0.5f, suite.m_Slider, 3);
		suite.TimeCourse_Paues();
		Host.RunFrames(50);
		Assert.Equal(1f, suite.m_Slider);
		// After the blend, the suite is back in NORMAL mode and has taken the preset's colorTemp
		// of 0.4; on the next frame the first material turns balancing on, which was off at the
		// start.
		Assert.Equal(ColorSuite.eShaderMode.NORMAL, suite.m_eShaderMode);
		Assert.Equal(0.4f, suite.colorTemp);
		Host.Frame();
		Assert.True(material.IsKeywordEnabled("BALANCING_ON"));
		Assert.True(material.IsKeywordEnabled("DITHER_ORDERED"));

		// The Canvas object must exist first, because the debug image is expected under it as
		// DebugTextureObj, showing LUT 0 until another index is chosen.
		var canvas = new GameObject("Canvas");
		suite.SetDebugTextureDraw();
		var image = canvas.transform.Find("DebugTextureObj").GetComponent<UnityEngine.UI.RawImage>();
		Assert.Same(suite.m_lutTextures[0], image.texture);
		suite.SetDebugTextureDrawNo(2);
		Assert.Same(suite.m_lutTextures[2], image.texture);
		// Unity destroys objects at the end of the frame, so the child count is checked only after
		// one more frame.
		suite.ReSetDebugTextureDraw();
		Host.Frame();
		Assert.Equal(0, canvas.transform.childCount);
	}

	[Fact]
	public void EncodeRgbmAndColourBalance()
	{
		// The multiplier is the largest channel rounded up to a 1/255 step: 0.5 gives 128/255,
		// about 0.50196, and red becomes 0.5 / 0.50196, about 0.996.
		var rgbm = (Color)Call(null, "EncodeRGBM", 0.5f, 0.25f, 0f);
		Assert.Equal(128 / 255f, rgbm.a, 5);
		Assert.Equal(0.996f, rgbm.r, 3);
		// All-zero input still yields the lowest step of 1/255 as the multiplier, rather than
		// zero.
		Assert.Equal(1 / 255f, ((Color)Call(null, "EncodeRGBM", 0f, 0f, 0f)).a, 5);

		var suite = NewCamera().gameObject.AddComponent<ColorSuite>();
		// Zero temperature and zero tint must leave the red and blue scales at 1.
		var neutral = (Vector3)Call(suite, "CalculateColorBalance", 0f, 0f);
		Assert.Equal(1f, neutral.x, 2);
		Assert.Equal(1f, neutral.z, 2);
		var warm = (Vector3)Call(suite, "CalculateColorBalance", 1f, 0f);
		var cool = (Vector3)Call(suite, "CalculateColorBalance", -1f, 0f);
		// A positive temperature warms (less blue); a negative one cools twice as far.
		Assert.True(warm.x > 1f && warm.z < 1f && cool.z > 1f);
		Assert.True(cool.z - 1f > 2f * (1f - warm.z));
	}

	[Fact]
	public void ColorSuiteKeywordBranchesAndPresetPairs()
	{
		var suite = NewCamera().gameObject.AddComponent<ColorSuite>();
		suite.m_lutTextures = new Texture2D[0];
		Host.Frame();
		var material = Field<Material>(suite, "_material");
		// In gamma space, tone mapping is requested but its keyword stays off, while the dither
		// choice is applied.
		suite.toneMapping = true;
		suite.ditherMode = ColorSuite.DitherMode.Triangular;
		Host.Frame();
		Assert.False(material.IsKeywordEnabled("TONEMAPPING_ON"));
		Assert.False(material.IsKeywordEnabled("COLORSPACE_LINEAR"));
		Assert.True(material.IsKeywordEnabled("DITHER_TRIANGULAR"));
		// Only after a frame in linear space do TONEMAPPING_ON and COLORSPACE_LINEAR appear; the
		// finally block restores gamma even when that frame throws.
		QualitySettings.activeColorSpace = ColorSpace.Linear;
		try
		{
			Host.Frame();
		}
		finally
		{
			QualitySettings.activeColorSpace = ColorSpace.Gamma;
		}
		Assert.True(material.IsKeywordEnabled("TONEMAPPING_ON"));
		Assert.True(material.IsKeywordEnabled("COLORSPACE_LINEAR"));

		// EX mode draws nothing until a pair is chosen; each number picks its pair, others keep it.
		suite.m_eShaderMode = ColorSuite.eShaderMode.EX;
		Host.Frame();
		Assert.Empty(Graphics.Blits);
		// Each row is the number passed, then the indices expected in LUT slots 0 and 1; the row
		// for 7 expects the pair left by 2.
		foreach (var pair in new[] { new[] { 0, 0, 1 }, new[] { 1, 1, 2 }, new[] { 2, 2, 0 }, new[] { 7, 2, 0 } })
		{
			suite.TimeCourse_SetData2(pair[0]);
			Assert.Same(suite.m_lutTextures[pair[1]], suite.m_lutTexture[0]);
			Assert.Same(suite.m_lutTextures[pair[2]], suite.m_lutTexture[1]);
		}
	}

	[Fact]
	public void PostEffectManagerPutsEffectsOnTheCameraInOrderAndTunesThem()
	{
		var camera = NewCamera();
		var manager = new GameObject("PostEffects").AddComponent<PostEffectManager>();
		// Resetting twice must still leave six effects, not twelve, in this fixed order.
		manager.Reset(camera);
		manager.Reset(camera);
		var effects = camera.gameObject.GetComponents<MonoBehaviour>();
		Assert.Equal(new[] { "GarnorexBloom", "GarnorexDepthOfField", "ColorSuite", "SimplePixelizer", "CC_RadialBlur", "CC_ContrastVignette" },
			effects.Select(x => x.GetType().Name));
		// By default, only bloom and the contrast vignette start enabled.
		Assert.Equal(new[] { true, false, false, false, false, true }, effects.Select(x => x.enabled));

		// The vignette parameters are copied onto the CC_ContrastVignette on the camera.
		var vignette = new PostEffectManager.VignettsParam { m_Center = new Vector2(0.2f, 0.3f), m_Darkness = 10f };
		manager.UpdateContrastVignetteParam(vignette);
		var cc = camera.GetComponent<CC_ContrastVignette>();
		Assert.Equal(new Vector2(0.2f, 0.3f), cc.center);
		Assert.Equal(10f, cc.darkness);

		manager.SetFlag(PostEffectManager.EFFECTTYPE.DOF, true);
		Assert.True(camera.GetComponent<GarnorexDepthOfField>().enabled);

		// The fade runs on the wall clock for at most 9999 frames, so the frames go at the game's rate.
		Application.targetFrameRate = 60;
		var blur = camera.GetComponent<CC_RadialBlur>();
		var amounts = new System.Collections.Generic.List<float>();
		bool done = false;
		// A fade from 0 up to 1 must end with the blur on at amount 1, and every amount sampled on
		// the way stays within 0 to 1.
		TestWorld.StartCoroutine(manager.RadialBlurFade(0.2f, 0f, 1f), () => done = true);
		// The predicate runs once per frame, so amounts gets one sample per frame until the
		// coroutine reports done.
		TestWorld.Run(() => { amounts.Add(blur.amount); return done; });
		Assert.True(blur.enabled);
		Assert.Equal(1f, blur.amount);
		Assert.All(amounts, a => Assert.InRange(a, 0f, 1f));
		done = false;
		// A fade from 1 down to 0 turns the blur off at amount 0 before the coroutine ends; by the
		// time it reports done, the amount reads 0.1, the first argument.
		TestWorld.StartCoroutine(manager.RadialBlurFade(0.1f, 1f, 0f), () => done = true);
		TestWorld.Run(() => !blur.enabled);
		Assert.Equal(0f, blur.amount);
		TestWorld.Run(() => done);
		Assert.Equal(0.1f, blur.amount);

		// Clear must take every effect off the camera, so after the frame's deferred destroys only
		// the Camera remains besides the Transform.
		manager.Clear();
		Host.Frame();
		Assert.Single(camera.gameObject.GetComponents<Component>(), x => !(x is Transform));
	}

	[Fact]
	public void BloomAndDepthOfFieldRunTheirPassesAndReleaseTemporaries()
	{
		var camera = NewCamera();
		var bloom = camera.gameObject.AddComponent<GarnorexBloom>();
		bloom.blurIterations = 2;
		// Taking the count before the frame checks that every temporary render texture the passes
		// take is released again.
		int temporaries = RenderTexture.temporaryCount;
		Host.Frame();
		Assert.Equal(temporaries, RenderTexture.temporaryCount);
		var blits = Graphics.Blits;
		// With two blur iterations: one pass 2 into the small buffer, then two pass-3 blurs per
		// iteration, then pass 1 to composite.
		Assert.Equal(new[] { 2, 3, 3, 3, 3, 1 }, blits.Select(x => x.pass));
		// The 1920 px screen is downsampled by four to 480.
		Assert.Equal(480, blits[0].dest.width);
		float d = 1f / 512f, aspect = 1920f / 1080f;
		// The offsets are in units of d: vertical 2.6 d in the first iteration, horizontal 2.6 /
		// 1.778 d for the aspect, and vertical 1.25 × 2.6 = 3.25 d in the second iteration.
		Assert.Equal(2.6f * d, blits[1].vectors["_Offset"].y, 6);
		Assert.Equal(2.6f / aspect * d, blits[2].vectors["_Offset"].x, 6);
		Assert.Equal(1.25f * 2.6f * d, blits[3].vectors["_Offset"].y, 6);
		// The last blur target must be the texture the composite reads as _ColorBuffer.
		Assert.Same(blits[4].dest, blits[5].material.GetTexture("_ColorBuffer"));
		// The next frame keeps the material made for the shader.
		var material = blits[5].material;
		Host.Frame();
		Assert.Same(material, Graphics.Blits[5].material);

		bloom.enabled = false;
		var rig = new GameObject("rig");
		// The camera sits under a rig at z 10.
		rig.transform.position = new Vector3(0, 0, 10);
		camera.transform.SetParent(rig.transform, false);
		camera.gameObject.AddComponent<GarnorexDepthOfField>();
		Host.Frame();
		// Depth of field draws two passes: 0, then 1.
		Assert.Equal(new[] { 0, 1 }, Graphics.Blits.Select(x => x.pass));
		var curve = Graphics.Blits[0].vectors["_CurveParams"];
		Assert.Equal(new[] { 1f, 1.2f, 1.6f }, new[] { curve.x, curve.y, curve.z });
		// 999.7 is the default camera far plane of 1000 minus the near plane of 0.3.
		Assert.Equal(3.7f / 999.7f, curve.w, 6);
		// Depth of field must turn on the camera's depth texture.
		Assert.Equal(DepthTextureMode.Depth, camera.depthTextureMode);
		material = Graphics.Blits[0].material;
		Host.Frame();
		Assert.Same(material, Graphics.Blits[0].material);
	}

	[Fact]
	public void ImageEffectsWithoutTheirShaderTurnOffAndPassTheImageThrough()
	{
		var camera = NewCamera();
		var resources = HostSettings.ResourcesPath;
		// An empty folder as the resources path means the bloom shader cannot be found.
		HostSettings.ResourcesPath = Directory.CreateDirectory(Path.Combine(TestWorld.Root, "no-resources")).FullName;
		try
		{
			var bloom = camera.gameObject.AddComponent<GarnorexBloom>();
			Host.Frame();
			// Without its shader, bloom disables itself, and the frame still blits once with no
			// material, copying the image through.
			Assert.False(bloom.enabled);
			Assert.Null(Graphics.Blits.Single().material);
		}
		finally
		{
			HostSettings.ResourcesPath = resources;
		}
	}

	[Fact]
	public void RangeFanBuildsAFlatFanTurnedByTheSourceAndGoesAway()
	{
		NewCamera();
		var fan = new GameObject("fan").AddComponent<RangeFan>();
		var renderer = fan.GetComponent<MeshRenderer>();
		// Disabling the renderer first shows that a CreateMesh with no source and no parameters
		// builds no mesh and leaves the renderer off.
		renderer.enabled = false;
		fan.CreateMesh();
		Assert.Null(fan.GetComponent<MeshFilter>().mesh);
		Assert.False(renderer.enabled);

		var source = new GameObject("source");
		// A 30° yaw maps the fan's local +y to (sin 30°, 0, cos 30°) = (0.5, 0, 0.866).
		source.transform.rotation = Quaternion.Euler(new Vector3(0, 30, 0));
		fan.SetGameObjectSource(source);
		fan.SetRangeFanParam(new RangeFanParam());
		fan.CreateMesh();
		var mesh = fan.GetComponent<MeshFilter>().mesh;
		// Default parameters give one centre vertex plus 257 arc vertices, and 256 triangles of 3
		// indices each make 768.
		Assert.Equal(258, mesh.vertices.Length);
		Assert.Equal(258, mesh.uv.Length);
		Assert.Equal(768, mesh.triangles.Length);
		// The triangles fan out from vertex 0: the second one is 0, 2, 3.
		Assert.Equal(new[] { 0, 2, 3 }, mesh.triangles.Skip(3).Take(3));
		// The arc has radius 3 and runs from 45° at vertex 1 to 135° at vertex 257, a 90° spread
		// centred on local +y; 3 cos 45° is about 2.121.
		Assert.Equal(new Vector3(3 * Mathf.Cos(Mathf.PI / 4), 3 * Mathf.Sin(Mathf.PI / 4), 0), mesh.vertices[1]);
		Assert.Equal(new Vector3(-3 * Mathf.Cos(Mathf.PI / 4), 3 * Mathf.Sin(Mathf.PI / 4), 0), mesh.vertices[257]);
		Assert.True(renderer.enabled);
		// The fan's middle (local +y) points along the source's yaw; its face (local +z) looks up.
		Assert.InRange(Vector3.Distance(new Vector3(0.5f, 0, Mathf.Sqrt(3) / 2), fan.transform.rotation * new Vector3(0, 1, 0)), 0f, 1e-4f);
		Assert.InRange(Vector3.Distance(new Vector3(0, 1, 0), fan.transform.rotation * new Vector3(0, 0, 1)), 0f, 1e-4f);

		// The fan still exists after 39 frames (3.9 s) and is gone by frame 41, so it lasts about
		// 4 s of game time.
		Host.RunFrames(39);
		Assert.True(fan);
		Host.RunFrames(2);
		Assert.False(fan);
	}
}
