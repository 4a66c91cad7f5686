/*
 * Each test drives a fresh Form1 the way a user would: it writes a data file into its own
 * temporary directory, fills the controls by their designer names and clicks the buttons. Load and
 * Train must run in that order, because training reads the rows and answers that loading stored on
 * the form. The assertions then check the form's Ar, D, siec and Ee fields and the non-empty lines
 * of the output box. Dispose closes the form and deletes the directory with every file written in
 * it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Neurall;
using Xunit;

namespace Neural.Tests
{
    /// <summary>
    /// Drives the main window as a user would: fills its controls and clicks its buttons.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// XOR table: two input columns and one answer column over four rows.
        /// </summary>
        const string Xor = "0 0 0\n0 1 1\n1 0 1\n1 1 0\n";

        readonly Form1 form = new Form1();
        /// <summary>
        /// A random name gives each test instance its own directory.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Form1Tests()
        {
            Directory.CreateDirectory(dir);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        T Find<T>(string name) where T : Control
        {
            // Search includes nested containers; Single throws unless exactly one control has the
            // name, so a renamed designer control fails here.
            return (T)form.Controls.Find(name, true).Single();
        }

        void Set(string name, string text)
        {
            Find<Control>(name).Text = text;
        }

        void Click(string name)
        {
            Find<Button>(name).PerformClick();
        }

        string[] Shown()
        {
            // AppendText ends every message with a newline, which leaves a trailing empty line;
            // dropping empty lines gives one entry per message.
            return Find<RichTextBox>("richTextBox1").Lines.Where(l => l != "").ToArray();
        }

        void Load(string data, int preprocessing = 0)
        {
            string path = Path.Combine(dir, Path.GetRandomFileName());
            File.WriteAllText(path, data);
            Set("textBox1", path);
            Set("textBox2", "1");
            // Index 0 is none, 1 normalization and 2 standardization, following the combo's item
            // order; textBox3 keeps its default of 5.
            Find<ComboBox>("comboBox1").SelectedIndex = preprocessing;
            Click("button1");
        }

        /// <summary>
        /// Only b, gamma, bias, epochs and the epoch-error display vary; the architecture, lambda,
        /// rate and minimum error stay fixed.
        /// </summary>
        void Train(string b, string gamma, bool bias, string it = "20000", bool zn = false)
        {
            Set("textBox4", "5, 1");
            Find<CheckBox>("checkBox1").Checked = bias;
            Set("textBox5", b);
            Set("textBox6", gamma);
            Set("textBox7", "1");
            Set("textBox8", "0.5");
            Set("textBox9", "0.01");
            Set("textBox10", it);
            Find<CheckBox>("checkBox2").Checked = zn;
            Click("button2");
        }

        [Fact]
        public void LoadReadsRowsAndAnswersAndAppliesPreprocessing()
        {
            // The double space must not produce an extra column. The first column, 1.5, 2.5 and
            // 3.5, has mean 2.5, so the middle row becomes 0. The trailing -1 in each row is the
            // column AddBias appends after preprocessing.
            Load("1.5  2 1\n2.5 4 0\n3.5 6 1\n", preprocessing: 2);

            Assert.Equal(new[] { new[] { -1.0, -1, -1 }, new[] { 0.0, 0, -1 }, new[] { 1.0, 1, -1 } },
                form.Ar.Select(r => r.ToArray()).ToArray());
            Assert.Equal(new[] { new[] { 1 }, new[] { 0 }, new[] { 1 } }, form.D);
        }

        [Fact]
        public void TrainWeightedSumShowsFallingEpochErrors()
        {
            Load(Xor);
            Train("0", "2", false, it: "1000", zn: true);

            // The count must equal the epoch setting even though the minimum error is 0.01.
            Assert.Equal(1000, form.Ee.Count);
            Assert.Equal(form.Ee.Select(e => e.ToString()), Shown());
            Assert.True(form.Ee.Last() < form.Ee.First());
            // With b set to 0, no neuron's b may move during training.
            Assert.All(form.siec.network.SelectMany(l => l), n => Assert.Equal(0, n.b));
        }

        [Fact]
        public void TrainDistanceNetworkRunsLearnDist()
        {
            Load(Xor);
            Train("2", "2", false, it: "50", zn: true);

            Assert.NotEmpty(form.Ee);
            Assert.Equal(form.Ee.Select(e => e.ToString()), Shown());
            // Only learnDIST moves each neuron's b and gamma.
            Assert.All(form.siec.network.SelectMany(l => l), n => Assert.True(n.b != 2 && n.gamma != 2));
        }

        [Fact]
        public void SaveWritesOneDotDecimalLinePerEpoch()
        {
            Load(Xor);
            Train("0", "2", false);
            Set("textBox11", Path.Combine(dir, "error.txt"));
            Click("button3");

            string[] lines = File.ReadAllLines(Path.Combine(dir, "error.txt"));
            Assert.Equal(form.Ee.Count, lines.Length);
            for (int i = 0; i < lines.Length; i++)
            {
                Assert.DoesNotContain(",", lines[i]);
                string[] fields = lines[i].Split(' ');
                // Each line holds the epoch index, one space, then that epoch's error.
                Assert.Equal(i.ToString(), fields[0]);
                Assert.Equal(form.Ee[i], double.Parse(fields[1], CultureInfo.InvariantCulture), 1e-12);
            }
        }

        [Fact]
        public void TestShowsTheMeanErrorOfTheTrainedNetworkOnNewlyLoadedData()
        {
            Load(Xor);
            Train("0", "2", false);
            Siec trained = form.siec;
            // Loading replaces Ar and D but leaves siec, so button4 tests the XOR network on new
            // rows.
            Load("0 1 0\n1 1 1\n");
            Click("button4");

            Assert.Same(trained, form.siec);
            // The expected value is the mean absolute difference over the two rows: sigmoid,
            // lambda 1, b 0, matching the window.
            double expected = form.Ar.Select((r, i) => Math.Abs(trained.Output(r.ToArray(), Neuron.function, 1, 0)[0] - form.D[i][0])).Sum() / 2;
            Assert.Equal(expected, double.Parse(Shown().Single().Split(':')[1]), 1e-12);
        }

        [Fact]
        public void ClassifyShowsEachRowWithItsLabel()
        {
            Load(Xor);
            Train("0", "2", false);
            Click("button5");

            Assert.Equal(new[] { "0 0 0", "0 1 1", "1 0 1", "1 1 0" }, Shown());
        }

        [Fact]
        public void CrossValidationShowsTenFoldErrorsAndKeepsDataAndNetwork()
        {
            // Row i reads "i/10 i%5 answer", so i = 13 gives "1.3 3 1"; rows 0 to 19 answer 1.
            Load(string.Concat(Enumerable.Range(0, 40).Select(i =>
                (i / 10.0).ToString(CultureInfo.InvariantCulture) + " " + i % 5 + " " + (i < 20 ? 1 : 0) + "\n")));
            Train("0", "2", false, it: "10");
            Siec trained = form.siec;
            double[][] weights = trained.network.SelectMany(l => l).Select(n => n.W.ToArray()).ToArray();
            double[][] rows = form.Ar.Select(r => r.ToArray()).ToArray();
            // Cross-validation reads the epoch count at click time, so its ten networks train for
            // 100 epochs while form.siec trained for 10.
            Set("textBox10", "100");
            Click("button6");

            string[] shown = Shown();
            // Ten per-fold lines, then the mean line.
            Assert.Equal(11, shown.Length);
            double[] errors = shown.Take(10).Select((l, i) =>
            {
                Assert.StartsWith("Podzbiór " + (i + 1) + ": ", l);
                return double.Parse(l.Split(':')[1]);
            }).ToArray();
            Assert.StartsWith("Średni błąd: ", shown[10]);
            Assert.Equal(errors.Average(), double.Parse(shown[10].Split(':')[1]), 1e-12);
            Assert.Same(trained, form.siec);
            Assert.Equal(weights, trained.network.SelectMany(l => l).Select(n => n.W));
            Assert.Equal(rows, form.Ar.Select(r => r.ToArray()));
        }
    }
}
