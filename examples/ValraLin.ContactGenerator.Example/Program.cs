/*
 * Runs a console demo: the first argument names the language, matched without regard to case and
 * Netherlands when absent. One Generator is built for that language and one sample of each kind of
 * data is printed, with models listed through reflection over their properties.
 */
namespace ValraLin.ContactGenerator.Example
{
    #region Using Directives

    using Enums;
    using System;
    using System.Linq;

    #endregion Using Directives

    /// <summary>
    /// Prints one of each kind of generated data: dotnet run -- Belgium
    /// </summary>
    internal static class Program
    {
        #region Private Methods

        private static void Main(string[] args)
        {
            // An unknown language name makes Enum.Parse throw ArgumentException, which ends the
            // program.
            var language = args.Length > 0 ? (Language)Enum.Parse(typeof(Language), args[0], true) : Language.Netherlands;
            var generator = new Generator(language);

            Print("Person", generator.Person);
            Print("Address", generator.Address);
            Print("Network", generator.Network);
            Print("BankAccount", generator.BankAccount);
            Print("CreditCard", generator.CreditCard);
            Console.WriteLine($"Colors: {string.Join(", ", generator.Colors(3))}");
            // These calls are static and need no language, while the ones above go through the
            // generator instance.
            Console.WriteLine($"Date: {Generator.Date():d}, Isbn: {Generator.Isbn()}, Password: {Generator.Password()}, PinCode: {Generator.PinCode()}");
            Console.WriteLine($"LoremIpsum: {Generator.LoremIpsum(8)}");
        }

        private static void Print(string title, object value) =>
            Console.WriteLine($"{title}: {string.Join(", ", value.GetType().GetProperties().Select(p => $"{p.Name} = {p.GetValue(value)}"))}");

        #endregion Private Methods
    }
}
