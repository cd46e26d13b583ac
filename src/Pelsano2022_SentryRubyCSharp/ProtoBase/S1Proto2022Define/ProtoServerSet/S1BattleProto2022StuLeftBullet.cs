/*
 * Carries the remaining-ammunition message: a command code, then four ushort counts for small
 * projectiles, large projectiles, coins and fortress projectiles. Pack and UnPack move the five
 * ushorts in one order, and GetSize is 5 * 2 = 10 bytes.
 */
using ICSharpCode.SharpZipLib.Zip;

namespace Pelsano2022_SentryRubyCSharp.ProtoBase.S1Proto2022Define.ProtoServerSet
{
    [System.ComponentModel.Description("飞机和哨兵剩余子弹0x0208 空中or哨兵or英雄 10Hz-StuLeftBullet")]
    public class S1BattleProto2022StuLeftBullet : S1ProtoBase
    {
        public ushort Cmd = default;
        public ushort smallAvaliableBulletsNum= default;
        public ushort bigAvaliableBulletsNum= default;
        [System.ComponentModel.Description("剩余金币数量")]
        public ushort leftCoinsNum = default;
        [System.ComponentModel.Description("剩余金币数量")]
        public ushort fortressBulletsNum = default;


        public override void Pack(ByteBuffer buffer)
        {
            buffer.WriteUShort(Cmd);
            buffer.WriteUShort(smallAvaliableBulletsNum);
            buffer.WriteUShort(bigAvaliableBulletsNum);
            // leftCoinsNum sits between the projectile counts and fortressBulletsNum, so it is the
            // fourth ushort, at byte offset 6.
            buffer.WriteUShort(leftCoinsNum);
            buffer.WriteUShort(fortressBulletsNum);
        }

        public override S1ProtoBase UnPack(S1ProtoHeader header, ByteBuffer buffer)
        {
            Cmd = buffer.ReadUShort();
            smallAvaliableBulletsNum = buffer.ReadUShort();
            bigAvaliableBulletsNum = buffer.ReadUShort();
            leftCoinsNum = buffer.ReadUShort();
            fortressBulletsNum= buffer.ReadUShort();

            return this;
        }

        public override int GetSize()
        {
            return sizeof(ushort) * 5;
        }
    }
}
