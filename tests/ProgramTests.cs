using System;
using System.IO;
using Xunit;

namespace MEF.DEMO.Tests
{
    public class ProgramTests
    {
        private static string Run(string key, string firstName, string dateOfBirth)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<Message><SenderEmail>ann@example.com</SenderEmail><SecreteKey>" + key
                + "</SecreteKey><FirstName>" + firstName + "</FirstName><LastName>Lee</LastName><DateOfBirth>"
                + dateOfBirth + "</DateOfBirth></Message>");
            var output = new StringWriter();
            Console.SetOut(output);
            Program.Main(new[] { path });
            return output.ToString();
        }

        [Fact]
        public void GoodMessagePassesEveryRule()
        {
            string output = Run("257c57037d384ae37ea27a07e8a01665", "Ann", "1980-05-17");
            Assert.Contains("AutenteficationRule: True", output);
            Assert.Contains("NameDataRule: True", output);
            Assert.Contains("BirthDateRule: True", output);
        }

        [Fact]
        public void EachMistakeFailsItsRule()
        {
            string output = Run("257c57037d384ae37ea27a07e8a01666", "", "no date");
            Assert.Contains("AutenteficationRule: False", output);
            Assert.Contains("NameDataRule: False", output);
            Assert.Contains("BirthDateRule: False", output);
        }
    }
}
