/*
 * A ScriptableObject asset that holds one grading preset with the same settings ColorSuite keeps
 * live. ColorSuite copies a preset into its live fields with TimeCourse_SetData, builds its lookup
 * texture from the curves, and in EX mode reads temperature, tint, exposure and saturation
 * straight from the asset. These setters only store values. A changed curve appears in a lookup
 * texture only after ColorSuite rebuilds it.
 */
using UnityEngine;

public class ColorSuiteData : ScriptableObject
{
	[SerializeField]
	private float _colorTint;

	[SerializeField]
	private bool _toneMapping;

	/// <summary>
	/// Only TimeCourse_SetData copies this value; EX rendering uses ColorSuite's own dither mode.
	/// </summary>
	[SerializeField]
	private ColorSuite.DitherMode _ditherMode;

	/// <summary>
	/// The defaults match ColorSuite's: temperature -1, exposure, saturation and brightness 1, and
	/// identity curves from (0,0) to (1,1).
	/// </summary>
	[SerializeField]
	private float _colorTemp = -1f;

	[SerializeField]
	private float _exposure = 1f;

	[SerializeField]
	private float _saturation = 1f;

	[SerializeField]
	private float _brightness = 1f;

	[SerializeField]
	private AnimationCurve _rCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

	[SerializeField]
	private AnimationCurve _gCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

	[SerializeField]
	private AnimationCurve _bCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

	[SerializeField]
	private AnimationCurve _cCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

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

	public AnimationCurve redCurve
	{
		get
		{
			return this._rCurve;
		}
		set
		{
			this._rCurve = value;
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
}
