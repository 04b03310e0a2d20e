/*
 * Lists every index tuple of a grid whose dimensions have the given sizes, counting like a
 * mixed-radix odometer with the last dimension changing fastest. TotalComponentsFromDimensionSizes
 * supplies the row count, which is the product of the sizes.
 */
using System.Collections.Generic;

namespace Logic {

    public class Combinatorics {


        // Compute all n-base index permutations
        // from the components per dimension.
        // indexed the same as binary numbers.
        public static List<int[]> NBaseIndexes(int[] inComponentsPerDimension) {

            int[] digitVector = new int[inComponentsPerDimension.Length];
            int numCombinations =
                TotalComponentsFromDimensionSizes(inComponentsPerDimension);

            var outResults = new List<int[]>();
            var nIndex = new int[numCombinations];

            int i;
            // Starting the last digit at -1 makes the first increment produce all zeros. An empty
            // size array makes this index -1, so the method throws.
            digitVector[digitVector.Length - 1] = -1;

            for (i = 0; i < numCombinations; i++) {
                int currentDimension = inComponentsPerDimension.Length - 1;
                // Increment the last digit and, when it reaches its dimension's size, reset it to
                // zero and carry into the dimension on its left. For sizes {2,3}, {0,2} becomes
                // {1,0}.
                do {
                    digitVector[currentDimension]++;
                    if (digitVector[currentDimension] == inComponentsPerDimension[currentDimension]) {
                        digitVector[currentDimension] = 0;
                        currentDimension--;
                        continue;
                    }
                    break;
                }
                while (currentDimension >= 0);

                // Each row added is whatever Functional.Maps.Map returns for the current digits.
                nIndex = Functional.Maps.Map(digitVector);

                outResults.Add(nIndex);
            }

            return outResults;
        }


        // Computes the total number of unique combinations
        // from the size of each dimension.
        public static int TotalComponentsFromDimensionSizes(
                int[] inComponentsPerDimension) {
            // This uses the componentsPerDimension.
            int totalComponents = 1;
            // For sizes {2,3,4} this gives 24. Any zero size gives 0, so NBaseIndexes returns an
            // empty list, and an empty array gives 1.
            for (int i = 0;
                 i < inComponentsPerDimension.Length; i++) {
                totalComponents *= inComponentsPerDimension[i];
            }
            return totalComponents;
        }

    }

}
