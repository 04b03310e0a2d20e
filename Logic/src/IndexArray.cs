/*
 * Looks up set members by index: one index list gives one list of members, and a list of index
 * lists gives one such list each.
 */
using System.Collections.Generic;

namespace Logic {

    public class IndexArray {

        public static List<List<T>> IndicesToArray<T>(
                List<T> membersOfSet,
                List<List<int>> indices
                ) {
            return Functional.Maps.Map(
                    indices,
                    x => IndicesToArray(membersOfSet, x)
                );
        }

        public static List<T> IndicesToArray<T>(
                List<T> membersOfSet,
                List<int> indices
                ) {
            // Every index must be within membersOfSet's range, or the lookup throws.
            return Functional.Maps.Map(
                    indices,
                    x => membersOfSet[x]
                );
        }

    }

}
