// Stand-in for the DukptNet library (not on NuGet): ANSI X9.24 TDES DUKPT key derivation and data encryption, written from the callers in 020_MobileApp.
using System;
using System.Globalization;
using System.Security.Cryptography;

namespace DukptNet
{
    public static class Dukpt
    {
        private static readonly byte[] KeyMask = Hex("C0C0C0C000000000C0C0C0C000000000");
        private static readonly byte[] DataVariant = Hex("0000000000FF00000000000000FF0000");

        /// <summary>Decrypts card-reader data (TDES-CBC, zero IV) with the data key derived from BDK and KSN.</summary>
        public static byte[] DecryptIdTech(string bdk, string ksn, byte[] cipher)
        {
            return Cbc(DataKey(Hex(bdk), Hex(ksn)), cipher, false);
        }

        /// <summary>Encrypts data (zero-padded to 8 bytes, TDES-CBC, zero IV) with the data key derived from BDK and KSN.</summary>
        public static byte[] Encrypt(string bdk, string ksn, byte[] plain)
        {
            int len = (plain.Length + 7) / 8 * 8;
            byte[] padded = new byte[len];
            Array.Copy(plain, padded, plain.Length);
            return Cbc(DataKey(Hex(bdk), Hex(ksn)), padded, true);
        }

        internal static byte[] Ipek(byte[] bdk, byte[] ksn)
        {
            byte[] reg = new byte[8];
            Array.Copy(ksn, reg, 8);
            reg[7] &= 0xE0;
            byte[] ipek = new byte[16];
            Array.Copy(Tdes(bdk, reg), 0, ipek, 0, 8);
            Array.Copy(Tdes(Xor(bdk, KeyMask), reg), 0, ipek, 8, 8);
            return ipek;
        }

        internal static byte[] SessionKey(byte[] bdk, byte[] ksn)
        {
            byte[] key = Ipek(bdk, ksn);
            // right 8 bytes of the KSN, counter (21 bits) cleared
            ulong reg = 0;
            for (int i = 2; i < 10; i++) reg = (reg << 8) | ksn[i];
            ulong counter = reg & 0x1FFFFF;
            reg &= ~0x1FFFFFUL;
            for (ulong bit = 0x100000; bit > 0; bit >>= 1)
            {
                if ((counter & bit) == 0) continue;
                reg |= bit;
                byte[] data = new byte[8];
                for (int i = 0; i < 8; i++) data[i] = (byte)(reg >> (56 - 8 * i));
                key = NonReversibleKey(key, data);
            }
            return key;
        }

        private static byte[] NonReversibleKey(byte[] key, byte[] data)
        {
            byte[] result = new byte[16];
            Array.Copy(Half(key, data), 0, result, 8, 8);
            Array.Copy(Half(Xor(key, KeyMask), data), 0, result, 0, 8);
            return result;
        }

        private static byte[] Half(byte[] key, byte[] data)
        {
            byte[] left = new byte[8], right = new byte[8];
            Array.Copy(key, 0, left, 0, 8);
            Array.Copy(key, 8, right, 0, 8);
            return Xor(Des(left, Xor(data, right)), right);
        }

        private static byte[] DataKey(byte[] bdk, byte[] ksn)
        {
            byte[] variant = Xor(SessionKey(bdk, ksn), DataVariant);
            byte[] left = new byte[8], right = new byte[8];
            Array.Copy(variant, 0, left, 0, 8);
            Array.Copy(variant, 8, right, 0, 8);
            byte[] key = new byte[16];
            Array.Copy(Tdes(variant, left), 0, key, 0, 8);
            Array.Copy(Tdes(variant, right), 0, key, 8, 8);
            return key;
        }

        private static byte[] Des(byte[] key, byte[] block)
        {
            using (var des = new DESCryptoServiceProvider { Mode = CipherMode.ECB, Padding = PaddingMode.None })
                return Step(des, key, block, true);
        }

        private static byte[] Tdes(byte[] key, byte[] block)
        {
            return Cbc(key, block, true);
        }

        // Two-key triple DES in CBC mode (zero IV) built from single DES steps: E K1, D K2, E K1.
        private static byte[] Cbc(byte[] key16, byte[] input, bool encrypt)
        {
            if (input.Length % 8 != 0) throw new ArgumentException("data length must be a multiple of 8");
            byte[] k1 = new byte[8], k2 = new byte[8];
            Array.Copy(key16, 0, k1, 0, 8);
            Array.Copy(key16, 8, k2, 0, 8);
            byte[] output = new byte[input.Length];
            byte[] chain = new byte[8];
            using (var des = new DESCryptoServiceProvider { Mode = CipherMode.ECB, Padding = PaddingMode.None })
            {
                for (int off = 0; off < input.Length; off += 8)
                {
                    byte[] block = new byte[8];
                    Array.Copy(input, off, block, 0, 8);
                    byte[] res;
                    if (encrypt)
                    {
                        res = Step(des, k1, Step(des, k2, Step(des, k1, Xor(block, chain), true), false), true);
                        chain = res;
                    }
                    else
                    {
                        res = Xor(Step(des, k1, Step(des, k2, Step(des, k1, block, false), true), false), chain);
                        chain = block;
                    }
                    Array.Copy(res, 0, output, off, 8);
                }
            }
            return output;
        }

        private static byte[] Step(DES des, byte[] key, byte[] block, bool encrypt)
        {
            var t = encrypt ? des.CreateEncryptor(key, new byte[8]) : des.CreateDecryptor(key, new byte[8]);
            using (t) return t.TransformFinalBlock(block, 0, 8);
        }

        private static byte[] Xor(byte[] a, byte[] b)
        {
            byte[] r = new byte[a.Length];
            for (int i = 0; i < a.Length; i++) r[i] = (byte)(a[i] ^ b[i % b.Length]);
            return r;
        }

        private static byte[] Hex(string hex)
        {
            hex = hex.Trim();
            byte[] r = new byte[hex.Length / 2];
            for (int i = 0; i < r.Length; i++) r[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber);
            return r;
        }
    }
}
