using UnityEngine;
using Game.Type.Thing;
namespace Game.Logic
{
    /// <summary>
    /// The forms of the game. CreateForms makes the ones the jobs show or that the code calls without
    /// a check; the screens of features outside these files stay null.
    /// </summary>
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
        public static CUI_PianoForm PianoForm;

        public static void DoUpdateThingsItemImage()
        {
            UI_ItemForm.UpdateItemImage();
        }

        // The bank form has no images here: a bank cell that emptied can't stay selected.
        public static void DoUpdateBankThingsItemImage()
        {
            CBankThing[] things = WL.InGamePlayer.BankThing;
            for (int i = 1; i < things.Length; i++)
            {
                if (things[i].ID == 0)
                {
                    UI_BankForm.BankGrid.ItemBgSprClose(i);
                }
            }
        }

        /// <summary>
        /// Each form is a component on its own object under uiRoot, created hidden; the main HUD and
        /// its chat box are shown from the start.
        /// </summary>
        public static void CreateForms(GameObject uiRoot)
        {
            CMainForm.Instance = MainForm = AddForm<CMainForm>(uiRoot);
            ChatMsgForm = MainForm.ChatMsgForm = AddForm<CChatMsgForm>(uiRoot);
            AC_shortMsgForm = AddForm<CAC_shortMsgForm>(uiRoot);
            Se_TalkMsgFormPlus = AddForm<CSe_TalkMsgFormPlus>(uiRoot);
            WarningMsgForm = AddForm<CWarningMsgForm>(uiRoot);
            MaintainForm = AddForm<CMaintainForm>(uiRoot);
            LotteryForm = AddForm<CLotteryForm>(uiRoot);
            PotentialEnergyForm = AddForm<CPotentialEnergyForm>(uiRoot);
            LostPropertyForm = AddForm<CLostPropertyForm>(uiRoot);
            PetCareerForm = AddForm<CUI_PetCareerForm>(uiRoot);
            PianoForm = AddForm<CUI_PianoForm>(uiRoot);
            UI_ItemForm = AddForm<CUI_ItemForm>(uiRoot);
            UI_ComPoundForm = AddForm<CUI_ComPoundForm>(uiRoot);
            UI_BankForm = AddForm<CUI_BankForm>(uiRoot);
            MainForm.Appear();
            ChatMsgForm.Appear();
        }

        private static T AddForm<T>(GameObject uiRoot) where T : CBaseForm
        {
            GameObject go = new GameObject(typeof(T).Name);
            go.transform.parent = uiRoot.transform;
            return go.AddComponent<T>();
        }
    }
}
