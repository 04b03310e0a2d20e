using System;
using System.Collections.Generic;

namespace Functional {

    public class Maps {

        // Returns a new array with the same elements, so later changes to the input do not
        // reach the result.
        public static T[] Map<T>(T[] inArray) {
            return Map(inArray, x => x);
        }

        // Applies the function to each element, keeping the order.
        public static TResult[] Map<T, TResult>(T[] inArray, Func<T, TResult> function) {
            var outArray = new TResult[inArray.Length];
            for (int i = 0; i < inArray.Length; i++) {
                outArray[i] = function(inArray[i]);
            }
            return outArray;
        }

        public static List<TResult> Map<T, TResult>(List<T> inList, Func<T, TResult> function) {
            var outList = new List<TResult>();
            for (int i = 0; i < inList.Count; i++) {
                outList.Add(function(inList[i]));
            }
            return outList;
        }

    }

}
