/*
 * Shows a side-by-side preview of the player's current fighting pet before and after a career
 * change, and sends the roll and confirm requests to the server. OnCreateDo binds the close and
 * confirm buttons and wires a left and a right panel into m_RoleObjInfoList through LinkRoleObj,
 * leaving both hidden. Each time the form becomes visible, CheckCanAppear checks the pet and
 * stores m_OldNpcID and m_NewNpcID. SetPetInfo then fills slot 0 with the old ID and slot 1 with
 * the new one, and a roll request is sent. Bonus values on the new side come from
 * WL.GameManager.PetCareerManager, and closing through DoDisappear zeroes both stored IDs.
 */
using System;
using UnityEngine;
using Game.Logic;
using Game.Type;
using Game.Utility;
using Game.BaseMap;
using Game.Const;
using Game.Connect;

public class CUI_PetCareerForm : CBaseForm
{
    /// <summary>
    /// Holds the widgets of one preview panel, found by child name under the panel transform in
    /// LinkRoleObj; any field stays null when its child isn't found.
    /// </summary>
    public class CRoleObjInfo
    {
        public Transform ParentObj;
        public UISprite CareerIcon;
        public UILabel Label_Name;
        public UILabel Label_Lv;
        public UISprite Role_rivet;
        public UIButton Btn_RandAttr;
        /// <summary>
        /// Pet model shown in this panel, created by CreateNpcAction and moved onto the Role_rivet
        /// position; SetPetInfo loads an NPC ID into it.
        /// </summary>
        public CNpcAction m_NpcAction;

        /// <summary>
        /// Final attribute values; on the new side these already include the career bonus.
        /// </summary>
        public UILabel Label_STR;
        public UILabel Label_CON;
        public UILabel Label_INT;
        public UILabel Label_WIS;
        public UILabel Label_AGI;

        /// <summary>
        /// Bonus-only labels, written only for the new side in SetAttrInfo; the old-side branch
        /// never touches them.
        /// </summary>
        public UILabel Label_ExtraSTR;
        public UILabel Label_ExtraCON;
        public UILabel Label_ExtraINT;
        public UILabel Label_ExtraWIS;
        public UILabel Label_ExtraAGI;

        public CRoleObjInfo()
        {
            ParentObj = null;
            CareerIcon = null;
            Label_Name = null;
            Label_Lv = null;
            Role_rivet = null;
            m_NpcAction = null;

            Label_STR = null;
            Label_CON = null;
            Label_INT = null;
            Label_WIS = null;
            Label_AGI = null;

            Label_ExtraSTR = null;
            Label_ExtraCON = null;
            Label_ExtraINT = null;
            Label_ExtraWIS = null;
            Label_ExtraAGI = null;
        }
    }

    /// <summary>
    /// Slot count: index 0 is the old pet (LPet) and index 1 the new one (RPet); every index check
    /// in this class tests against it.
    /// </summary>
    private const byte C_MaxRoleCount = 2;
    private const string C_Btn_Close = "Btn_Close";
    private const string C_Btn_determine = "Btn_determine";

    private const string C_LPet = "LPet";
    private const string C_RPet = "RPet";

    private const string C_CareerIcon = "CareerIcon";
    private const string C_Label_Name = "Label_Name";
    private const string C_Label_Lv = "Label_Lv";
    private const string C_Role_rivet = "Role_rivet";

    private const string C_Btn_RandAttr = "Btn_RandAttr";

    private const string C_Label_STR = "Label_STR";
    private const string C_Label_CON = "Label_CON";
    private const string C_Label_INT = "Label_INT";
    private const string C_Label_WIS = "Label_WIS";
    private const string C_Label_AGI = "Label_AGI";

    private const string C_Label_ExtraSTR = "Label_ExtraSTR";
    private const string C_Label_ExtraCON = "Label_ExtraCON";
    private const string C_Label_ExtraINT = "Label_ExtraINT";
    private const string C_Label_ExtraWIS = "Label_ExtraWIS";
    private const string C_Label_ExtraAGI = "Label_ExtraAGI";



    private UIButton m_Btn_Close;
    private UIButton m_Btn_determine;

    /// <summary>
    /// Set together by CheckCanAppear and zeroed together by DoDisappear; SetPetInfo skips a slot
    /// whose ID is 0.
    /// </summary>
    private UInt16 m_OldNpcID;
    private UInt16 m_NewNpcID;

    private CRoleObjInfo[] m_RoleObjInfoList = new CRoleObjInfo[C_MaxRoleCount];

    public CUI_PetCareerForm()
    {
        
    }

    public override string MyObjName
    {
        get { return "Form_PetCareer"; }
    }

