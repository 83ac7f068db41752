/*
 * Accepts a document when its SecreteKey text equals the lowercase hex MD5 hash of its SenderEmail
 * text, and is exported through MEF as an ISecurityRule.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using MEF.DEMO;

namespace MEF.Rules.SecurityRules
{
    [Export(typeof(ISecurityRule))]
    public class AutenteficationRule:ISecurityRule
    {
        public bool PassesValidation(System.Xml.Linq.XDocument document)
         {
            // A missing SenderEmail becomes "", so the hash of zero bytes is compared.
            string email = document.Descendants("SenderEmail").FirstOrDefault()?.Value ?? "";
            // A missing key stays null, and null never equals the hash string, so the check fails.
            string key = document.Descendants("SecreteKey").FirstOrDefault()?.Value;
            using System.Security.Cryptography.MD5CryptoServiceProvider md5Hasher = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] hashedDataBytes;
            var source = Encoding.UTF8.GetBytes(email);
            hashedDataBytes = md5Hasher.ComputeHash(source);
            StringBuilder hex = new StringBuilder();
            foreach (byte b in hashedDataBytes)
            {
                // "x2" writes each of the 16 hash bytes as two digits, giving a 32-character
                // string; the final comparison is case-sensitive.
                hex.Append(b.ToString("x2").ToLower());
            }
            string hashed = hex.ToString();
            return hashed == key;
        }
    }
}
