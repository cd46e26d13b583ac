// Stand-in for TeaEncryptorDll, the maker's own encryption library, which cannot be had.
// It hides nothing: decrypt and encrypt leave the bytes as they are.
namespace TeaEncryptorDll
{
    public static class TeaEncryptor
    {
        public static void TeaDecrypt(byte[] data, string key)
        {
        }

        public static void TeaEncryptAllLuaFiles(string path, string ext, string key, object arg)
        {
        }
    }
}
