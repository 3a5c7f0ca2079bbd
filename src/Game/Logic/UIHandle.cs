using UnityEngine;
using System;
namespace Game.Logic
{
    public static class UIHandle
    {
        public static CBaseForm LostPropertyForm;
        public static CAC_shortMsgForm AC_shortMsgForm;
        public static CLotteryForm LotteryForm;
        public static CMainForm MainForm;
        public static CUI_PetCareerForm PetCareerForm;
        public static CSe_TalkMsgFormPlus Se_TalkMsgFormPlus;
        public static CWarningMsgForm WarningMsgForm;
        public static CPotentialEnergyForm PotentialEnergyForm;
        public static CBaseForm SaleToNpcForm;
        public static CBaseForm NpcStoreForm;
        public static CUI_ItemForm UI_ItemForm;
        public static CBaseForm MoneyBankForm;
        public static CUI_ComPoundForm UI_ComPoundForm;
        public static CUI_BankForm UI_BankForm;
        public static CUI_TaskViewForm UI_TaskViewForm;
        public static CCooperateFightForm CooperateFightForm;
        public static CConfuseStoneForm ConfuseStoneForm;
        public static CRepairForm RepairForm;
        public static CDismantleForm DismantleForm;
        public static CTrashCanForm TrashCanForm;
        public static CGasStorageForm GasStorageForm;
        public static CINNForm INNForm;
        public static CChatMsgForm ChatMsgForm;
        public static CMaintainForm MaintainForm;
        public static void DoUpdateThingsItemImage() { throw new System.NotImplementedException("TODO"); }
        public static void DoUpdateBankThingsItemImage() { throw new System.NotImplementedException("TODO"); }
            public static CUI_PianoForm PianoForm;
        public static void CreateForms(GameObject uiRoot) { throw new System.NotImplementedException("TODO"); }
}
}