    /// <summary>
    /// Does nothing without FShowObj. The slots are allocated before LinkRoleObj runs because
    /// LinkRoleObj writes into m_RoleObjInfoList[i] without creating it.
    /// </summary>
    public override void OnCreateDo()
    {
        if (FShowObj == null)
        {
            return;
        }

        Transform oTransf = null;
        m_Btn_Close = g_Func.GetChildComponent<UIButton>(FShowObj, C_Btn_Close);
        if (m_Btn_Close != null)
        {
            // Clearing first keeps one handler per button if this runs again; EventDelegate finds
            // the method by name, so renaming DoDisappear or DoCareer would unbind them.
            m_Btn_Close.onClick.Clear();
            m_Btn_Close.onClick.Add(new EventDelegate(this, "DoDisappear"));
        }

        m_Btn_determine = g_Func.GetChildComponent<UIButton>(FShowObj, C_Btn_determine);
        if (m_Btn_determine != null)
        {
            m_Btn_determine.onClick.Clear();
            m_Btn_determine.onClick.Add(new EventDelegate(this, "DoCareer"));
        }

        for (int i = 0; i < C_MaxRoleCount; i++)
        {
            m_RoleObjInfoList[i] = new CRoleObjInfo();
        }
        // A missing LPet or RPet child makes LinkRoleObj return early, leaving that slot's widget
        // fields null.
        oTransf = g_Func.GetChildComponent<Transform>(FShowObj, C_LPet);
        LinkRoleObj(0, oTransf);

        oTransf = g_Func.GetChildComponent<Transform>(FShowObj, C_RPet);
        LinkRoleObj(1, oTransf);
    }

    public override void OnShowStateChange()
    {
        if (FShowObj == null)
        {
            return;
        }

        // Only the transition to visible refreshes the panels; the hidden branch does nothing.
        if (Visible)
        {
            OnAppearDo();
        }
        else
        {
        }
    }

    /// <summary>
    /// Order matters: CheckCanAppear must store both IDs before SetPetInfo reads them, and a failed
    /// check, which also hides the form, stops before any panel is filled.
    /// </summary>
    private void OnAppearDo()
    {
        if (!CheckCanAppear())
        {
            return;
        }

        SetPetInfo(0, m_OldNpcID, false);
        SetPetInfo(1, m_NewNpcID, true);

        // A roll is requested on every show; the new-side labels filled just above use whatever
        // values PetCareerManager already held.
        DoRandAttr();
    }

    /// <summary>
    /// Returns true only when the fighting pet is listed in PetArray, has a TrueLv of at least 100
    /// and has a nonzero OldNpcToNewNpc result; any of these failing hides the form. A missing
    /// player or pet returns false without hiding.
    /// </summary>
    private bool CheckCanAppear()
    {
        bool bResult = false;
        int iPetIdx = 0;
        int iActionIdx = 0;
        Cplayer oSelfPlayer = WL.InGamePlayer;
        if (oSelfPlayer == null)
        {
            return bResult;
        }

        if (oSelfPlayer.GoFightNpc == null)
        {
            return bResult; 
        }



        // Scans rows 1 to 14 of PetArray, matching column 0 against the pet's ID and taking column
        // 1 as the target ID; the first match wins, and no match leaves iPetIdx at 0.
        for (int i = 1; i <= 14; i++)
        {
            if (oSelfPlayer.GoFightNpc.ID == Game.Const.gRoleConst.PetArray[i, 0])
            {

                iPetIdx = Game.Const.gRoleConst.PetArray[i, 1];
                iActionIdx = oSelfPlayer.GoFightNpc.Index;
                break;
            }
        }

        // Any failed condition closes the form through DoDisappear; a TrueLv of 99 fails and 100
        // passes.
        if (iPetIdx == 0 ||
            oSelfPlayer.GoFightNpc.GetAttr(E_AttrKind.TrueLv) < 100 ||
            Game.Data.DataMgrs.NpcData.OldNpcToNewNpc((UInt16)oSelfPlayer.GoFightNpc.ID) == 0)
        {
            DoDisappear();

            return bResult; 
        }

        
        // Both IDs are narrowed to UInt16, the type SetPetInfo takes.
        m_OldNpcID = (UInt16)oSelfPlayer.GoFightNpc.ID;
        m_NewNpcID = (UInt16)iPetIdx;

        bResult = true;

        return bResult; 
    }

    /// <summary>
    /// Public because the close button binds it by name; zeroing the IDs makes SetPetInfo skip both
    /// slots until CheckCanAppear sets them again.
    /// </summary>
    public void DoDisappear()
    {
        m_NewNpcID = 0;
        m_OldNpcID = 0;

        Disappear();
    }

