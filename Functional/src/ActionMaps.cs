using System;

namespace Functional {

    public class ActionMaps {

        // Calls the action on each element in order.
        public static void Map<T>(T[] inArray, Action<T> action) {
            for (int i = 0; i < inArray.Length; i++) {
                action(inArray[i]);
            }
        }

    }

}
