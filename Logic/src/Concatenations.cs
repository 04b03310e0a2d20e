/*
 * Splits flat sequences into fixed-size chunks or rows, joins chunked sequences back into one flat
 * sequence in order, and picks strided elements. Splitting and joining are inverses when the
 * lengths divide evenly, so a flat array can be cut into rows, processed, and flattened again.
 * Every method builds a new list or array rather than changing its input.
 */
using System.Collections.Generic;

namespace Logic {

    public class Concatenations {


        public static List<T[]> UnConcatenate<T>(T[] inputs, 
                int subVectorLength) {

            var outResults = new List<T[]>();
            List<T> tempList;
            int index = 0;

            // Ceiling division: 7 inputs with length 3 gives 2 * 3 = 6, which is not 7, so the
            // count becomes ceil(2.33) = 3 and the chunks are {0,1,2}, {3,4,5}, {6}. A
            // subVectorLength of 0 throws on this division.
            int numDivisions = inputs.Length / subVectorLength;

            if (numDivisions * subVectorLength != inputs.Length) {
                double temp = 
                    System.Convert.ToDouble(inputs.Length) 
                    / System.Convert.ToDouble(subVectorLength);
                temp = System.Math.Ceiling(temp);
                numDivisions = System.Convert.ToInt32(temp);
            }

            for (int i = 0; i < numDivisions; i++) {
                tempList = new List<T>();
                for (int j = 0; j < subVectorLength; j++) {
                    // Only the final chunk can be cut short here, so it holds the leftover
                    // elements.
                    if (index >= inputs.Length) {
                        break;
                    }
                    tempList.Add(inputs[index]);
                    index++;
                }
                outResults.Add(tempList.ToArray());
            }

            return outResults;
        }


        public static List<List<T>> UnConcatenate<T>(
                List<T> inList,
                int width,
                int height
                ) {

            int inputIndex = 0;

            var outList = new List<List<T>>();
            // Fills height rows of width items each in row-major order. inList must hold at least
            // width * height items or the indexer throws, and any items past that are ignored.
            for (int i = 0; i < height; i++) {
                var tempList = new List<T>();
                for (int j = 0; j < width; j++) {
                    tempList.Add(inList[inputIndex]);
                    inputIndex++;
                }
                outList.Add(tempList);
            }

            return outList;
        }

        public static T[] Concatenate<T>(List<T>[] input) {
            var result = new List<T>();
            for (int i = 0; i < input.Length; i++) {
                result.AddRange(input[i]);
            }
            return result.ToArray();
        }

        public static T[] Concatenate<T>(List<T[]> input) {
            var outList = new List<T>();
            for (int i = 0; i < input.Count; i++) {
                var tempArray = input[i];
                // Appends each array's elements in list order, so the result length is the sum of
                // the array lengths.
                for (int j = 0; j < input[i].Length; j++) {
                    outList.Add(tempArray[j]);
                }
            }
            return outList.ToArray();
        }

        // Concatenates a list of lists of T.
        public static List<T> Concatenate<T>(List<List<T>> input) {
            var result = new List<T>();
            for (int i = 0; i < input.Count; i++) {
                result.AddRange(input[i]);
            }
            return result;
        }



        // Concatenates two sets.
        // Maintains member order: {set1, set2}
        public static T[] Concatenate<T>(T[] set1, T[] set2) {
            // set1's members come first, then set2's, and duplicates are kept.
            var memberList = new List<T>();

            memberList.AddRange(set1);
            memberList.AddRange(set2);

            var outSet = memberList.ToArray();

            return outSet;
        }

        // Skips n elements with a given stride.
        // This, essentially takes the inArray as a 2d array.
        // Iterates through column one for every stride until offset height
        // The whole result can be passed back through Skip with a different
        // of offset and stride to iterate through the rows.
        public static T[] Skip<T>(T[] inArray, int offset, int stride) {
            var outArray = new List<T>();
            // Takes every stride-th element starting at offset, so length 6, offset 1 and stride 3
            // gives indices 1 and 4. stride must be positive for the loop to end.
            for (int i = offset; i < inArray.Length; i += stride) {
                outArray.Add(inArray[i]);
            }
            return outArray.ToArray();
        }

    }

}
