/*
 * Loads an XML document from the path in the first command-line argument and runs every rule MEF
 * finds in this assembly against it, printing one line per rule with its type name and boolean
 * result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Xml.Linq;

namespace MEF.DEMO
{
    public class Program
    {
        [ImportMany]
        public IEnumerable<ISecurityRule> SecurityRules { get; set; }

        [ImportMany]
        public IEnumerable<IDataRule> DataRules { get; set; }

        public static void Main(string[] args)
        {
            var program = new Program();
            using (var container = new CompositionContainer(new AssemblyCatalog(typeof(Program).Assembly)))
            {
                // Must come before the loops, because the import properties stay null until
                // composition fills them.
                container.ComposeParts(program);
                // With no arguments, args[0] throws before any rule runs.
                XDocument document = XDocument.Load(args[0]);
                foreach (ISecurityRule rule in program.SecurityRules)
                {
                    Console.WriteLine(rule.GetType().Name + ": " + rule.PassesValidation(document));
                }
                foreach (IDataRule rule in program.DataRules)
                {
                    Console.WriteLine(rule.GetType().Name + ": " + rule.IsValid(document));
                }
            }
        }
    }
}
