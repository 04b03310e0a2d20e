/*
 * Checks the Logic helpers against small worked inputs: odometer-style index enumeration,
 * splitting and joining sequences, extreme-value searches, picking by index, alternating merges
 * and particle pairing. xUnit's Assert.Equal compares sequences element by element, so every
 * expected result also fixes the order.
 */
using System;
using System.Collections.Generic;
using Logic;
using Xunit;

public class LogicTests {

    [Fact]
    public void NBaseIndexesCountsLikeAnOdometerWithCopiedResults() {
        // Sizes {2, 3} give 2 × 3 = 6 combinations, with the last position counting fastest.
        var results = Combinatorics.NBaseIndexes(new[] { 2, 3 });
        Assert.Equal(
            new[] { new[] { 0, 0 }, new[] { 0, 1 }, new[] { 0, 2 }, new[] { 1, 0 }, new[] { 1, 1 }, new[] { 1, 2 } },
            results);
        // The total is the product of the sizes: 2 × 3 × 4 = 24.
        Assert.Equal(24, Combinatorics.TotalComponentsFromDimensionSizes(new[] { 2, 3, 4 }));
        // A dimension of size zero leaves no combination at all.
        Assert.Empty(Combinatorics.NBaseIndexes(new[] { 2, 0 }));
    }

    [Fact]
    public void ConcatenationsSplitJoinAndSkip() {
        // Seven items in chunks of 3 give 3, 3, then a last chunk holding the leftover 7.
        var chunks = Concatenations.UnConcatenate(new[] { 1, 2, 3, 4, 5, 6, 7 }, 3);
        Assert.Equal(new[] { new[] { 1, 2, 3 }, new[] { 4, 5, 6 }, new[] { 7 } }, chunks);
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, Concatenations.Concatenate(chunks));

        // With a count of 2, only two chunks come back and the trailing 7 is dropped.
        var rows = Concatenations.UnConcatenate(new List<int> { 1, 2, 3, 4, 5, 6, 7 }, 3, 2);
        Assert.Equal(new[] { new List<int> { 1, 2, 3 }, new List<int> { 4, 5, 6 } }, rows);
        Assert.Equal(new List<int> { 1, 2, 3, 4, 5, 6 }, Concatenations.Concatenate(rows));
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, Concatenations.Concatenate(rows.ToArray()));

        Assert.Equal(new[] { 1, 2, 3 }, Concatenations.Concatenate(new[] { 1, 2 }, new[] { 3 }));
        // Starting at index 1 and stepping by 3 takes indices 1 and 4, so the values are 2 and 5.
        Assert.Equal(new[] { 2, 5 }, Concatenations.Skip(new[] { 1, 2, 3, 4, 5, 6 }, 1, 3));
    }

    [Fact]
    public void DoublesFindExtremesKeepingTheFirstIndexOnTies() {
        // 5 appears at indices 1 and 3 and 1 at indices 2 and 4, so the index results show that
        // ties keep the first position.
        var values = new List<double> { 3, 5, 1, 5, 1 };
        Assert.Equal(5, Doubles.Max(values));
        Assert.Equal(1, Doubles.MaxIndex(values));
        Assert.Equal(1, Doubles.Min(values));
        Assert.Equal(2, Doubles.MinIndex(values));
        // The midpoint of 2 and 6 is 4.
        Assert.Equal(4, Doubles.Mid(2, 6));
    }

    [Fact]
    public void IndexArrayPicksMembersByIndex() {
        var members = new List<string> { "a", "b", "c" };
        // Each inner index list becomes one list of members, and repeated indices repeat the
        // member: {1, 1} gives b, b.
        var picked = IndexArray.IndicesToArray(members, new List<List<int>> { new List<int> { 2, 0 }, new List<int> { 1, 1 } });
        Assert.Equal(new[] { new List<string> { "c", "a" }, new List<string> { "b", "b" } }, picked);
    }

    [Fact]
    public void MergeAlternatesInputs() {
        // Items alternate until the shorter input runs out, so the 6 is left out.
        Assert.Equal(new[] { 2, 4, 3, 5 }, Merges.Merge(new[] { 2, 3 }, new[] { 4, 5, 6 }));
    }

    [Fact]
    public void NBodyPairsParticles() {
        var particles = new[] { "a", "b", "c" };
        // Every ordered pair of distinct particles: 3 × 2 = 6.
        Assert.Equal(
            new[] { Tuple.Create("a", "b"), Tuple.Create("a", "c"), Tuple.Create("b", "a"),
                    Tuple.Create("b", "c"), Tuple.Create("c", "a"), Tuple.Create("c", "b") },
            NBody.OrderedPairs(particles));
        // Each unordered pair appears once, earlier particle first: 3 pairs.
        Assert.Equal(
            new[] { Tuple.Create("a", "b"), Tuple.Create("a", "c"), Tuple.Create("b", "c") },
            NBody.Pairs(particles));
        // The function runs on the same three pairs, in the same order.
        Assert.Equal(new[] { "ab", "ac", "bc" }, NBody.PairResults(particles, (x, y) => x + y));
    }
}
