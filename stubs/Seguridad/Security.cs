// Stand-in for the maker's Seguridad library, which is not available: a reversible, deterministic
// cipher keyed by `clave`, with hex output so that the text can go into a URL as it is.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Seguridad
{
    public static class Security
    {
        public static string Encriptar(string texto, string clave)
        {
            byte[] datos = Aplicar(Encoding.UTF8.GetBytes(texto ?? ""), clave);
            var hex = new StringBuilder(datos.Length * 2);
            foreach (byte b in datos)
                hex.Append(b.ToString("x2"));
            return hex.ToString();
        }

        public static string DesEncriptar(string texto, string clave)
        {
            texto = texto ?? "";
            if (texto.Length % 2 != 0)
                throw new FormatException("Texto cifrado no válido");
            var datos = new byte[texto.Length / 2];
            for (int i = 0; i < datos.Length; i++)
                datos[i] = Convert.ToByte(texto.Substring(i * 2, 2), 16);
            return Encoding.UTF8.GetString(Aplicar(datos, clave));
        }

        // XOR with a keystream of SHA-256 blocks of the key and a block counter: applying it twice
        // gives the original bytes back.
        private static byte[] Aplicar(byte[] datos, string clave)
        {
            var salida = new byte[datos.Length];
            using (var sha = SHA256.Create())
            {
                byte[] bloque = null;
                for (int i = 0; i < datos.Length; i++)
                {
                    if (i % 32 == 0)
                        bloque = sha.ComputeHash(Encoding.UTF8.GetBytes((clave ?? "") + ":" + (i / 32)));
                    salida[i] = (byte)(datos[i] ^ bloque[i % 32]);
                }
            }
            return salida;
        }
    }
}
