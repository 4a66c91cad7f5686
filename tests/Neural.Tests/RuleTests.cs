/*
 * xUnit checks on Input, Neuron and Siec, each test building its own data, mostly through Rows.
 * Input is tested on parsing text into sample rows, reading answer columns, appending layer sizes,
 * its error measure, percentile normalisation and the fold split. For Neuron, every derivative is
 * compared with a central-difference slope of the function it belongs to, with a step of 1e-6.
 * Siec's error is checked on a one-layer net whose outputs can be worked out by hand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Neurall;
using Xunit;

namespace Neural.Tests
{
    /// <summary>
    /// The rules in Input, Neuron and Siec that loading and training rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Turns each array into its own List, the row shape that Input and Siec take.
        /// </summary>
        static List<List<double>> Rows(params double[][] rows)
        {
            return rows.Select(r => r.ToList()).ToList();
        }

        [Fact]
        public void InputParsesRowsAndTakesAnswers()
        {
            List<List<double>> ar = new List<List<double>>();
            // Blank lines, a trailing one among them, hold no sample.
            Input.Wczytaj(new StreamReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(" 1.5  2\t3.7 \n\n4 5 0.2\n \n"))), ar);
            // Runs of spaces and tabs count as one separator.
            Assert.Equal(new[] { new[] { 1.5, 2, 3.7 }, new[] { 4, 5, 0.2 } }, ar.Select(r => r.ToArray()));
            // Create_d keeps the last two columns as whole numbers, dropping the fraction: 3.7
            // gives 3 and 0.2 gives 0.
            Assert.Equal(new[] { new[] { 2, 3 }, new[] { 5, 0 } }, Input.Create_d(ar, 2));

            List<int> s = new List<int> { 9 };
            // Sizes are appended after the entries already in the list, and spaces after the
            // commas are accepted.
            Input.Arch(s, "4, 3,1");
            Assert.Equal(new[] { 9, 4, 3, 1 }, s);

            // The summed difference is divided by the row count.
            Assert.Equal(0.4, Input.Ape(Rows(new[] { 0.9, 0.1, 1, 0 }, new[] { 0.6, 0, 0, 0 }), 2), 12);
        }

        [Fact]
        public void NormMapsPercentileBoundsToZeroAndOne()
        {
            // Column 0 counts down from 9 to 0, and column 1 goes 0, 2, ..., 18.
            List<List<double>> ar = Rows(Enumerable.Range(0, 10).Select(i => new double[] { 9 - i, 2 * i }).ToArray());
            Input.Norm(10, ar);
            // p = 1: the bounds are the second smallest and second largest value of each column.
            Assert.Equal(new[] { 8 / 7.0, 1, -1 / 7.0 }, new[] { ar[0][0], ar[1][0], ar[9][0] });
            Assert.Equal(new[] { -1 / 7.0, 0, 1 }, new[] { ar[0][1], ar[1][1], ar[8][1] });
        }

        [Fact]
        public void DerivativesMatchTheirActivations()
        {
            // Each pair is an activation followed by its derivative, and both take net and lambda.
            var pairs = new Func<double, double, double>[][]
            {
                new Func<double, double, double>[] { Neuron.function, Neuron.unipolarpoch },
                new Func<double, double, double>[] { Neuron.functionNonEuc, Neuron.unipolarpochNonEuc },
                new Func<double, double, double>[] { Neuron.function1, Neuron.poch1 },
                new Func<double, double, double>[] { Neuron.function1Non, Neuron.poch1Non },
                new Func<double, double, double>[] { Neuron.function2, Neuron.poch2 },
            };
            foreach (var f in pairs)
            {
                // Every activation gives 0.5 at net 0 when lambda is 2.
                Assert.Equal(0.5, f[0](0, 2), 12);
                foreach (double net in new[] { -3, -1.3, 0.4, 1.7, 3 })
                {
                    // A central difference with half-width 1e-6 stands in for the exact slope.
                    double slope = (f[0](net + 1e-6, 2) - f[0](net - 1e-6, 2)) / 2e-6;
                    Assert.Equal(slope, f[1](net, 2), 6);
                }
            }
            Assert.Equal(0.875, Neuron.function1(1, 2));
            // function1 reaches exactly 0 and 1 by ±2.5.
            Assert.Equal(new[] { 0.0, 1 }, new[] { Neuron.function1(-2.5, 2), Neuron.function1(2.5, 2) });
        }

        [Fact]
        public void NetChecksDimensionsAndDNetSkipsTheBiasInNorms()
        {
            Neuron n = new Neuron(3, 1, 2, 2);
            n.W = new[] { 3, 4, 0.5 };
            // The last input is 1, so the third weight, 0.5, is added as is.
            Assert.Equal(3 * 2 + 4 * 3 + 0.5, n.Net(new[] { 2.0, 3, 1 }));
            // The exact type Exception must be thrown when the input length differs from the
            // weight count.
            Assert.Throws<Exception>(() => n.Net(new[] { 2.0, 3 }));
            Assert.Equal(0.5, n.DNet(new[] { 0.0, 0, -1 }), 12);
        }

        [Fact]
        public void DistanceDerivativesMatchTheSlopesOfDNetInBAndGamma()
        {
            double[] w = { 0.7, -1.3, 0.4 }, x = { 0.2, 0.9, -1 };
            Func<double, double, double> dnet = (b, gamma) =>
            {
                // A fresh neuron for each b and gamma, with its own copy of the weights, so the
                // only change is in the varied parameter.
                Neuron m = new Neuron(3, 1, b, gamma);
                m.W = w.ToArray();
                return m.DNet(x);
            };
            Neuron n = new Neuron(3, 1, 2.5, 1.7);
            n.W = w.ToArray();
            Assert.Equal((dnet(2.5 + 1e-6, 1.7) - dnet(2.5 - 1e-6, 1.7)) / 2e-6, n.pochB(x.ToArray()), 6);
            Assert.Equal((dnet(2.5, 1.7 + 1e-6) - dnet(2.5, 1.7 - 1e-6)) / 2e-6, n.pochGam(x.ToArray()), 6);
        }

        [Fact]
        public void ErrorIsHalfTheSummedSquares()
        {
            Siec s = new Siec(1, new List<int> { 2 }, new List<int> { 2 }, 1, 0, 0);
            s.network[0][0].W = new[] { 0.8, 0 };
            s.network[0][1].W = new[] { 0.1, 0 };
            // With an identity activation the outputs are 0.8 and 0.1, since the second weight
            // meets -1 with 0. The squares are 0.04 and 0.01, summing to 0.05, and half of that is
            // 0.025.
            Assert.Equal(0.025, s.E(new[] { 1, 0 }, new[] { 1.0, -1 }, (net, lambda) => net, 1, 0), 12);
        }

        [Fact]
        public void ZbTreCrossLeavesOutTheFoldsRows()
        {
            List<List<double>> all = Rows(new[] { 1.0, 2, -1, 0 }, new[] { 3.0, 4, -1, 1 }, new[] { 5.0, 6, -1, 0 }, new[] { 7.0, 8, -1, 1 });
            List<List<double>> test = new List<List<double>>();
            // Fold rows are matched by value against all.
            List<List<double>> training = Input.ZbTreCross(all, Rows(new[] { 1.0, 2, -1, 0 }, new[] { 5.0, 6, -1, 0 }), test);

            double[][] expected = { new[] { 3.0, 4, -1, 1 }, new[] { 7.0, 8, -1, 1 } };
            Assert.Equal(expected, training.Select(r => r.ToArray()));
            // The test list receives the same non-fold rows as the returned list, in their
            // original order.
            Assert.Equal(expected, test.Select(r => r.ToArray()));
        }
    }
}
