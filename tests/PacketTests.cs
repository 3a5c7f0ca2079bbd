using System;
using Game.Connect;
using Xunit;

public class PacketTests
{
    [Fact]
    public void WrittenValuesReadBackThroughEachForm()
    {
        // Each field takes one char per byte, so the packet is 1+2+4+1+1+2+3 = 14 chars long.
        string p = CBaseConnect.ByteToChar(200) + CBaseConnect.WordToChar(0xBEEF) + CBaseConnect.IntToChar(-123456789)
            + CBaseConnect.ByteToChar(1) + CBaseConnect.ByteToChar(0) + CBaseConnect.WordToChar(0x0201) + "abc";
        Assert.Equal(1 + 2 + 4 + 1 + 1 + 2 + 3, p.Length);

        int iPos = 0;
        Assert.Equal((byte)200, CBaseConnect.PacketReadOne<byte>(p, ref iPos));
        Assert.Equal((ushort)0xBEEF, CBaseConnect.PacketReadOne<UInt16>(p, ref iPos));
        Assert.Equal(-123456789, CBaseConnect.PacketReadOne<int>(p, ref iPos, 0));
        Assert.True(CBaseConnect.PacketReadOne<bool>(p, ref iPos));
        Assert.False(CBaseConnect.PacketReadOne<bool>(p, ref iPos));
        // The word 0x0201 reads back as the bytes {1, 2}, so words are stored low byte first.
        Assert.Equal(new byte[] { 1, 2 }, (byte[])CBaseConnect.PacketReadOne(p, E_PacketReadType.eCharArray, ref iPos, 2));
        Assert.Equal("abc", (string)CBaseConnect.PacketReadOne(p, E_PacketReadType.eString, ref iPos, p.Length - iPos));
        // Every read moves iPos forward by exactly the width it consumed, ending at the packet
        // length.
        Assert.Equal(p.Length, iPos);

        // The enum-typed reads must decode the same bytes as the generic ones.
        iPos = 0;
        Assert.Equal((byte)200, (byte)CBaseConnect.PacketReadOne(p, E_PacketReadType.eByte, ref iPos));
        Assert.Equal((ushort)0xBEEF, (ushort)CBaseConnect.PacketReadOne(p, E_PacketReadType.eWord, ref iPos));
        Assert.Equal(-123456789, (int)CBaseConnect.PacketReadOne(p, E_PacketReadType.eInt, ref iPos));
    }

    [Fact]
    public void ReadingPastTheEndThrows()
    {
        string p = CBaseConnect.WordToChar(7);
        int iPos = 1;
        // A word read from position 1 of a 2-char packet runs past the end.
        Assert.Throws<IndexOutOfRangeException>(() => CBaseConnect.PacketReadOne<UInt16>(p, ref iPos));
        iPos = 0;
        Assert.Throws<IndexOutOfRangeException>(() => CBaseConnect.PacketReadOne(p, E_PacketReadType.eInt, ref iPos));
        iPos = 0;
        // An over-long char array fails with a different exception than the fixed-width reads.
        Assert.Throws<ArgumentOutOfRangeException>(() => CBaseConnect.PacketReadOne(p, E_PacketReadType.eCharArray, ref iPos, 3));
    }
}
