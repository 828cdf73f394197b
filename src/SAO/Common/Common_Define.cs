namespace SAO.Common {
    /// <summary>
    /// 公開レベル.
    /// </summary>
    public enum eCommonQuality {
        /// <summary>閲覧可.</summary>
        High = 0,
        /// <summary>一部閲覧可.</summary>
        Middle = 1,
        /// <summary>閲覧不可.</summary>
        Low = 2
    };

    /// <summary>
    /// 情報表示タイプ.
    /// </summary>
    public enum eShowInfoType {
        /// <summary>表示しない.</summary>
        NotDisplay = 0,
        /// <summary>パーティメンバーのみ.</summary>
        PartyMenberOnly = 1,
        /// <summary>全体に表示.</summary>
        DisplayAll = 2
    };
}