    /// <summary>
    /// Sends message 23/123 with parameter 1, the same message DoCareer sends with parameter 2; it
    /// is also bound to each panel's Btn_RandAttr.
    /// </summary>
    private void DoRandAttr()
    {
        string sParma;
        sParma = CBaseConnect.ByteToChar(1);
        WL.GameManager.FConnect.SedMessage(23, 123, sParma);
    }

    /// <summary>
    /// Bound to the confirm button; it only sends the request and neither closes the form nor
    /// refreshes the panels itself.
    /// </summary>
    private void DoCareer()
    {
        string sParma;
        sParma = CBaseConnect.ByteToChar(2);
        WL.GameManager.FConnect.SedMessage(23, 123, sParma);
    }

    /// <summary>
    /// Fills one slot's widget references and builds its pet model. An out-of-range index or a null
    /// transform leaves the slot allocated but empty.
    /// </summary>
    private void LinkRoleObj(int iRoleIdx, Transform transf)
    {
        if (iRoleIdx < 0 || iRoleIdx >= C_MaxRoleCount)
        {
            return;
        }

        if (transf == null)
        {
            return;
        }

        // Read once here so that the pet model's own panel can be stacked above the form's panel
        // further down.
        UIPanel oPanel = FShowObj.GetComponent<UIPanel>();
        m_RoleObjInfoList[iRoleIdx].ParentObj = transf;

      
        m_RoleObjInfoList[iRoleIdx].CareerIcon = g_Func.GetChildComponent<UISprite>(transf.gameObject, C_CareerIcon);
        m_RoleObjInfoList[iRoleIdx].Label_Name = g_Func.GetChildComponent<UILabel>(transf.gameObject, C_Label_Name);
        m_RoleObjInfoList[iRoleIdx].Label_Lv = g_Func.GetChildComponent<UILabel>(transf.gameObject, C_Label_Lv);

     
        m_RoleObjInfoList[iRoleIdx].Role_rivet = g_Func.GetChildComponent<UISprite>(transf.gameObject, C_Role_rivet);
        // The rivet sprite only marks where the pet goes: it is hidden, and the model below takes
        // its parent and local position.
        g_Func.SetGOActive(m_RoleObjInfoList[iRoleIdx].Role_rivet, false);



        m_RoleObjInfoList[iRoleIdx].Btn_RandAttr = g_Func.GetChildComponent<UIButton>(transf.gameObject, C_Btn_RandAttr);
        if (m_RoleObjInfoList[iRoleIdx].Btn_RandAttr != null)
        {
            m_RoleObjInfoList[iRoleIdx].Btn_RandAttr.onClick.Clear();
            m_RoleObjInfoList[iRoleIdx].Btn_RandAttr.onClick.Add(new EventDelegate(this, "DoRandAttr"));
        }


        m_RoleObjInfoList[iRoleIdx].Label_STR = g_Func.GetChildComponent<UILabel>(transf.gameObject, C_Label_STR);
        m_RoleObjInfoList[iRoleIdx].Label_CON = g_Func.GetChildComponent<UILabel>(transf.gameObject, C_Label_CON);
        m_RoleObjInfoList[iRoleIdx].Label_INT = g_Func.GetChildComponent<UILabel>(transf.gameObject, C_Label_INT);
        m_RoleObjInfoList[iRoleIdx].Label_WIS = g_Func.GetChildComponent<UILabel>(transf.gameObject, C_Label_WIS);
        m_RoleObjInfoList[iRoleIdx].Label_AGI = g_Func.GetChildComponent<UILabel>(transf.gameObject, C_Label_AGI);


        m_RoleObjInfoList[iRoleIdx].Label_ExtraSTR = g_Func.GetChildComponent<UILabel>(transf.gameObject, C_Label_ExtraSTR);
        m_RoleObjInfoList[iRoleIdx].Label_ExtraCON = g_Func.GetChildComponent<UILabel>(transf.gameObject, C_Label_ExtraCON);
        m_RoleObjInfoList[iRoleIdx].Label_ExtraINT = g_Func.GetChildComponent<UILabel>(transf.gameObject, C_Label_ExtraINT);
        m_RoleObjInfoList[iRoleIdx].Label_ExtraWIS = g_Func.GetChildComponent<UILabel>(transf.gameObject, C_Label_ExtraWIS);
        m_RoleObjInfoList[iRoleIdx].Label_ExtraAGI = g_Func.GetChildComponent<UILabel>(transf.gameObject, C_Label_ExtraAGI);



        // The model starts in the Prepare pose facing direction 6, with name display off and
        // bUpdateDepth false.
        m_RoleObjInfoList[iRoleIdx].m_NpcAction = CreateNpcAction();
        if (m_RoleObjInfoList[iRoleIdx].m_NpcAction != null)
        {
            m_RoleObjInfoList[iRoleIdx].m_NpcAction.SetPose(E_Pose.Prepare);
            m_RoleObjInfoList[iRoleIdx].m_NpcAction.SetShowDirection(6, null);
            m_RoleObjInfoList[iRoleIdx].m_NpcAction.SetNameShow(false);
            m_RoleObjInfoList[iRoleIdx].m_NpcAction.bUpdateDepth = false;

            // Uses Unity's object-to-bool test; without a rivet, the model keeps its original
            // parent under the form root and its own panel depth.
            if (m_RoleObjInfoList[iRoleIdx].Role_rivet)
            {            
                m_RoleObjInfoList[iRoleIdx].m_NpcAction.transform.parent = m_RoleObjInfoList[iRoleIdx].Role_rivet.transform.parent;
                m_RoleObjInfoList[iRoleIdx].m_NpcAction.transform.localPosition = m_RoleObjInfoList[iRoleIdx].Role_rivet.transform.localPosition;

           
                UIPanel oPetPanel = Game.Utility.g_Func.GetComponent<UIPanel>(m_RoleObjInfoList[iRoleIdx].m_NpcAction.gameObject);
                if (oPetPanel != null && oPanel != null)
                {
                    // Example: a form panel at depth 10 puts the pet panel at 110, so NGUI draws
                    // the model over the form's widgets.
                    oPetPanel.depth = oPanel.depth + 100;
                }
            }

            // Both the model and the whole panel start hidden; SetPetInfo activates them when it
            // gets a valid ID.
            g_Func.SetGOActive(m_RoleObjInfoList[iRoleIdx].m_NpcAction.gameObject, false);
        }

        g_Func.SetGOActive(transf, false);

    }

