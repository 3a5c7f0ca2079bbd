using System;
using System.Collections.Generic;
using System.Text;
namespace Game.Connect
{
    // A packet is a string, one char a byte; words and ints are little-endian.
    public class CBaseConnect
    {
        /// <summary>
        /// Types with no entry here, other than bool, throw KeyNotFoundException in
        /// PacketReadOne&lt;T&gt;.
        /// </summary>
        private static readonly Dictionary<System.Type, E_PacketReadType> m_KindOf = new Dictionary<System.Type, E_PacketReadType>
        {
            { typeof(byte), E_PacketReadType.eByte }, { typeof(ushort), E_PacketReadType.eWord },
            { typeof(int), E_PacketReadType.eInt }, { typeof(byte[]), E_PacketReadType.eCharArray },
            { typeof(string), E_PacketReadType.eString },
        };

        public System.Action<string> OnSend;

        // bool is one byte, non-zero = true; len only counts for byte[] and string.
        public static T PacketReadOne<T>(string packet, ref int pos, int len = 0)
        {
            if (typeof(T) == typeof(bool))
                return (T)(object)((byte)PacketReadOne(packet, E_PacketReadType.eByte, ref pos) != 0);
            return (T)PacketReadOne(packet, m_KindOf[typeof(T)], ref pos, len);
        }

        // Reading past the end throws (index or argument out of range).
        public static object PacketReadOne(string packet, E_PacketReadType kind, ref int pos, int len = 0)
        {
            // pos moves past the field before the read, so after a throw it already points beyond
            // the end.
            int iStart = pos;
            switch (kind)
            {
                case E_PacketReadType.eByte:
                    pos += 1;
                    return (byte)packet[iStart];
                case E_PacketReadType.eWord:
                    pos += 2;
                    // Only each char's low 8 bits count. Chars 0x34, 0x12 give 0x1234.
                    return (ushort)((byte)packet[iStart] | (byte)packet[iStart + 1] << 8);
                case E_PacketReadType.eInt:
                    pos += 4;
                    // A top byte of 0x80 or more makes the int negative.
                    return (byte)packet[iStart] | (byte)packet[iStart + 1] << 8 | (byte)packet[iStart + 2] << 16 | (byte)packet[iStart + 3] << 24;
                case E_PacketReadType.eCharArray:
                    pos += len;
                    // Latin-1 maps chars 0..255 back to the same byte values.
                    return Encoding.Latin1.GetBytes(packet.Substring(iStart, len));
                default:
                    // eString, and any other kind, takes len chars as they are.
                    pos += len;
                    return packet.Substring(iStart, len);
            }
        }

        public static string WordToChar(ushort w)
        {
            // Low byte first, matching the reader.
            return ByteToChar((byte)w) + ByteToChar((byte)(w >> 8));
        }

        public static string ByteToChar(byte b)
        {
            return ((char)b).ToString();
        }

        public static string IntToChar(int i)
        {
            // 0x01020304 becomes chars 04 03 02 01.
            return WordToChar((ushort)i) + WordToChar((ushort)(i >> 16));
        }

        public void SedMessage(byte code, byte subCode, string param)
        {
            // With no OnSend handler the message is dropped. The layout is [code][subCode][param].
            OnSend?.Invoke(ByteToChar(code) + ByteToChar(subCode) + param);
        }

        // A whole server packet [AP][AQ][data]: the handler gets it without AP, from AQ on (DESIGN.md's table).
        public void RevPacket(string strPacket)
        {
            // Needs at least AP and AQ. A shorter packet throws at p[0].
            string p = strPacket.Substring(1);
            byte byAQ = (byte)p[0];
            // Handlers start after AQ, except AP 23 and 63, which reset iPos to 0 and read AQ
            // themselves. AP 61 gets all of p.
            int iPos = 1;
            CGameManager gm = WL.GameManager;
            Cplayer player = WL.InGamePlayer;
            // AP 70 dispatches by AQ 1..13. The others match a fixed AQ or any AQ, and unmatched
            // pairs are ignored.
            switch ((byte)strPacket[0], byAQ)
            {
                case (23, _): iPos = 0; gm.PetCareerManager.RevServerPacket(p, ref iPos); break;
                case (60, _): gm.LostPropertyManager.RevServerPacket(p, ref iPos, byAQ); break;
                case (61, _): gm.OnlineLotteryManager.RevPacketFromGS(p); break;
                case (63, _): iPos = 0; gm.PotentialEnergyManager.RevPacketFromGS(p, ref iPos); break;
                case (66, _): gm.PetRebornManager.RevServerPacket(p, ref iPos, byAQ); break;
                case (70, 1): player.RevInitMission(p); break;
                case (70, 2): player.RevInitBitMission(p); break;
                case (70, 3): player.RevHaveInnScene(p, ref iPos); break;
                case (70, 4): player.RevUseMagicBottle(p, ref iPos); break;
                case (70, 5): player.RevExpItemMsg(p, ref iPos); break;
                case (70, 6): player.RevInitBankGold(p, ref iPos); break;
                case (70, 7): player.RevMsg(p, ref iPos); break;
                case (70, 8): player.UpdateExpDBUse(p, ref iPos); break;
                case (70, 9): player.RevLuckyGrassData(p, ref iPos); break;
                case (70, 10): player.RevAttrAddPlusResult(p, ref iPos); break;
                case (70, 11): player.RevMercenaryMsg(p, ref iPos); break;
                case (70, 12): player.RevWoodManExpTime(p, ref iPos); break;
                case (70, 13): player.RevMusicCenterInfo(p, ref iPos); break;
                case (71, _): gm.HumManage.RevServerPacket(p, ref iPos, byAQ); break;
                case (74, 120): player.RevSpaceFlag(p, ref iPos); break;
                case (75, 121): player.RevExpPotionData(p, ref iPos); break;
                case (77, 123): player.RevReserveExpData(p, ref iPos); break;
                case (82, 124): player.UpdateSIUse(p, ref iPos); break;
            }
        }
    }
}
