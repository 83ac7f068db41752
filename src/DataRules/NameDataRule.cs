/*
 * Accepts a document only when both its first FirstName and first LastName elements have text, and
 * is exported through MEF as an IDataRule.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using MEF.DEMO;

namespace MEF.Rules.DataRules
{
    [Export(typeof(IDataRule))]
    public class NameDataRule:IDataRule
    {
        public bool IsValid(System.Xml.Linq.XDocument document)
        {
           var firstName = document.Descendants("FirstName").FirstOrDefault()?.Value;
           var lastName = document.Descendants("LastName").FirstOrDefault()?.Value;
           // A missing element yields null and an empty one yields "", so either case fails the
           // rule.
           return !String.IsNullOrEmpty(firstName) && !String.IsNullOrEmpty(lastName);
        }
    }
}
