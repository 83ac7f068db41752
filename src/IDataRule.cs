/*
 * Contract for a check that reports whether an XML document's data is valid.
 */
using System.Xml.Linq;

namespace MEF.DEMO
{
    public interface IDataRule
    {
        bool IsValid(XDocument document);
    }
}
