namespace SAO.Data
{
    /// <summary>One colour slot of a character: main, sub and black colours.</summary>
    public class ColorData
    {
        public UnityEngine.Color32 m_MainColor;
        public UnityEngine.Color32 m_SubColor;
        public UnityEngine.Color32 m_BlackColor;
    }
}
