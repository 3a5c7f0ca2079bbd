/*
 * Keeps a floating name above another player on the map. Each DoUpdate does one of three things:
 * removes the name panel and label, builds them under the map object, or places them and sets
 * their depth and text. It then runs the base update. With no Role, DoFollowName tweens the name
 * in world space toward the followed object through NameLabelTo. With a Role, it spaces out
 * Role.DoCheckShow calls while the local player walks, and also calls it every frame while
 * DoCheckPlayerSeen reports a mismatch. OnDestroy removes the name objects, since they hang under
 * the map and not under this object.
 */
using UnityEngine;
using Game.Logic.Flags;
using Game.Type;
using Game.Type.Role;
using Game.Utility;

public class COtherPlayer : CBasePlayer
{
    /// <summary>
    /// 等待更新CD
    /// </summary>
    const float C_WaitRefreshCD = 0.3f;
    /// <summary>
    /// 等待更新
    /// </summary>
    float m_fWaitRefreshCD = 0;

    public UIPanel NamePanel;
    private UILabel NameLabel;

    private TweenPosition m_SprTweenPos;

    private bool m_bNeedCheckOverLap = false;

    protected override void OnEnable()
    {
        base.OnEnable();

        Hum_Kind = E_HumKind.Players;
    }

    public override void DoUpdate(Cplayer MainPPL)
    {
        // Any one of these conditions removes the name objects. They are rebuilt in a later frame
        // once all conditions clear and MapManage exists.
        if (Role || SceneNum != WL.InGamePlayer.SceneNum || NoRoleFightSmoke || Systems.SwitchFlagAry[13] == 2)//血怪也是OtherPlayer对象，但是没有Role UI对象
        {
            if (NameLabel)
            {
                g_Func.DestroyAndGC(NameLabel.gameObject);
            }
            if (NamePanel)
            {
                g_Func.DestroyAndGC(NamePanel.gameObject);
            }
        }
        else if (NameLabel == null && WL.GameManager.MapManage)
        {
            // The panel is parented to the map so it scrolls with it; the tween is added once and
            // moves the whole panel in world space. A new tween runs at once (to (0,0,0) for 1 s),
            // so it is stopped until NameLabelTo starts it.
            NamePanel = NGUITools.AddChild<UIPanel>(WL.GameManager.MapManage.gameObject);

            if (m_SprTweenPos == null)
                m_SprTweenPos = NamePanel.gameObject.AddComponent<TweenPosition>();
            m_SprTweenPos.worldSpace = true;
            m_SprTweenPos.enabled = false;

            NameLabel = NGUITools.AddChild<UILabel>(NamePanel.gameObject);
            NameLabel.transform.localPosition = new Vector3(0, 88);            
            NamePanel.depth = 1000;

            if (WL.GameManager != null)
            {
                NameLabel.trueTypeFont = WL.GameManager.DefaultFont;
            }

            NameLabel.effectStyle = UILabel.Effect.Outline;
            NameLabel.effectDistance = new Vector2(1, 1);

            NameLabel.fontSize = 18;
        }
        else if(NameLabel)
        {
            // A panel still at local (0,0) is taken as newly built and moved to (DestX, -DestY),
            // with the map's y axis inverted.
            if (NamePanel.transform.localPosition.x == 0 && NamePanel.transform.localPosition.y == 0)//新增对象
            {
                NamePanel.transform.localPosition = new Vector3(DestX, DestY * -1);
            }

            // Depth rises as y falls, so lower names draw over higher ones. For example, y = -300
            // gives depth 300 + 88 = 388.
            int dd = -(int)NamePanel.transform.localPosition.y + 88;
            if (NamePanel.depth != dd)
            {
                NamePanel.depth = dd;
            }

            NameLabel.text = "[00FFFFFF]" + Name;
        }

        base.DoUpdate(MainPPL);

        if (Role == null)
        {
            DoFollowName();
            return;
        }

        // While the local player walks, a check runs when the timer is 0, then time builds up.
        // Once the timer passes 0.3 s it is reset to 0, so the next frame checks again. When
        // walking stops with a nonzero timer, one last check runs and the timer resets.
        if (TeamStatus != E_TeamStatus.Member && Role != null && MainPPL.Role != null)//给队员调用了很多次方法了，不必做循环调用
        {
            if (MainPPL.Role.IsWalking ==true)
            {
                if(m_fWaitRefreshCD == 0)
                {
                    Role.DoCheckShow(CMap.PlayerSeenRect);
                    m_fWaitRefreshCD += Time.deltaTime;
                }
                else
                {
                    m_fWaitRefreshCD += Time.deltaTime;
                    if (m_fWaitRefreshCD > C_WaitRefreshCD)
                    {
                        m_fWaitRefreshCD = 0;
                    }
                }
            }
            else
            {
                if(m_fWaitRefreshCD != 0)
                {
                    m_fWaitRefreshCD = 0;

                    Role.DoCheckShow(CMap.PlayerSeenRect);
                }
            }
        }

        // Role is non-null here because of the earlier return. The flag stays set until
        // DoCheckPlayerSeen clears it, so the check repeats every frame until then.
        if(m_bNeedCheckOverLap)
        {
            Role.DoCheckShow(CMap.PlayerSeenRect);
        }        
    }

