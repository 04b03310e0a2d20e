using System;
using Logic;

namespace LogicExample {

    public class Program {

        // Prints the index combinations for the dimension sizes given, then the pairs of those
        // numbers, e.g. "2 3".
        public static void Main(string[] args) {
            var numbers = Functional.Maps.Map(args, x => int.Parse(x));

            Console.WriteLine("Combinations:");
            foreach (var combination in Combinatorics.NBaseIndexes(numbers)) {
                Console.WriteLine("  {" + string.Join(", ", combination) + "}");
            }

            Console.WriteLine("Pairs:");
            foreach (var pair in NBody.Pairs(numbers)) {
                Console.WriteLine("  " + pair);
            }
        }

    }

}
