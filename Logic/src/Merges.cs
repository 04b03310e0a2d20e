using System.Collections.Generic;

namespace Logic {

    public class Merges {

        // Given two inputs to a neuron,
        // merges them to a single input
        // x = {2, 3}
        // y = {4, 5}
        // Return: { 2, 4, 3, 5 }
        // Alternates inputs.
        public static T[] Merge<T>(
                 T[] inputs1,
                 T[] inputs2
             ) {
            // Output length is twice inputs1.Length; inputs2 must be at least as long, and its
            // extra elements are dropped.
            var outList = new List<T>();
            for (int i = 0; i < inputs1.Length; i++) {
                outList.Add(inputs1[i]);
                outList.Add(inputs2[i]);
            }
            return outList.ToArray();
        }

    }

}
