/*
 * Holds a character's appearance and equipment setup: model and decoration ids, accessory slots,
 * weapon categories, body scales and per-part colours. A static CharacterValue asset supplies the
 * face-paint colour tables for all instances. The first constructor that finds it unset takes it
 * from CharacterManager or loads it from Resources. Each of the three face paints packs its
 * position, colour index and depth index into one byte of m_FacePartsColor, and the get and set
 * methods read and write those bit fields.
 */
using UnityEngine;

using SAO.Game.Character;
using SAO.Network.Packet;
using Modules.SaoError;
using SAO.Utility;

namespace SAO.Data
{
    public class CharacterCustomParameter
    {
        /// <summary>
        /// もろもろに使うCSVのパラメーターを管理してるクラス
        /// </summary>
        private static CharacterValue m_CharacterValue = null;

        /// <summary>
        /// アクセサリの最大数
        /// </summary>
        public static readonly int MAX_ACCESSORY_COUNT = 4;


        /// <summary>
        /// 色の読み込み回数
        /// </summary>
        public int m_LoadCount;

        /// <summary>
        /// カラー情報(０から毛髪、左目、右目、眉毛、肌)
        /// </summary>
        public ColorData[] m_Colors;

        public const int COLOR_MAXRANGE = 10;


        //顔のペイントの深さ用データ配列
        public static readonly float[] FacePaintColorDepth = new float[]{
            0.2f, 0.4f, 0.6f, 0.8f,
            1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f
        };

        public short m_FullID = 0;
        public short m_LeftID = 0;
        public short m_LeftSubID = 0;
        public eSEX_TYPE m_Sex = eSEX_TYPE.Female;              // ソケットの性別

        public short m_FaceID = 1001;                    // ソケットの顔のモデルID
        public short m_HairID = 1001;                    // ソケットの髪のモデルID
        public short m_TopsID = 1001;                    // ソケットの服(上)のモデルID
        public short m_BtmsID = 1001;                    // ソケットの服(下)のモデルID

        public int m_FaceRedecoID = 1;                  // ソケットの顔の装飾IDを入れ込む
        public int m_HairRedecoID = 1;                  // ソケットの髪の装飾IDを入れ込む
        public int m_TopsRedecoID = 1;                  // ソケットの服(上)の装飾IDを入れ込む
        public int m_BtmsRedecoID = 1;                  // ソケットの服(下)の装飾IDを入れ込む
        public int m_FullRedecoID = 1;                  // ソケットの服(セット)の装飾IDを入れ込む

        public int m_TopsColorID = 1;                  // ソケットの服(上)の色IDを入れ込む
        public int m_BtmsColorID = 1;                  // ソケットの服(下)の色IDを入れ込む
        public int m_FullColorID = 1;                  // ソケットの服(セット)の色IDを入れ込む

        /// <summary>
        /// Each accessory array has MAX_ACCESSORY_COUNT (4) slots, and the same index refers to the
        /// same accessory in all four arrays.
        /// </summary>
        public int[] m_AccID = new int[MAX_ACCESSORY_COUNT]; //ソケットに装着するアクセサリの装備情報を入れ込む
        public int[] m_AccSubID = new int[MAX_ACCESSORY_COUNT]; //サブ番号を入れ込む
        public int[] m_AccRedecoID = new int[MAX_ACCESSORY_COUNT];//ソケットに装着するアクセサリの装飾IDを入れ込む
        public int[] m_AccColorID = new int[MAX_ACCESSORY_COUNT];//ソケットに装着するアクセサリの色IDを入れ込む

        /// <summary>
        /// The index 0-2 picks the paint slot. A value of 0 means no paint; any other value minus 1
        /// selects the CharacterValue colour table.
        /// </summary>
        public byte[] m_FaceParts = new byte[3];           // フェイスパーツ
        /// <summary>
        /// Bits 0-1 hold the position, bits 2-4 the colour index and bits 5-7 the depth index.
        /// Position 2, colour 3 and depth 4 pack to 2 + 12 + 128 = 142.
        /// </summary>
        public byte[] m_FacePartsColor = new byte[3];      // フェイスパーツ色（０ならBlackを使ってる）

        public short m_RightCategory = 2;                // どう表示するか決める武器カテゴリ【双剣】
        public short m_RightID = 1;
        public short m_RightSubID = 1;
        /// <summary>
        /// With these defaults, right 2 and left -1, WeaponCategory is 2 and SubCategory is -1.
        /// </summary>
        public short m_LeftCategory = -1;                 //【盾】

        public string m_SpecialMotionPath = null;

        public int WeaponCategory
        {
            // Right category 2 returns 2. Right category 0 defers to the left category (for
            // example 5), except that left category 3 gives 0.
            get {
                //追加された武器カテゴリはLeftCategoryを参照とするため
                if (m_RightCategory == 0)
                {
                    //盾
                    if (m_LeftCategory != 3)
                    {
                        return m_LeftCategory;
                    }
                }
                else
                {
                    return m_RightCategory;
                }
                return (0);
            }
        }

