using System;
namespace Game.Connect
{
    public class CBaseConnect
    {
        public static T PacketReadOne<T>(string packet, ref int pos) { throw new System.NotImplementedException("TODO"); }
        public static T PacketReadOne<T>(string packet, ref int pos, int len) { throw new System.NotImplementedException("TODO"); }
        public static object PacketReadOne(string packet, E_PacketReadType kind, ref int pos) { throw new System.NotImplementedException("TODO"); }
        public static object PacketReadOne(string packet, E_PacketReadType kind, ref int pos, int len) { throw new System.NotImplementedException("TODO"); }
        public static string WordToChar(ushort w) { throw new System.NotImplementedException("TODO"); }
        public static string ByteToChar(byte b) { throw new System.NotImplementedException("TODO"); }
        public static string IntToChar(int i) { throw new System.NotImplementedException("TODO"); }
        public void SedMessage(byte code, byte subCode, string param) { throw new System.NotImplementedException("TODO"); }
            public System.Action<string> OnSend;
        public void RevPacket(string strPacket) { throw new System.NotImplementedException("TODO"); }
}
}
