// Stands in for Crestron's SIMPL# SDK (Crestron.SimplSharp.Cryptography): MD5 over the framework's own.
namespace Crestron.SimplSharp.Cryptography
{
    public class MD5
    {
        public static MD5 Create()
        {
            return new MD5();
        }

        public byte[] ComputeHash(byte[] buffer)
        {
            return System.Security.Cryptography.MD5.HashData(buffer);
        }
    }
}