    public void DoCheckPlayerSeen(Vector3 target)
    {
        if (Role == null)
        {
            return;
        }

        // Visibility is read as a fully opaque panel. The flag is set only when that differs from
        // the result of Role.DoCheckPlayerSeen.
        bool brec = (Role.PanelThisObj.alpha == 1);
        m_bNeedCheckOverLap = (brec == Role.DoCheckPlayerSeen(target)) ? false : true;
    }

    public void NameLabelTo(Vector3 vPos)
    {
        if (m_SprTweenPos == null)
            return;

        // Duration is the x/y distance divided by 0.7, a speed of 0.7 world units per second, with
        // z ignored. A distance of 1.4 gives 2 s.
        m_SprTweenPos.duration =  GetDistance(NamePanel.transform.position, vPos) / 0.7f;
        m_SprTweenPos.from = NamePanel.transform.position;
        m_SprTweenPos.to = vPos;
        // Rewinding before enabling makes the tween start again from the panel's current world
        // position.
        m_SprTweenPos.ResetToBeginning();
        m_SprTweenPos.enabled = true;
    }

    private float GetDistance(Vector3 vStart, Vector3 vEnd)
    {
        return Mathf.Pow(Mathf.Pow((vEnd.x - vStart.x), 2) + Mathf.Pow((vEnd.y - vStart.y), 2 ), (0.5f));
    }

    protected override void OnDestroy()
    {
        if (NameLabel)
        {
            g_Func.DestroyAndGC(NameLabel.gameObject);
        }
        if (NamePanel)
        {
            g_Func.DestroyAndGC(NamePanel.gameObject);
        }

        base.OnDestroy();
    }

    private void DoFollowName()
    {
        try
        {
            if (FollowNameObj == null)
                return;

            if(WL.GameManager == null)
            {
                return;//如果你点击返回登录 直接返回
            }

            if (WL.GameManager.MapManage == null)
            {
                return;//GameManager.UnloadFightResource方法里设置为null，所以需要在此判断
            }

            if (WL.GameManager.CurrGameStatus.LoadingStatus != E_LoadingStatus.Complete)
                return;

            if (NamePanel == null)
                return;

            Vector3 NameNewPos = Vector3.zero;
            // FollowNamePos[0] holds the last position the name was sent toward. If the list is
            // empty, it is seeded with the object's current position.
            if (FollowNamePos.Count == 0)
                FollowNamePos.Add(FollowNameObj.transform.localPosition);
            Vector3 OldPos = FollowNameObj.transform.localPosition;
            Vector3 LogicPos = FollowNamePos[0];
            OldPos.z = 0;
            LogicPos.z = 0;
            float dis = Vector3.Distance(LogicPos, OldPos);
            // Moves of 40 local units or less play no tween. A name more than 200 units away is
            // snapped into place instead, and the map is refreshed.
            if(dis <= 40f)//更迭的总距离小于40没必要播动画
            {
                float disName = Vector3.Distance(NamePanel.transform.localPosition, OldPos);
                if(disName > 200f)//名字与当前UI控件的距离过远，就立即设置名字所在位置
                {
                    NamePanel.transform.localPosition = OldPos;

                    WL.GameManager.MapManage.RefreshMap();
                }
                return;
            }
            // The tween targets the previously stored position, and the store then moves to the
            // current one. The map-local point is turned into world space to match the tween's
            // worldSpace setting.
            OldPos = FollowNamePos[0];
            FollowNamePos[0] = FollowNameObj.transform.localPosition;
            NameNewPos = WL.GameManager.MapManage.transform.TransformPoint(OldPos);
            NameLabelTo(NameNewPos);
        }
        catch (System.Exception ex)
        {
            // Any exception ends this frame's follow step and records only its message.
            WL.DebugLog.AddErrLog(ex.Message + " In COtherPlayer.DoFollowName Procedure ");
        }
    }
}
