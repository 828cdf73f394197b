/*
 * Grades the camera image in one of two ways. In NORMAL mode one material receives the live
 * settings: white balance, tone mapping, a curve lookup texture, saturation, dither and
 * brightness. In any other mode a second material receives the values of two ColorSuiteData
 * presets, their lookup textures and m_Slider. Setup creates both materials and the live lookup
 * texture on first need, loads three presets and copies the first into the live fields.
 * TimeCourse_Start picks a preset pair and switches to EX mode. Update then moves m_Slider from 0
 * to 1 over ten seconds, returns to NORMAL and copies the target preset into the live fields.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
[ImageEffectTransformsToLDR]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("Image Effects/Color Adjustments/Color Suite")]
public class ColorSuite : UnityStandardAssets.ImageEffects.PostEffectsBase
{
	/// <summary>
	/// Selects which of the two dither shader keywords OnRenderImage turns on; Off turns both off.
	/// </summary>
	public enum DitherMode
	{
		Off,
		Ordered,
		Triangular
	}

	[SerializeField]
	private float _colorTint;

	[SerializeField]
	private bool _toneMapping;

	/// <summary>
	/// Two slots that TimeCourse_SetData2 fills from m_lutTextures; EX rendering binds slot 0 to
	/// _Curves and slot 1 to _Curves2.
	/// </summary>
	public Texture2D[] m_lutTexture = new Texture2D[2];

	/// <summary>
	/// Setup loads all three presets from Resources only while m_ColorSuite0 is null, so a preset
	/// assigned to it in the inspector stops the other two from being loaded.
	/// </summary>
	public ColorSuiteData m_ColorSuite0;

	public ColorSuiteData m_ColorSuite1;

	public ColorSuiteData m_ColorSuite2;

	public ColorSuiteData[] m_ColorSuiteDatas;

	/// <summary>
	/// Per-preset lookup textures whose index matches m_ColorSuite0..2; TimeCourse_Setupt creates
	/// and rebuilds them.
	/// </summary>
	public Texture2D[] m_lutTextures;

	[SerializeField]
	private ColorSuite.DitherMode _ditherMode;

	[SerializeField]
	private float _colorTemp = -1f;

	[SerializeField]
	private float _exposure = 1f;

	[SerializeField]
	private float _saturation = 1f;

	[SerializeField]
	private float _brightness = 1f;

	[SerializeField]
	private Shader shader;

	[SerializeField]
	private AnimationCurve _rCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

	[SerializeField]
	private AnimationCurve _gCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

	[SerializeField]
	private AnimationCurve _bCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

	[SerializeField]
	private AnimationCurve _cCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

	/// <summary>
	/// Created by Setup with DontSave, so it is not written into the scene.
	/// </summary>
	private Material _material;

	/// <summary>
	/// The 512x1 lookup texture that NORMAL mode uses; UpdateLUT builds it from the four live
	/// curves.
	/// </summary>
	private Texture2D _lutTexture;

	public enum eShaderMode
	{
		NORMAL,
		EX,
		MAX
	}

	/// <summary>
	/// NORMAL selects the single-material path in OnRenderImage; every other value selects the
	/// two-preset path.
	/// </summary>
	public ColorSuite.eShaderMode m_eShaderMode;

	/// <summary>
	/// The from/to pair chosen by TimeCourse_SetData2; EX rendering returns early while either one
	/// is null.
	/// </summary>
	private ColorSuiteData m_ColorSuiteData0;

	private ColorSuiteData m_ColorSuiteData1;

	private Shader shader2;

	private Material _material2;

	/// <summary>
	/// Progress from 0 to 1, sent to the shader as _Slider; TimeCourse_Update sets it to
	/// m_AnimTimer / 10 and caps it at 1.
	/// </summary>
	public float m_Slider;

	public float m_AnimTimer;

	public bool m_IsAnim;

	public ColorSuite.eAnimMode m_eAnimMode;

	/// <summary>
	/// TimeCourse_SetData2 casts the value to int to pick a pair: 0 gives presets 0→1, 1 gives 1→2
	/// and 2 gives 2→0; eMAX matches no case.
	/// </summary>
	public enum eAnimMode
	{
		e01_02,
		e02_03,
		e03_01,
		eMAX
	}

	private UnityEngine.UI.RawImage m_DebugTextureImage;

	private GameObject m_DebugTextureObj;

	public float colorTemp
	{
		get
		{
			return this._colorTemp;
		}
		set
		{
			this._colorTemp = value;
		}
	}

	public float colorTint
	{
		get
		{
			return this._colorTint;
		}
		set
		{
			this._colorTint = value;
		}
	}

	public bool toneMapping
	{
		get
		{
			return this._toneMapping;
		}
		set
		{
			this._toneMapping = value;
		}
	}

	public float exposure
	{
		get
		{
			return this._exposure;
		}
		set
		{
			this._exposure = value;
		}
	}

	public float saturation
	{
		get
		{
			return this._saturation;
		}
		set
		{
			this._saturation = value;
		}
	}

	public float brightness
	{
		get
		{
			return this._brightness;
		}
		set
		{
			this._brightness = value;
		}
	}

	/// <summary>
	/// The setters of all four curve properties rebuild _lutTexture at once, so Setup must have
	/// created that texture before any of them is set.
	/// </summary>
	public AnimationCurve redCurve
	{
		get
		{
			return this._rCurve;
		}
		set
		{
			this._rCurve = value;
			this.UpdateLUT();
		}
	}

	public AnimationCurve greenCurve
	{
		get
		{
			return this._gCurve;
		}
		set
		{
			this._gCurve = value;
			this.UpdateLUT();
		}
	}

	public AnimationCurve blueCurve
	{
		get
		{
			return this._bCurve;
		}
		set
		{
			this._bCurve = value;
			this.UpdateLUT();
		}
	}

	public AnimationCurve rgbCurve
	{
		get
		{
			return this._cCurve;
		}
		set
		{
			this._cCurve = value;
			this.UpdateLUT();
		}
	}

	public ColorSuite.DitherMode ditherMode
	{
		get
		{
			return this._ditherMode;
		}
		set
		{
			this._ditherMode = value;
		}
	}

	/// <summary>
	/// Divides the colour by its largest channel and keeps that scale in alpha. The scale is
	/// rounded up to a multiple of 1/255, so the 8-bit alpha never stores less than the true scale.
	/// The 1E-06 floor prevents division by zero for black. Example: (0.5, 0.25, 0.1) has scale
	/// ceil(127.5)/255 = 128/255 ≈ 0.502, giving rgb ≈ (0.996, 0.498, 0.199).
	/// </summary>
	private static Color EncodeRGBM(float r, float g, float b)
	{
		float scale = Mathf.Max(r, Mathf.Max(g, b));
		scale = Mathf.Max(scale, 1E-06f);
		scale = Mathf.Ceil(scale * 255f) / 255f;
		return new Color(r / scale, g / scale, b / scale, scale);
	}

	/// <summary>
	/// A quadratic in x that gives the y of the daylight white at that x. Example: x = 0.31271
	/// gives 0.89748 - 0.29336 - 0.27510 ≈ 0.32902, the D65 white point.
	/// </summary>
	private static float StandardIlluminantY(float x)
	{
		return 2.87f * x - 3f * x * x - 0.27509508f;
	}

	/// <summary>
	/// Sets Y to 1 and turns xy chromaticity into XYZ, then applies a fixed 3x3 matrix to get LMS
	/// cone responses; y must not be zero.
	/// </summary>
	private static Vector3 CIExyToLMS(float x, float y)
	{
		float Y = 1f;
		float X = Y * x / y;
		float Z = Y * (1f - x - y) / y;
		float L = 0.7328f * X + 0.4296f * Y - 0.1624f * Z;
		float M = -0.7036f * X + 1.6975f * Y + 0.0061f * Z;
		float S = 0.003f * X + 0.0136f * Y + 0.9834f * Z;
		return new Vector3(L, M, S);
	}

	/// <summary>
	/// Each step runs only while its object is null, so OnRenderImage can call this every frame.
	/// Creating the texture must come before the preset block: TimeCourse_SetData uses the curve
	/// setters, which write into _lutTexture.
	/// </summary>
	private void Setup()
	{
		if (this._material == null)
		{
			this.shader = Resources.Load<Shader>("Shader/post_effect/ColorSuite");
			this._material = new Material(this.shader);
			this._material.hideFlags = HideFlags.DontSave;
		}
		if (this._material2 == null)
		{
			this.shader2 = Resources.Load<Shader>("Shader/post_effect/ColorSuite2");
			this._material2 = new Material(this.shader2);
			this._material2.hideFlags = HideFlags.DontSave;
		}
		if (this._lutTexture == null)
		{
			// The last argument makes the texture linear, with no sRGB conversion; Clamp stops
			// sampling at t near 0 or 1 from wrapping to the other end.
			this._lutTexture = new Texture2D(512, 1, TextureFormat.ARGB32, false, true);
			this._lutTexture.hideFlags = HideFlags.DontSave;
			this._lutTexture.wrapMode = TextureWrapMode.Clamp;
			this.UpdateLUT();
		}
		if (this.m_ColorSuite0 == null)
		{
			this.m_ColorSuite0 = Resources.Load<ColorSuiteData>("TimeCourse/TimeCourseData1");
			this.m_ColorSuite1 = Resources.Load<ColorSuiteData>("TimeCourse/TimeCourseData2");
			this.m_ColorSuite2 = Resources.Load<ColorSuiteData>("TimeCourse/TimeCourseData3");
			this.TimeCourse_SetData(this.m_ColorSuite0);
		}
	}

	/// <summary>
	/// Samples t evenly over [0, 1], one value per texel: with width 512 the step is 1/511, and
	/// texel 511 gets t = 1. Each channel curve's output goes through the master rgb curve before
	/// EncodeRGBM.
	/// </summary>
	private void UpdateLUT()
	{
		int width = this._lutTexture.width;
		for (int i = 0; i < width; i++)
		{
			float t = 1f / (width - 1) * i;
			float r = this._cCurve.Evaluate(this._rCurve.Evaluate(t));
			float g = this._cCurve.Evaluate(this._gCurve.Evaluate(t));
			float b = this._cCurve.Evaluate(this._bCurve.Evaluate(t));
			this._lutTexture.SetPixel(i, 0, ColorSuite.EncodeRGBM(r, g, b));
		}
		this._lutTexture.Apply();
	}

	/// <summary>
	/// Moves the white point away from D65. Temperature shifts x by 0.05 per unit when positive and
	/// 0.1 per unit when negative; tint shifts y by 0.05 per unit. Returns the ratio of reference
	/// white to chosen white for each LMS channel. At temperature 0 and tint 0 the chosen white's
	/// LMS is about (0.9492, 1.0354, 1.0873), so the ratio is about (1, 1, 1). Example: temperature
	/// -1 gives x = 0.41271 and y ≈ 0.39839.
	/// </summary>
	private Vector3 CalculateColorBalance(float colorTemp, float colorTint)
	{
		float x = 0.31271f - colorTemp * ((colorTemp >= 0f) ? 0.05f : 0.1f);
		float y = ColorSuite.StandardIlluminantY(x) + colorTint * 0.05f;
		Vector3 referenceWhite = new Vector3(0.949237f, 1.03542f, 1.08728f);
		Vector3 chosenWhite = ColorSuite.CIExyToLMS(x, y);
		return new Vector3(referenceWhite.x / chosenWhite.x, referenceWhite.y / chosenWhite.y, referenceWhite.z / chosenWhite.z);
	}

	private void Start()
	{
		this.Setup();
		this.TimeCourse_Setupt();
	}

	/// <summary>
	/// Runs in the editor when inspector values change, and rebuilds the live lookup texture and
	/// all preset lookup textures so the view matches the edits.
	/// </summary>
	private void OnValidate()
	{
		this.Setup();
		this.UpdateLUT();
		this.TimeCourse_Setupt();
	}

	/// <summary>
	/// Runs when the component is reset in the editor; it uses the same rebuild steps as
	/// OnValidate.
	/// </summary>
	private void Reset()
	{
		this.Setup();
		this.UpdateLUT();
		this.TimeCourse_Setupt();
	}

	private void Update()
	{
		this.TimeCourse_Update();
	}

	private void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		if (this.m_eShaderMode == ColorSuite.eShaderMode.NORMAL)
		{
			bool linear = QualitySettings.activeColorSpace == ColorSpace.Linear;
			this.Setup();
			if (linear)
			{
				this._material.EnableKeyword("COLORSPACE_LINEAR");
			}
			else
			{
				this._material.DisableKeyword("COLORSPACE_LINEAR");
			}
			// Balancing is skipped only when both values are exactly zero; the balance vector is
			// then about (1, 1, 1).
			if (this._colorTemp != 0f || this._colorTint != 0f)
			{
				this._material.EnableKeyword("BALANCING_ON");
				this._material.SetVector("_Balance", this.CalculateColorBalance(this._colorTemp, this._colorTint));
			}
			else
			{
				this._material.DisableKeyword("BALANCING_ON");
			}
			// Tone mapping is used only in linear colour space; in gamma space the toggle has no
			// effect.
			if (this._toneMapping && linear)
			{
				this._material.EnableKeyword("TONEMAPPING_ON");
				this._material.SetFloat("_Exposure", this._exposure);
			}
			else
			{
				this._material.DisableKeyword("TONEMAPPING_ON");
			}
			this._material.SetTexture("_Curves", this._lutTexture);
			this._material.SetFloat("_Saturation", this._saturation);
			if (this._ditherMode == ColorSuite.DitherMode.Ordered)
			{
				this._material.EnableKeyword("DITHER_ORDERED");
				this._material.DisableKeyword("DITHER_TRIANGULAR");
			}
			else if (this._ditherMode == ColorSuite.DitherMode.Triangular)
			{
				this._material.DisableKeyword("DITHER_ORDERED");
				this._material.EnableKeyword("DITHER_TRIANGULAR");
			}
			else
			{
				this._material.DisableKeyword("DITHER_ORDERED");
				this._material.DisableKeyword("DITHER_TRIANGULAR");
			}
			this._material.SetFloat("_Brightness", this.brightness);
			Graphics.Blit(source, destination, this._material);
		}
		else
		{
			bool linear = QualitySettings.activeColorSpace == ColorSpace.Linear;
			this.Setup();
			if (this.m_ColorSuiteData0 == null || this.m_ColorSuiteData1 == null)
			{
				return;
			}
			if (linear)
			{
				this._material2.EnableKeyword("COLORSPACE_LINEAR");
			}
			else
			{
				this._material2.DisableKeyword("COLORSPACE_LINEAR");
			}
			// Both balance vectors are set if either preset needs balancing, because the shader
			// receives the pair together.
			if (this.m_ColorSuiteData0.colorTemp != 0f || this.m_ColorSuiteData0.colorTint != 0f || this.m_ColorSuiteData1.colorTemp != 0f || this.m_ColorSuiteData1.colorTint != 0f)
			{
				this._material2.EnableKeyword("BALANCING_ON");
				this._material2.SetVector("_Balance", this.CalculateColorBalance(this.m_ColorSuiteData0.colorTemp, this.m_ColorSuiteData0.colorTint));
				this._material2.SetVector("_Balance2", this.CalculateColorBalance(this.m_ColorSuiteData1.colorTemp, this.m_ColorSuiteData1.colorTint));
			}
			else
			{
				this._material2.DisableKeyword("BALANCING_ON");
			}
			// The tone-mapping and dither switches come from this component's live fields, not
			// from the presets; exposure and saturation come from each preset.
			if (this._toneMapping && linear)
			{
				this._material2.EnableKeyword("TONEMAPPING_ON");
				this._material2.SetFloat("_Exposure", this.m_ColorSuiteData0.exposure);
				this._material2.SetFloat("_Exposure2", this.m_ColorSuiteData1.exposure);
			}
			else
			{
				this._material2.DisableKeyword("TONEMAPPING_ON");
			}
			this._material2.SetTexture("_Curves", this.m_lutTexture[0]);
			this._material2.SetTexture("_Curves2", this.m_lutTexture[1]);
			this._material2.SetFloat("_Saturation", this.m_ColorSuiteData0.saturation);
			this._material2.SetFloat("_Saturation2", this.m_ColorSuiteData1.saturation);
			if (this._ditherMode == ColorSuite.DitherMode.Ordered)
			{
				this._material2.EnableKeyword("DITHER_ORDERED");
				this._material2.DisableKeyword("DITHER_TRIANGULAR");
			}
			else if (this._ditherMode == ColorSuite.DitherMode.Triangular)
			{
				this._material2.DisableKeyword("DITHER_ORDERED");
				this._material2.EnableKeyword("DITHER_TRIANGULAR");
			}
			else
			{
				this._material2.DisableKeyword("DITHER_ORDERED");
				this._material2.DisableKeyword("DITHER_TRIANGULAR");
			}
			// The shader receives the animation progress here; TimeCourse_Update is what moves it.
			this._material2.SetFloat("_Slider", this.m_Slider);
			this._material2.SetFloat("_Brightness", this.brightness);
			Graphics.Blit(source, destination, this._material2);
		}
	}

	/// <summary>
	/// This makes sure three point-filtered LUTs exist, then rebuilds each one whose preset is
	/// assigned.
	/// </summary>
	public void TimeCourse_Setupt()
	{
		// A null array, or one with fewer than three slots, is replaced by a new three-slot array;
		// a longer array keeps its textures.
		if (this.m_lutTextures == null || this.m_lutTextures.Length < 3)
		{
			this.m_lutTextures = new Texture2D[3];
		}
		for (int i = 0; i < 3; i++)
		{
			if (this.m_lutTextures[i] == null)
			{
				this.m_lutTextures[i] = new Texture2D(512, 1, TextureFormat.ARGB32, false, true);
				this.m_lutTextures[i].hideFlags = HideFlags.DontSave;
				this.m_lutTextures[i].wrapMode = TextureWrapMode.Clamp;
				this.m_lutTextures[i].filterMode = FilterMode.Point;
			}
		}
		if (this.m_ColorSuite0 != null)
		{
			this.TimeCourse_UpdateLUT(this.m_lutTextures[0], this.m_ColorSuite0);
		}
		if (this.m_ColorSuite1 != null)
		{
			this.TimeCourse_UpdateLUT(this.m_lutTextures[1], this.m_ColorSuite1);
		}
		if (this.m_ColorSuite2 != null)
		{
			this.TimeCourse_UpdateLUT(this.m_lutTextures[2], this.m_ColorSuite2);
		}
	}

	/// <summary>
	/// Builds the texture the same way as UpdateLUT, but reads the curves from Data, which must not
	/// be null.
	/// </summary>
	public void TimeCourse_UpdateLUT(Texture2D lutTexture, ColorSuiteData Data)
	{
		int width = lutTexture.width;
		for (int i = 0; i < width; i++)
		{
			float t = 1f / (width - 1) * i;
			float r = Data.rgbCurve.Evaluate(Data.redCurve.Evaluate(t));
			float g = Data.rgbCurve.Evaluate(Data.greenCurve.Evaluate(t));
			float b = Data.rgbCurve.Evaluate(Data.blueCurve.Evaluate(t));
			lutTexture.SetPixel(i, 0, ColorSuite.EncodeRGBM(r, g, b));
		}
		lutTexture.Apply();
	}

	/// <summary>
	/// Copies a preset into the live fields. Each of the four curve setters rebuilds _lutTexture,
	/// and the final call rebuilds it once more. cSaveData must not be null.
	/// </summary>
	public void TimeCourse_SetData(ColorSuiteData cSaveData)
	{
		this.brightness = cSaveData.brightness;
		this.colorTemp = cSaveData.colorTemp;
		this.colorTint = cSaveData.colorTint;
		this.toneMapping = cSaveData.toneMapping;
		this.exposure = cSaveData.exposure;
		this.saturation = cSaveData.saturation;
		this.redCurve = cSaveData.redCurve;
		this.greenCurve = cSaveData.greenCurve;
		this.blueCurve = cSaveData.blueCurve;
		this.rgbCurve = cSaveData.rgbCurve;
		this.ditherMode = cSaveData.ditherMode;
		this.UpdateLUT();
	}

	public void TimeCourse_SetData2(int No)
	{
		// Rebuilds all three preset lookup textures first, so the chosen pair reflects the
		// presets' current curves.
		this.TimeCourse_Setupt();
		switch (No)
		{
		case 0:
			this.m_lutTexture[0] = this.m_lutTextures[0];
			this.m_lutTexture[1] = this.m_lutTextures[1];
			this.m_ColorSuiteData0 = this.m_ColorSuite0;
			this.m_ColorSuiteData1 = this.m_ColorSuite1;
			break;
		case 1:
			this.m_lutTexture[0] = this.m_lutTextures[1];
			this.m_lutTexture[1] = this.m_lutTextures[2];
			this.m_ColorSuiteData0 = this.m_ColorSuite1;
			this.m_ColorSuiteData1 = this.m_ColorSuite2;
			break;
		case 2:
			this.m_lutTexture[0] = this.m_lutTextures[2];
			this.m_lutTexture[1] = this.m_lutTextures[0];
			this.m_ColorSuiteData0 = this.m_ColorSuite2;
			this.m_ColorSuiteData1 = this.m_ColorSuite0;
			break;
		}
	}

	public void TimeCourse_Start(ColorSuite.eAnimMode eMode)
	{
		this.m_Slider = 0f;
		this.m_AnimTimer = 0f;
		// The pair is chosen before the mode changes to EX, so the next render already has both
		// presets.
		this.TimeCourse_SetData2((int)eMode);
		this.m_eShaderMode = ColorSuite.eShaderMode.EX;
		this.m_IsAnim = true;
		this.m_eAnimMode = eMode;
	}

	/// <summary>
	/// Flips m_IsAnim. If it is called after a run has finished, the next Update ends the run again
	/// at once and reapplies the target preset, because m_AnimTimer is still at or above 10.
	/// </summary>
	public void TimeCourse_Paues()
	{
		this.m_IsAnim = !this.m_IsAnim;
	}

	public void TimeCourse_Update()
	{
		if (!this.m_IsAnim)
		{
			return;
		}
		// Example: after 4 s m_Slider is 0.4. At 10 s it is capped at 1, the run stops and
		// rendering returns to NORMAL with the target preset copied into the live fields. With
		// eMAX nothing is copied.
		this.m_AnimTimer += Time.deltaTime;
		this.m_Slider = this.m_AnimTimer / 10f;
		if (this.m_Slider >= 1f)
		{
			this.m_Slider = 1f;
			this.m_IsAnim = false;
			this.m_eShaderMode = ColorSuite.eShaderMode.NORMAL;
			if (this.m_eAnimMode == ColorSuite.eAnimMode.e01_02)
			{
				this.TimeCourse_SetData(this.m_ColorSuite1);
			}
			if (this.m_eAnimMode == ColorSuite.eAnimMode.e02_03)
			{
				this.TimeCourse_SetData(this.m_ColorSuite2);
			}
			if (this.m_eAnimMode == ColorSuite.eAnimMode.e03_01)
			{
				this.TimeCourse_SetData(this.m_ColorSuite0);
			}
		}
	}

	/// <summary>
	/// Runs only once while the object exists. It expects a GameObject named "Canvas" in the scene.
	/// It shows preset lookup texture 0, which is one texel tall, stretched to 512x512, anchored at
	/// top centre and 255 units down.
	/// </summary>
	public void SetDebugTextureDraw()
	{
		if (this.m_DebugTextureObj == null)
		{
			GameObject canvas = GameObject.Find("Canvas");
			this.m_DebugTextureObj = new GameObject("DebugTextureObj");
			this.m_DebugTextureImage = this.m_DebugTextureObj.AddComponent<UnityEngine.UI.RawImage>();
			this.m_DebugTextureImage.color = new Color(1f, 1f, 1f, 1f);
			this.m_DebugTextureImage.rectTransform.anchoredPosition = new Vector2(0f, -255f);
			this.m_DebugTextureImage.rectTransform.anchorMax = new Vector2(0.5f, 1f);
			this.m_DebugTextureImage.rectTransform.anchorMin = new Vector2(0.5f, 1f);
			this.m_DebugTextureImage.rectTransform.sizeDelta = new Vector2(512f, 512f);
			this.m_DebugTextureImage.texture = this.m_lutTextures[0];
			this.m_DebugTextureObj.transform.SetParent(canvas.transform, false);
		}
	}

	/// <summary>
	/// Needs SetDebugTextureDraw to have run first; No must index m_lutTextures (0 to 2).
	/// </summary>
	public void SetDebugTextureDrawNo(int No)
	{
		this.m_DebugTextureImage.texture = this.m_lutTextures[No];
	}

	/// <summary>
	/// Destroy finishes later in the frame; clearing the field at once lets SetDebugTextureDraw
	/// create a new image.
	/// </summary>
	public void ReSetDebugTextureDraw()
	{
		if (this.m_DebugTextureObj != null)
		{
			UnityEngine.Object.Destroy(this.m_DebugTextureObj);
			this.m_DebugTextureObj = null;
		}
	}
}
