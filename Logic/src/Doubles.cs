/*
 * Finds the largest or smallest value in a list of doubles, or its position, with one linear scan
 * each, and computes the midpoint of two values. Each scan starts from element 0, so the list must
 * not be empty.
 */
using System.Collections.Generic;

namespace Logic {

    public class Doubles {

        public static double Max(List<double> inDoubles) {
            // An empty list throws here, because element 0 seeds the running maximum.
            var max = inDoubles[0];
            for (int i = 1; i < inDoubles.Count; i++) {
                if (inDoubles[i] > max) {
                    max = inDoubles[i];
                }
            }
            return max;
        }

        public static int MaxIndex(List<double> inDoubles) {
            var max = inDoubles[0];
            int maxIndex = 0;
            for (int i = 1; i < inDoubles.Count; i++) {
                // The strict comparison keeps the earliest index when values tie, so {3, 5, 5}
                // gives 1.
                if (inDoubles[i] > max) {
                    max = inDoubles[i];
                    maxIndex = i;
                }
            }
            return maxIndex;
        }

        public static double Min(List<double> inDoubles) {
            var min = inDoubles[0];
            for (int i = 1; i < inDoubles.Count; i++) {
                if (inDoubles[i] < min) {
                    min = inDoubles[i];
                }
            }
            return min;
        }

        public static int MinIndex(List<double> inDoubles) {
            var min = inDoubles[0];
            int minIndex = 0;
            for (int i = 1; i < inDoubles.Count; i++) {
                // As with MaxIndex, ties keep the first position, so {2, 1, 1} gives 1.
                if (inDoubles[i] < min) {
                    min = inDoubles[i];
                    minIndex = i;
                }
            }
            return minIndex;
        }

        public static double Mid(double min, double max) {
            // Half the span added to min: Mid(2, 10) is 4 + 2 = 6, and the order of the arguments
            // does not change the result.
            return ((max - min) / 2) + min;
        }

    }

}