        public int SubCategory
        {
            get { return m_LeftCategory; }
        }



        public int m_ModelSize = 2; //身体のサイズ
        public string m_ModelSizeName = string.Empty;
        public float m_HeadScale = 1.0f; //キャラクターの頭部分のサイズ
        public float m_Height;
        public float m_Center;
        public float m_BodyScale = 1.0f; //キャラクターの身体部分のサイズ
        
        public byte m_hairType = 0; //キャラクターの髪形（決定ボタンのあるキャラメイの髪型部分）
        public byte m_faceType = 0; //キャラクターの顔（決定ボタンのあるキャラメイの顔部分）
        public byte m_bodyType = 0;

        public int m_equipColor = 0; //キャラメイの２ページ目で選択したカラーIDを入れとく

        public int[] m_colorID = new int[(int)(eCOLOR_TYPE.Max)]; //キャラメイの①ページ目で選択したカラーIDを入れとく（Miniposなどでも使われてるため５個分用意してる）
        public CharacterCustomParameter()
        {
            // The shared value is resolved only while it is still null, so a failed load is
            // retried by the next instance.
            if (null == CharacterCustomParameter.m_CharacterValue)
            {
                if (null != CharacterManager.Instance)
                {
                    m_CharacterValue = CharacterManager.m_CharacterValue;
                }
                // Start以外からCharacterManagerを使うものが存在する為
                if (null == m_CharacterValue)
                {
                    // The as cast leaves null if the asset is missing or has another type.
                    m_CharacterValue = Resources.Load("object/CharacterValue") as CharacterValue;
                }
            }
            // One ColorData per eCOLOR_TYPE entry before Max, five in all, indexed by the enum
            // values.
            m_Colors = new ColorData[(int)eCOLOR_TYPE.Max];
            for (var i = 0; i < (int)eCOLOR_TYPE.Max; ++i)
            {
                m_Colors[i] = new ColorData();
                // The constructor sets every colour id to 1, whereas Init sets them all to 0
                // except hair.
                m_colorID[i] = 1; //全部１番にしとく
            }
            //顔のパーツの色は最初真ん中
            for (var i = 0; i < 3; ++i)
            {
                // (7 + 1) / 2 is depth index 4, which reads 1.0 from FacePaintColorDepth.
                SetFacePaintColorDepthIndex(i, (0x07 + 1) / 2);
            }

            // Default skin, hair, eyebrow and eye colours; the hair and eyebrow entries also set
            // sub and black colours.
            m_Colors[(int)eCOLOR_TYPE.Skin].m_MainColor = new Color32(255, 209, 176, 255);
            m_Colors[(int)eCOLOR_TYPE.Hair].m_MainColor = new Color32(186, 107, 51, 255);
            m_Colors[(int)eCOLOR_TYPE.Hair].m_SubColor = new Color32(92, 23, 10, 255);
            m_Colors[(int)eCOLOR_TYPE.Hair].m_BlackColor = new Color32(46, 26, 10, 255);

            m_Colors[(int)eCOLOR_TYPE.Eyebrow].m_MainColor = new Color32(186, 107, 51, 255);
            m_Colors[(int)eCOLOR_TYPE.Eyebrow].m_SubColor = new Color32(92, 23, 10, 255);
            m_Colors[(int)eCOLOR_TYPE.Eyebrow].m_BlackColor = new Color32(46, 26, 10, 255);

            m_Colors[(int)eCOLOR_TYPE.LeftEye].m_MainColor = new Color32(64, 64, 79, 255);
            m_Colors[(int)eCOLOR_TYPE.LeftEye].m_SubColor = new Color32(199, 235, 255, 255);

            m_Colors[(int)eCOLOR_TYPE.RightEye].m_MainColor = new Color32(64, 64, 79, 255);
            m_Colors[(int)eCOLOR_TYPE.RightEye].m_SubColor = new Color32(199, 235, 255, 255);
        }

        /// <summary>
        /// 初期化関数
        /// </summary>
        public void Init()
        {
            // Init resets only ids and scales; m_Colors and the face paint bytes keep their
            // values. The model size becomes 3 rather than the field default of 2.
            for (var i = 0; i < (int)eCOLOR_TYPE.Max; ++i)
            {
                m_colorID[i] = 0;
            }
            m_colorID[(int)eCOLOR_TYPE.Hair] = 1;

            m_ModelSize = 3;
            m_HeadScale = 1.0f;
            m_BodyScale = 1.0f;
        }

