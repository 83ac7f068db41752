/*
 * Contract for a check that an XML document passes security validation.
 */
using System.Xml.Linq;

namespace MEF.DEMO
{
    public interface ISecurityRule
    {
        bool PassesValidation(XDocument document);
    }
}
