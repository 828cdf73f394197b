/*
 * Places the objectinfo_manager prefab on the Name canvas once GameManager and UIManager exist,
 * and offers loaders that attach the battle log and battle info prefabs beneath it. Those loaders
 * look up the parent at a fixed child path under this component's transform and do not wait for
 * UIManager, so the manager prefab must already be loaded there.
 */
using UnityEngine;
using System.Collections;
using SAO.Param;
using System.Collections.Generic;
using SAO.UI;
using SAO.Game;

public class ObjectInfoManager : MonoBehaviour
{
    IEnumerator Start()
    {
        yield return LoadObjectInfo();
    }

    /// <summary>
    /// ObjectInfo_Managerの読み込み
    /// </summary>
    /// <returns></returns>
    public IEnumerator LoadObjectInfo()
    {
        // Polls every 0.3 seconds rather than every frame until both singletons exist.
        while (Singleton<GameManager>.Instance == null || UIManager.Instance == null)
        {
            yield return new WaitForSeconds(0.3f);
        }

        var uiManager = UIManager.Instance;
        yield return uiManager.LoadAsset("ui/main/prefabs/objectinfo/objectinfo_manager", "objectinfo_manager", (obj) => {
            uiManager.SetParentCanvas(UIManager.CanvasType.Name, obj, CanvasPriorty.GAMEINFO, false, true);
        }, true);
    }

    /// <summary>
    /// BattleLogの読み込み
    /// </summary>
    public IEnumerator LoadBattleLog()
    {
        var uiManager = UIManager.Instance;
        yield return uiManager.LoadAsset("ui/main/prefabs/battleinfo/battlelog", "battlelog", (obj) => {
            // Transform.Find returns null when the path is missing, and the following .transform
            // access would then throw.
            obj.transform.SetParent (transform.Find("UICamera/MainCanvas/objectinfo_manager(Clone)").transform, false);
        }, true);
    }

    /// <summary>
    /// BattleInfoの読み込み
    /// </summary>
    /// <returns></returns>
    public IEnumerator LoadBattleInfo()
    {
        var uiManager = UIManager.Instance;
        yield return uiManager.LoadAsset("ui/main/prefabs/battleinfo/battleinfo", "battleinfo", (obj) => {
            obj.transform.SetParent(transform.Find("UICamera/MainCanvas/objectinfo_manager(Clone)").transform, false);
        }, true);
    }
}
