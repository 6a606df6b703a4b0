// Stand-in for DevExpress.Web (Internal): keeps connection secrets of a dashboard or data source XML out of
// what the browser sees. Protect encrypts, in place, the ConnectionString attribute and the values of the
// parameters named like a password of every <Connection> element (AES with a key made once per process, as
// "dxprotected:" + Base64); Unprotect turns such values back. Values not marked so are left as they are.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace DevExpress.Web.Internal
{
    public class SecureDataConverterBase
    {
        const string Prefix = "dxprotected:";
        static readonly byte[] Key = NewKey(32), IV = NewKey(16);

        static byte[] NewKey(int length)
        {
            var key = new byte[length];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(key);
            return key;
        }

        public virtual string Protect(string value)
        {
            if (string.IsNullOrEmpty(value) || value.StartsWith(Prefix))
                return value;
            using (var aes = Aes.Create())
            using (var encryptor = aes.CreateEncryptor(Key, IV))
            {
                byte[] plain = Encoding.UTF8.GetBytes(value);
                return Prefix + Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public virtual string Unprotect(string value)
        {
            if (value == null || !value.StartsWith(Prefix))
                return value;
            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(Key, IV))
            {
                byte[] cipher = Convert.FromBase64String(value.Substring(Prefix.Length));
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }

    public class DataSourceProtectorFactory
    {
        readonly SecureDataConverterBase converter;

        public DataSourceProtectorFactory(SecureDataConverterBase converter)
        {
            this.converter = converter;
        }

        public void Protect(XElement element)
        {
            Convert(element, converter.Protect);
        }

        public void Unprotect(XElement element)
        {
            Convert(element, converter.Unprotect);
        }

        static void Convert(XElement element, Func<string, string> convert)
        {
            if (element == null)
                return;
            foreach (XElement connection in element.DescendantsAndSelf().Where(e => e.Name.LocalName == "Connection").ToList())
            {
                XAttribute connectionString = connection.Attribute("ConnectionString");
                if (connectionString != null)
                    connectionString.Value = convert(connectionString.Value);
                foreach (XElement parameter in connection.Descendants().Where(e => e.Name.LocalName == "Parameter"))
                {
                    string name = ((string)parameter.Attribute("Name") ?? "").ToLowerInvariant();
                    XAttribute value = parameter.Attribute("Value");
                    if (value != null && (name.Contains("password") || name == "pwd" || name == "connectionstring"))
                        value.Value = convert(value.Value);
                }
            }
        }
    }
}
