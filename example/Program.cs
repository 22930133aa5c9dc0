/*
 * Command-line demo that runs each text argument through every TextFilters filter in array order,
 * then through GetNumber with three patterns, printing each result. Each filter works on its own
 * copy of the argument.
 */
using System;
using Filters;

namespace Example
{
    /// <summary>
    /// Runs every public call of TextFilters on each text given on the command line
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Must match the filters' signature so the method groups below convert to it.
        /// </summary>
        private delegate bool Filter(ref string SourceString, out string ErrorMessage);

        public static void Main(string[] args)
        {
            TextFilters filters = new TextFilters();
            Filter[] onlyFilters = { filters.Int32Only, filters.UInt32Only, filters.Int64Only,
                filters.UInt64Only, filters.DoubleOnly, filters.PositiveDoubleOnly };

            foreach (string SourceString in args)
            {
                Console.WriteLine("Text: '{0}'", SourceString);
                foreach (Filter filter in onlyFilters)
                {
                    // Filters overwrite their ref argument, so each gets a fresh copy; passing
                    // SourceString itself would feed one filter's output to the next.
                    string Temp = SourceString;
                    bool parsed = filter(ref Temp, out string ErrorMessage);
                    // Method.Name gives the name of the filter method behind the delegate, such as
                    // Int32Only.
                    Console.WriteLine("  {0}: {1} '{2}' {3}", filter.Method.Name, parsed, Temp, ErrorMessage);
                }
                // GetNumber is static and returns a string; its third argument is false here and
                // true in the next line, labelled positive only.
                Console.WriteLine("  GetNumber(intPattern): '{0}'", TextFilters.GetNumber(TextFilters.intPattern, SourceString, false));
                Console.WriteLine("  GetNumber(intPattern, positive only): '{0}'", TextFilters.GetNumber(TextFilters.intPattern, SourceString, true));
                Console.WriteLine("  GetNumber(decPattern): '{0}'", TextFilters.GetNumber(TextFilters.decPattern, SourceString, false));
                Console.WriteLine("  GetNumber(currPattern): '{0}'", TextFilters.GetNumber(TextFilters.currPattern, SourceString, false));
            }
        }
    }
}
