/*
 * Attaches six image-effect components to a camera and switches them on or off from the public
 * flags. Reset(Camera) records the camera's GameObject, empties m_Effects, and adds or reuses each
 * component in a fixed order, so positions in the list match EFFECTTYPE values. SetFlag and
 * UpdateContrastVignetteParam depend on that match. Clear removes the same components from
 * Camera.main and runs from OnDestroy. RadialBlurFade ramps the blur on the camera last set by
 * Reset or Clear.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class PostEffectManager : MonoBehaviour
{
    [System.Serializable]
    public class VignettsParam
    {
        public Color m_Color = Color.black;
        public Vector2 m_Center = new Vector2(0.5f, 0.5f);
        public float m_sharpness = 32;
        public float m_Darkness = 28;
    }
    /// <summary>
    /// These values also index m_Effects. Reset adds components in this same order, so VIGNETTS (5)
    /// is the sixth entry.
    /// </summary>
    public enum EFFECTTYPE
    {
        BLOOM,
        DOF,
        COLORSUITE,
        MOZAIC,
        RADIALBLUR,
        VIGNETTS,
    }

    /// <summary>
    /// Each flag is the effect's starting state, and only Reset reads it, so later changes wait for
    /// the next Reset.
    /// </summary>
    public bool FlgBloom = true;
    public bool FlgDepthOfField;
    public bool FlgColorSuite;
    public bool FlgVignetts = true;
    public bool FlgSimplePixelizer;

    public bool FlgRadialBlur;

    /// <summary>
    /// Holds one component per effect type, in Reset's order.
    /// </summary>
    private List<MonoBehaviour> m_Effects = new List<MonoBehaviour>();

    /// <summary>
    /// Reuses a component already on the camera instead of adding a second one. It registers the
    /// component in m_Effects once and always sets enabled to flg.
    /// </summary>
    private void AddPostEffect<Type>(bool flg)
        where Type : MonoBehaviour
    {
        var effect = cameraObject.GetComponent<Type>();
        if (effect == null)
        {
            effect = cameraObject.AddComponent<Type>();
            m_Effects.Add(effect);
        }
        else
        {
            if (!m_Effects.Contains(effect))
            {
                m_Effects.Add(effect);
            }
        }
        effect.enabled = flg;
    }

    private void DeletePostEffect<Type>()
        where Type : MonoBehaviour
    {
        var effect = cameraObject.GetComponent<Type>();
        if (effect != null)
        {
            Object.Destroy(effect);
        }
    }

    GameObject cameraObject;

    /// <summary>
    /// Initialize the post effect. Must be called with the camera to be used as output.
    /// </summary>
    /// <param name="camera"></param>
    public void Reset(Camera camera)
    {
        cameraObject = camera.gameObject;
        // The list is emptied first so the six calls below fill indexes 0 to 5, whatever earlier
        // calls left.
        m_Effects.Clear();

        AddPostEffect<UnityStandardAssets.ImageEffects.GarnorexBloom>(FlgBloom);
        AddPostEffect<UnityStandardAssets.ImageEffects.GarnorexDepthOfField>(FlgDepthOfField);
        AddPostEffect<ColorSuite>(FlgColorSuite);
        AddPostEffect<SimplePixelizer>(FlgSimplePixelizer);
        AddPostEffect<CC_RadialBlur>(FlgRadialBlur);

        AddPostEffect<CC_ContrastVignette>(FlgVignetts);
    }

    /// <summary>
    /// メインカメラのエフェクトを削除
    /// </summary>
    public void Clear()
    {
        if (Camera.main != null)
        {
            // This retargets cameraObject, so later RadialBlurFade calls use the main camera.
            // m_Effects stays as it is until the next Reset.
            cameraObject = Camera.main.gameObject;
            DeletePostEffect<UnityStandardAssets.ImageEffects.GarnorexBloom>();
            DeletePostEffect<UnityStandardAssets.ImageEffects.GarnorexDepthOfField>();
            DeletePostEffect<ColorSuite>();
            DeletePostEffect<SimplePixelizer>();
            DeletePostEffect<CC_RadialBlur>();

            DeletePostEffect<CC_ContrastVignette>();
        }
    }

    /// <summary>
    /// 破棄の時に呼ぶこと
    /// </summary>
    public void OnDestroy()
    {
        Clear();
    }

    /// <summary>
    /// カメラに設定されたエフェクトをリセットします
    /// </summary>
    public void Reset()
    {
        Reset(Camera.main);
    }

    /// <summary>
    /// ビネットの設定を更新する
    /// </summary>
    /// <param name="param"></param>
    public void UpdateContrastVignetteParam(VignettsParam param)
    {
        ((CC_ContrastVignette)m_Effects[(int)EFFECTTYPE.VIGNETTS]).center = param.m_Center;
        ((CC_ContrastVignette)m_Effects[(int)EFFECTTYPE.VIGNETTS]).color = param.m_Color;
        ((CC_ContrastVignette)m_Effects[(int)EFFECTTYPE.VIGNETTS]).sharpness = param.m_sharpness;
        ((CC_ContrastVignette)m_Effects[(int)EFFECTTYPE.VIGNETTS]).darkness = param.m_Darkness;
    }

    /// <summary>
    /// Coroutine that moves amount linearly from power_start to power_end over time seconds of
    /// wall-clock time, one step per frame. Example: time 2, start 0, end 1 and 500 ms elapsed give
    /// 0 + 1 × (500 / 2000) = 0.25.
    /// </summary>
    public IEnumerator RadialBlurFade(float time, float power_start, float power_end)
    {
        var Reff = cameraObject.GetComponent<CC_RadialBlur>();

        if (Reff != null)
        {
            Reff.amount = power_start;
            Reff.enabled = true;
            var date_time_start = System.DateTime.Now;
            // Capped at 9999 frames. It exits once the value reaches or passes power_end, writing
            // power_end exactly.
            for (int index = 0; index < 9999; ++index)
            {
                var date_time_current = System.DateTime.Now;
                var ts = date_time_current - date_time_start;
                var power = power_start + (power_end - power_start) * ((float)ts.TotalMilliseconds / (time * 1000.0f));
                if (power_start < power_end)
                {
                    if (power >= power_end) {
                        Reff.amount = power_end;
                        break; 
                    }
                }
                else
                {
                    if (power <= power_end)
                    {
                        Reff.amount = power_end;
                        break;
                    }
                }
                Reff.amount = power;
                yield return null;
            }

            // When fading to zero or below, it disables the effect, waits a frame, then sets
            // amount to 0.1 while the effect is off.
            if (power_end <= 0.0f)
            {
                Reff.enabled = false;
                yield return null;
                Reff.amount = 0.1f;
            }
        }
    }

    public void SetFlag(EFFECTTYPE type,bool flag)
    {
        int work_type = (int)type;

        // Uses the list once Reset has filled it. Otherwise only RADIALBLUR is handled, by looking
        // up the component on the camera.
        if (m_Effects.Count > work_type)
        {
            m_Effects[work_type].enabled = flag;
        }
        else
        {
            if (type == EFFECTTYPE.RADIALBLUR)
            {
                var Reff = cameraObject.GetComponent<CC_RadialBlur>();
                if (Reff != null)
                {
                    Reff.enabled = flag;
                }
            
            }
        }
    }
}