    /// <summary>
    /// Creates the model under the form root, passing PetFNpc; it returns null when the form object
    /// doesn't exist, and LinkRoleObj then skips all model setup.
    /// </summary>
    private CNpcAction CreateNpcAction()
    {
        CNpcAction oAction = null;
        if (FShowObj == null)
        {
            return null;
        }

        string sProName = "PetFNpc";

        if (oAction == null)
        {
            oAction = CNpcAction.GetShowNpc(null, 0, 0, FShowObj.transform, false, sProName, " ");
        }

        return oAction;
    }

    public bool GetVisible()
    {
        return base.Visible;
    }

    /// <summary>
    /// Fills one panel from the current fighting pet. Both sides show the same name and element
    /// icon; only the model ID and the level text differ. A zero ID, a bad index or a missing
    /// manager, player or pet returns before the panel is activated.
    /// </summary>
    private void SetPetInfo(int iAryIdx, ushort wNpcID, bool bIsNewNpcID)
    {
        if (iAryIdx < 0 || iAryIdx >= C_MaxRoleCount)
        {
            return;
        }
 
        if (wNpcID == 0)
        {
            return;
        }

        if (m_RoleObjInfoList[iAryIdx] == null)
        {
            return;
        }

        if (WL.GameManager == null)
        {
            return;
        }

        if (WL.GameManager.PetCareerManager == null)
        {
            return;
        }

        Cplayer oSelfPlayer = WL.InGamePlayer;
        if (oSelfPlayer == null)
        {
            return;
        }

        if (oSelfPlayer.GoFightNpc == null)
        {
            return; 
        }

        g_Func.SetGOActive(m_RoleObjInfoList[iAryIdx].ParentObj, true);

        if (m_RoleObjInfoList[iAryIdx].CareerIcon != null)
        {
            // The icon name is built from the element number, so Element 3 gives Icon_Element_3_1;
            // the sprite is reassigned only when the name changes.
            String strValue = String.Format("Icon_Element_{0:D}_1", oSelfPlayer.GoFightNpc.Element);
            if (!String.Equals(strValue, m_RoleObjInfoList[iAryIdx].CareerIcon.spriteName))
            {
                g_Func.SetspriteName(m_RoleObjInfoList[iAryIdx].CareerIcon, strValue);
            }
        }

        g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_Name, oSelfPlayer.GoFightNpc.Name);
        // The new side shows level Lv + 1 - 100, so a level 120 pet shows 21 here and 120 on the
        // old side.
        if (bIsNewNpcID)
        {
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_Lv, (oSelfPlayer.GoFightNpc.Lv + 1 - 100).ToString());
        }
        else
        {
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_Lv, (oSelfPlayer.GoFightNpc.Lv).ToString());
        }

        if (m_RoleObjInfoList[iAryIdx].m_NpcAction != null)
        {
            g_Func.SetGOActive(m_RoleObjInfoList[iAryIdx].m_NpcAction.gameObject, true);

            // Loads the chosen NPC ID into the now active model: the old side gets m_OldNpcID and
            // the new side m_NewNpcID.
            m_RoleObjInfoList[iAryIdx].m_NpcAction.BeforeStartSet(null, 0, wNpcID, false, " ");
            m_RoleObjInfoList[iAryIdx].m_NpcAction.UpdateFNPCInfo(wNpcID, 0, System.String.Empty);
        }
        

        SetAttrInfo(iAryIdx, bIsNewNpcID);
    }

    /// <summary>
    /// Public, so a slot's labels can be refreshed on their own. It runs the same guards as
    /// SetPetInfo but needs no NPC ID.
    /// </summary>
    public void SetAttrInfo(int iAryIdx, bool bIsNewNpcID)
    {
        int iBaseValue = 0;
        int iX = 0;

        if (iAryIdx < 0 || iAryIdx >= C_MaxRoleCount)
        {
            return;
        }

        if (m_RoleObjInfoList[iAryIdx] == null)
        {
            return;
        }

        if (WL.GameManager == null)
        {
            return;
        }

        if (WL.GameManager.PetCareerManager == null)
        {
            return;
        }

        Cplayer oSelfPlayer = WL.InGamePlayer;
        if (oSelfPlayer == null)
        {
            return;
        }

        if (oSelfPlayer.GoFightNpc == null)
        {
            return;
        }
        // New side: each shown value is the pet's stat plus PetCareerManager.GetAttrVal(n), with n
        // from 0 to 4 for STR, CON, INT, WIS and AGI in that order. Example: Stg 50 with
        // GetAttrVal(0) = 7 shows 57 and (+7).
        if (bIsNewNpcID)
        {
            
            iX = WL.GameManager.PetCareerManager.GetAttrVal(0);
            iBaseValue = oSelfPlayer.GoFightNpc.Stg + iX;
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_STR, String.Format("{0:D}", iBaseValue));
            // The bonus text is wrapped in NGUI color tags, so only the bracketed part is tinted
            // and the text after it returns to white.
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_ExtraSTR, String.Format("[FF0000](+{0:D})[FFFFFF]", iX));

            iX = WL.GameManager.PetCareerManager.GetAttrVal(1);
            iBaseValue = oSelfPlayer.GoFightNpc.Con + iX;
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_CON, String.Format("{0:D}", iBaseValue));
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_ExtraCON, String.Format("[FF0000](+{0:D})[FFFFFF]", iX));

            iX = WL.GameManager.PetCareerManager.GetAttrVal(2);
            iBaseValue = oSelfPlayer.GoFightNpc.Int + iX;
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_INT, String.Format("{0:D}", iBaseValue));
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_ExtraINT, String.Format("[FF0000](+{0:D})[FFFFFF]", iX));

            iX = WL.GameManager.PetCareerManager.GetAttrVal(3);
            iBaseValue = oSelfPlayer.GoFightNpc.Wis + iX;
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_WIS, String.Format("{0:D}", iBaseValue));
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_ExtraWIS, String.Format("[FF0000](+{0:D})[FFFFFF]", iX));

            iX = WL.GameManager.PetCareerManager.GetAttrVal(4);
            iBaseValue = oSelfPlayer.GoFightNpc.Agi + iX;
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_AGI, String.Format("{0:D}", iBaseValue));
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_ExtraAGI, String.Format("[FF0000](+{0:D})[FFFFFF]", iX));
        }
        else
        {
            // Old side: raw stats only; the Extra labels aren't written, so they keep whatever
            // text they already had.
            iBaseValue = oSelfPlayer.GoFightNpc.Stg;
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_STR, String.Format("{0:D}", iBaseValue));

            iBaseValue = oSelfPlayer.GoFightNpc.Con;
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_CON, String.Format("{0:D}", iBaseValue));

            iBaseValue = oSelfPlayer.GoFightNpc.Int;
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_INT, String.Format("{0:D}", iBaseValue));

            iBaseValue = oSelfPlayer.GoFightNpc.Wis;
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_WIS, String.Format("{0:D}", iBaseValue));

            iBaseValue = oSelfPlayer.GoFightNpc.Agi;
            g_Func.SetLabelShow(m_RoleObjInfoList[iAryIdx].Label_AGI, String.Format("{0:D}", iBaseValue));
        }

        
    }
}
