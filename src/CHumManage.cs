using System;
public class CHumManage : UnityEngine.MonoBehaviour
{
    public int DetectBitMission(ushort bitIdx) { throw new System.NotImplementedException("TODO"); }
    public static void SeparatePatt(ref byte[] pallet, int colorNo, int part, byte equIdx) { throw new System.NotImplementedException("TODO"); }
    public void RevServerPacket(string strPacket, ref int iPos, byte byKind) { throw new System.NotImplementedException("TODO"); }
}
