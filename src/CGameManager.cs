using Game.Connect;
using Game.Data;
using Game.Logic;
using Game.Type;
using UnityEngine;
// The start: what the Unity scene holds. On Awake it loads the data, creates the game's parts under
// its own object and the in-game player, and joins them through WL.
public class CGameManager : UnityEngine.MonoBehaviour
{
    public CMapManage MapManage;
    public Font DefaultFont;
    public CGameStatus CurrGameStatus;
    public CHumManage HumManage;
    public CMovieDataMgr MovieDataMgr;
    public CBaseConnect FConnect;
    public CPetCareerManager PetCareerManager;
    public COnlineLotteryManager OnlineLotteryManager;
    public CMissionGuide MissionGuide;
    public CStorageManager StorageManager;
    public CEventManage EventManage;
    public CThingManage ThingManage;
    public CGameAnalytics GameAnalytics;
    public CFlyMsgManager FlyMsgManager;
    public CAdvertisementManager AdvertisementManager;
    public CLostPropertyManager LostPropertyManager;
    public CPetRebornManager PetRebornManager;
    public CPotentialEnergyManager PotentialEnergyManager;

    private void Awake()
    {
        WL.GameManager = this;
        // The scene's UI root (NGUI's UIRoot): a pixel of the 960 x 640 screen is 2 / 640 world units.
        transform.localScale = new Vector3(2f / 640, 2f / 640, 2f / 640);
        WL.DebugLog = new CDebugLog();
        DataMgrs.Load();
        NowScene.Load();
        gameObject.AddComponent<AudioSource>();
        DefaultFont = new Font();
        FConnect = new CBaseConnect();
        CurrGameStatus = new CGameStatus();
        MovieDataMgr = new CMovieDataMgr();
        StorageManager = new CStorageManager();
        EventManage = new CEventManage();
        ThingManage = new CThingManage();
        GameAnalytics = new CGameAnalytics();
        FlyMsgManager = new CFlyMsgManager();
        AdvertisementManager = new CAdvertisementManager();
        HumManage = gameObject.AddComponent<CHumManage>();
        PetCareerManager = gameObject.AddComponent<CPetCareerManager>();
        OnlineLotteryManager = gameObject.AddComponent<COnlineLotteryManager>();
        MissionGuide = gameObject.AddComponent<CMissionGuide>();
        LostPropertyManager = gameObject.AddComponent<CLostPropertyManager>();
        PetRebornManager = gameObject.AddComponent<CPetRebornManager>();
        PotentialEnergyManager = gameObject.AddComponent<CPotentialEnergyManager>();

        GameObject oMap = new GameObject("Map");
        oMap.transform.parent = transform;
        MapManage = oMap.AddComponent<CMapManage>();
        GameObject oUIRoot = new GameObject("UI");
        oUIRoot.transform.parent = transform;
        UIHandle.CreateForms(oUIRoot);

        // The player's shown object stands on the map; its Role is on the same object.
        GameObject oPlayer = new GameObject("Player");
        oPlayer.transform.parent = oMap.transform;
        CRoleAction oRole = oPlayer.AddComponent<CRoleAction>();
        WL.InGamePlayer = oPlayer.AddComponent<Cplayer>();
        WL.InGamePlayer.Role = oRole;
        CurrGameStatus.LoadingStatus = E_LoadingStatus.Complete;
    }
}
