using System;
using Functional;

namespace Logic {

    public class NBody {

        // { a, b, c }
        // return { a, b }, { a, c }, { b, a }, { b, c }, { c, a }, { c, b }
        public static Tuple<T, T>[] OrderedPairs<T>(T[] particles) {

            var outTups = new System.Collections.Generic.List<Tuple<T, T>>();
            for (int i = 0; i < particles.Length; i++) {
                for (int j = 0; j < particles.Length; j++) {
                    if (i == j) continue;
                    var tup = new Tuple<T, T>(
                            particles[i],
                            particles[j]);
                    outTups.Add(tup);
                }
            }
            return outTups.ToArray();
        }

        // { a, b, c }
        // return { a, b }, { a, c }, { b, c }
        public static Tuple<T, T>[] Pairs<T>(T[] particles) {

            var outTups = new System.Collections.Generic.List<Tuple<T, T>>();
            for (int i = 0; i < particles.Length - 1; i++) {
                for (int j = i + 1; j < particles.Length; j++) {
                    var tup = new Tuple<T, T>(
                            particles[i],
                            particles[j]);
                    outTups.Add(tup);
                }
            }
            return outTups.ToArray();
        }

        // tuple map of a function whose parameters match the type.
        public static TResult[] PairResults<TParticle, TResult>(
                TParticle[] particles,
                Func<TParticle, TParticle, TResult> action
                ) {
            var tuples = Pairs(particles);

            var tupleResults =
                    Maps.Map(
                    tuples,
                    x => action(x.Item1, x.Item2)
                );

            return tupleResults;
        }

    }
}
