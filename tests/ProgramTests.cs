/*
 * Writes a formatted message to a temp file, runs Main on it with console output captured, and
 * asserts that all three named rules printed the same result.
 */
using System;
using System.IO;
using Xunit;

namespace MEF.DEMO.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// The placeholders take the SecreteKey, FirstName and DateOfBirth values in that order.
        /// </summary>
        private const string Message = "<Message><SenderEmail>ann@example.com</SenderEmail><SecreteKey>{0}</SecreteKey>"
            + "<FirstName>{1}</FirstName><LastName>Lee</LastName><DateOfBirth>{2}</DateOfBirth></Message>";

        private static void Check(string result, string message, params object[] values)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, string.Format(message, values));
            var output = new StringWriter();
            Console.SetOut(output);
            Program.Main(new[] { path });
            // Contains matches a substring, so any other printed lines don't affect the check.
            Assert.Contains("AutenteficationRule: " + result, output.ToString());
            Assert.Contains("NameDataRule: " + result, output.ToString());
            Assert.Contains("BirthDateRule: " + result, output.ToString());
        }

        [Fact]
        public void GoodMessagePassesEveryRule()
        {
            Check("True", Message, "257c57037d384ae37ea27a07e8a01665", "Ann", "1980-05-17");
        }

        [Fact]
        public void EachMistakeFailsItsRule()
        {
            Check("False", Message, "257c57037d384ae37ea27a07e8a01666", "", "no date");
            // With no values, the format string is written unchanged as an empty Message element.
            Check("False", "<Message/>");
        }
    }
}
