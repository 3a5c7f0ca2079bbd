/*
 * Applies the server's result of a potential-energy upgrade to the player or to one of the
 * player's pets, and gives feedback. RevPacketFromGS reads a kind byte and routes kind 1 to
 * RevPotentialEnergyResult. mNowNo names the character being worked on, with 0 for the player. The
 * sound and the form refresh fire only when the result is for that character. GetPotential maps a
 * level to its value from PotentialAry.
 */
using System;
using UnityEngine;
using Game.Logic;
using Game.Connect;

public class CPotentialEnergyManager : MonoBehaviour
{
	/// <summary>
	/// Thirteen values, for levels 0 to C_MaxFireNum (12).
	/// </summary>
	public static readonly byte[] PotentialAry = { 0, 1, 2, 3, 4, 6, 9, 13, 18, 24, 31, 39, 48 };
	private const string C_SuccessSound = "SEB0300";
	private const string C_FailedSound = "wav0152";
	public const byte C_MaxFireNum = 12;
	public const byte C_UseLimitLv = 10;
	public const byte C_UseLimitLv2 = 7;
    public const byte C_MaxTargetNum = 5;

    private int m_NowNo;    //主角=0
	public int mNowNo { get { return m_NowNo; } set { m_NowNo = value; } }
	
    private byte m_byThingGridIdx;
    public byte mbyThingGridIdx { get { return m_byThingGridIdx; } set { m_byThingGridIdx = value; } }

    private UInt16 m_wItemID;
    public UInt16 mwItemID { get { return m_wItemID; } set { m_wItemID = value; } }

    private UInt16 m_wQuant;
    public UInt16 mwQuant { get { return m_wQuant; } set { m_wQuant = value; } }
	
	public void RevPacketFromGS(string strPacket, ref int iPos)
    {
		byte byKind =CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);
		switch(byKind)
		{
			case 1: RevPotentialEnergyResult(strPacket, ref iPos); break;
		}
	}
	
	 //神力品質變數
	public static byte GetPotential(int iNextPotentialLv)
	{
		// Levels outside 0 to 12 return 0. Level 5 returns 6.
		if (iNextPotentialLv < 0 || iNextPotentialLv > C_MaxFireNum) { return 0; }
		return PotentialAry[iNextPotentialLv];
	}
	
	 //神力品質結果
    private void RevPotentialEnergyResult(string strPacket, ref int iPos)
    {
		byte byOld = 0;
        byte byNew = 0;
        Cplayer player = WL.InGamePlayer;
        if (player == null) { return; }
        byte byNpcKey = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);
        switch (byNpcKey)
        {
            // Key 0 is the player and keys 1 to 4 are pet slots. Any other key reads no further
            // bytes and leaves old and new at 0.
            case 0: byOld = player.PotentialEnergy;
                byNew = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);
                player.PotentialEnergy = byNew;
                break;
            default:
                if (byNpcKey > 0 && byNpcKey <= 4)
                {
                    byOld = player.Npc[byNpcKey].PotentialEnergy;
                    byNew = CBaseConnect.PacketReadOne<byte>(strPacket, ref iPos);
                    player.Npc[byNpcKey].PotentialEnergy = byNew;
                }
                break;
        }
		if (mNowNo == byNpcKey)
        {
			// Only a rise counts as success. An equal or lower value plays the failure sound.
			if (byNew > byOld) { WL.PlaySEB(C_SuccessSound); }
			else { WL.PlaySEB(C_FailedSound); }
			if (UIHandle.PotentialEnergyForm != null && UIHandle.PotentialEnergyForm.GetVisible()) { UIHandle.PotentialEnergyForm.FreshPotentialResult(); }
		}
    }
}
