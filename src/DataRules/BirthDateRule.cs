/*
 * Checks that the XML document's first DateOfBirth element holds text that parses as a date, and
 * is exported through MEF as an IDataRule.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Xml.Linq;
using MEF.DEMO;

namespace MEF.Rules.DataRules
{
    [Export(typeof(IDataRule))]
    public class BirthDateRule:IDataRule
    {
        public bool IsValid(System.Xml.Linq.XDocument document)
        {
             string birthDate =document.Descendants("DateOfBirth").FirstOrDefault()?.Value;
             DateTime date;
             // The TryParse result is ignored: on failure, including a missing element whose null
             // value cannot parse, date is set to DateTime.MinValue.
             DateTime.TryParse(birthDate, out date);
             // A value that parses exactly to DateTime.MinValue is also rejected.
             return date != DateTime.MinValue;
        }

      
    }
}
