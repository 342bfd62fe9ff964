/*
 * Signs request text with SHA-1 RSA, using a private key given as Base64 DER. ReadPrivateKey walks
 * the DER by hand: ReadHeader checks a tag byte and decodes its length, and ReadInteger takes an
 * INTEGER's bytes without their leading zeros. Pad then widens the private parts to the lengths
 * the CryptoServiceProvider import expects.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace FendaRo.Library
{
    /// <summary>
    /// RSA 签名（SHA1withRSA，私钥为 Base64 的 PKCS#8 或 PKCS#1 DER），用于支付接口的请求签名。
    /// </summary>
    public static class RSAUtil
    {
        /// <summary>对 UTF-8 文本签名，返回 Base64 签名</summary>
        public static string RSASign(string data, string privateKey)
        {
            using (var rsa = new RSACryptoServiceProvider())
            {
                // Malformed Base64 throws FormatException here, before any DER is read.
                rsa.ImportParameters(ReadPrivateKey(Convert.FromBase64String(privateKey)));
                byte[] sign = rsa.SignData(Encoding.UTF8.GetBytes(data), new SHA1CryptoServiceProvider());
                return Convert.ToBase64String(sign);
            }
        }

        /// <summary>读 PKCS#8（内含 PKCS#1）或 PKCS#1 的 RSA 私钥</summary>
        private static RSAParameters ReadPrivateKey(byte[] der)
        {
            var reader = new BinaryReader(new MemoryStream(der));
            ReadHeader(reader, 0x30);
            ReadInteger(reader);
            // After the outer SEQUENCE and the version INTEGER, a nested SEQUENCE (the algorithm
            // identifier) marks PKCS#8. A PKCS#1 key continues directly with the modulus INTEGER.
            if (der[reader.BaseStream.Position] == 0x30)
            {
                // PKCS#8: version, AlgorithmIdentifier, OCTET STRING holding the PKCS#1 key.
                reader.BaseStream.Position += ReadHeader(reader, 0x30);
                int length = ReadHeader(reader, 0x04);
                // The OCTET STRING's bytes are parsed again from the top as a PKCS#1 key.
                return ReadPrivateKey(reader.ReadBytes(length));
            }
            var p = new RSAParameters
            {
                Modulus = ReadInteger(reader),
                Exponent = ReadInteger(reader),
                D = ReadInteger(reader),
                P = ReadInteger(reader),
                Q = ReadInteger(reader),
                DP = ReadInteger(reader),
                DQ = ReadInteger(reader),
                InverseQ = ReadInteger(reader)
            };
            // The CSP wants D, DP, DQ and InverseQ as long as the modulus or its half.
            int size = p.Modulus.Length, half = (size + 1) / 2;
            // A 2048-bit key has a 256-byte modulus, so D is padded to 256 bytes and the other
            // five parts to 128. This puts back any leading zero bytes that ReadInteger stripped.
            p.D = Pad(p.D, size); p.P = Pad(p.P, half); p.Q = Pad(p.Q, half);
            p.DP = Pad(p.DP, half); p.DQ = Pad(p.DQ, half); p.InverseQ = Pad(p.InverseQ, half);
            return p;
        }

        private static int ReadHeader(BinaryReader reader, byte tag)
        {
            if (reader.ReadByte() != tag) throw new CryptographicException("私钥格式错误");
            int length = reader.ReadByte();
            // A length byte below 0x80 is the length itself. Otherwise its low bits count the
            // big-endian length bytes that follow: 0x82 0x04 0xA8 gives 1192.
            if (length > 0x80)
            {
                int count = length - 0x80;
                length = 0;
                for (int i = 0; i < count; i++) length = (length << 8) | reader.ReadByte();
            }
            return length;
        }

        private static byte[] ReadInteger(BinaryReader reader)
        {
            byte[] value = reader.ReadBytes(ReadHeader(reader, 0x02));
            int skip = 0;
            while (skip < value.Length - 1 && value[skip] == 0) skip++;
            byte[] result = new byte[value.Length - skip];
            Array.Copy(value, skip, result, 0, result.Length);
            return result;
        }

        private static byte[] Pad(byte[] value, int length)
        {
            if (value.Length >= length) return value;
            byte[] result = new byte[length];
            // Right-aligns the value so it stays big-endian with zeros in front.
            Array.Copy(value, 0, result, length - value.Length, value.Length);
            return result;
        }
    }
}
