using Game.Connect;
using UnityEngine;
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
}