        /// <summary>
        /// 顔につけるペイントの出現位置をとる
        /// </summary>
        /// <param name="index">ペイントの番号</param>
        /// <returns></returns>
        public int GetFacePaintPosition(int index)
        {
            // Keeps bits 0-1, so the position ranges from 0 to 3.
            return m_FacePartsColor[index] & 0x03;
        }
        /// <summary>
        /// 顔につけるペイントの出現位置を設定
        /// </summary>
        /// <param name="index">ペイントの番号</param>
        /// <param name="position">出現位置</param>
        /// <returns></returns>
        public void SetFacePaintPosition(int index, int position)
        {
            m_FacePartsColor[index] &= 0xFC;
            // Only the low two bits are stored, so position 5 becomes 1 and the other fields stay
            // intact.
            m_FacePartsColor[index] |= (byte)(position & 0x03);
        }

        /// <summary>
        /// 顔のペイントの候補の色配列をとる
        /// </summary>
        /// <param name="facePaintKind">顔のペイントの種類</param>
        /// <returns>色配列</returns>
        public Color[] GetFacePaintColors(int facePaintKind)
        {
            if (facePaintKind < 0)
            {
                return null;
            }
            // A kind outside the table gives null rather than throwing.
            if (facePaintKind > m_CharacterValue.FacePartsColor.Length - 1)
            {
                return null;
            }
            return m_CharacterValue.FacePartsColor[facePaintKind].colors;
        }
        /// <summary>
        /// 顔のペイントの色をとる
        /// </summary>
        /// <param name="index">ペイントの番号</param>
        /// <returns></returns>
        public Color GetFacePaintColor(int index)
        {
            if (m_FaceParts[index] < 1)
            {
                return Color.black;
            }
            // Face part kinds are 1-based, so kind 1 reads table 0.
            Color[] colors = m_CharacterValue.FacePartsColor[m_FaceParts[index] - 1].colors;

            var colorIndex = GetFacePaintColorIndex(index);
            // A colour index past the end of the table gives white.
            if (colors.Length - 1 < colorIndex)
            {
                return Color.white;
            }
            return colors[colorIndex];
        }
        /// <summary>
        /// 顔のペイント色の色相を設定
        /// </summary>
        /// <param name="index">ペイント色の番号</param>
        /// <param name="ColorIndex">色相の番号</param>
        public void SetFacePaintColorIndex(int index, int ColorIndex)
        {
            // 0xE3 clears bits 2-4. The index is masked to 0-7 and shifted into them, so index 9
            // is stored as 1.
            m_FacePartsColor[index] &= 0xE3;
            m_FacePartsColor[index] |= (byte)((ColorIndex & 0x07) << 2);
        }

        // 顔のペイント色の色相をとる
        public int GetFacePaintColorIndex(int index)
        {
            // Masks bits 2-4 and shifts them down, giving a value from 0 to 7.
            return (m_FacePartsColor[index] & (0x07 << 2)) >> 2;
        }

        /// <summary>
        /// 顔のペイント色の濃さのインデックスを設定
        /// </summary>
        /// <param name="index">ペイント色の番号</param>
        /// <param name="colorDepthIndex">濃さ（配列）の番号</param>
        public void SetFacePaintColorDepthIndex(int index, int colorDepthIndex)
        {
            // 31 keeps bits 0-4 and clears bits 5-7 before the 3-bit depth index is written there.
            m_FacePartsColor[index] &= 31;
            m_FacePartsColor[index] |= (byte)((colorDepthIndex & 0x07) << 5);
        }

        /// <summary>
        /// 顔のペイント色の濃さのインデックスをとる
        /// </summary>
        /// <param name="index">ペイント色の番号</param>
        /// <returns></returns>
        public int GetFacePaintColorDepthIndex(int index)
        {
            return (m_FacePartsColor[index] & (0x07 << 5)) >> 5;
        }
        /// <summary>
        /// 顔のペイント色の濃さをとる
        /// </summary>
        /// <param name="index">ペイント色の番号</param>
        /// <returns></returns>
        public float GetFacePaintColorDepth(int index)
        {
            // The depth index is 0-7, so only the first eight entries of FacePaintColorDepth can
            // be reached; indexes 4 to 7 all give 1.0.
            return FacePaintColorDepth[GetFacePaintColorDepthIndex(index)];
        }

        #region 外部通信用
        public enum eSEX_TYPE
        {
            Male = 0,
            Female,
            MAX,
        }

        public enum eCOLOR_TYPE
        {
            Hair = 0,
            LeftEye = 1,
            RightEye = 2,
            Eyebrow = 3,
            Skin = 4,
            Max
        }

        /// <summary>
        /// MAX has no entry, so looking it up throws KeyNotFoundException.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<eSEX_TYPE, string>
            SexStringDictionary = new System.Collections.Generic.Dictionary<eSEX_TYPE, string>()
            {
                { eSEX_TYPE.Male, "m" },
                { eSEX_TYPE.Female, "f" },
            };
        #endregion
    }
}
