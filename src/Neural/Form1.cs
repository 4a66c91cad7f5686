using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Neurall;

namespace Neural
{
    public partial class Form1 : Form
    {
        // The loaded rows (bias column included) with their answers, and the last trained network
        // with its epoch errors.
        internal List<List<double>> Ar;
        internal int[][] D;
        internal Siec siec;
        internal List<double> Ee;

        public Form1()
        {
            InitializeComponent();
            comboBox1.SelectedIndex = 0;
            comboBox2.SelectedIndex = 0;
        }

        /// <summary>
        /// As in Input.Wczytaj, a dot is read as the decimal comma.
        /// </summary>
        private static double Liczba(TextBox t)
        {
            return Double.Parse(t.Text.Replace(".", ","));
        }

        /// <summary>
        /// The activation and its derivative. Distance neurons (b not 0) take the pairs written for
        /// them; function2 has no such pair.
        /// </summary>
        private Func<double, double, double>[] Funkcje(double b)
        {
            switch (comboBox2.SelectedIndex)
            {
                case 1:
                    if (b != 0) return new Func<double, double, double>[] { Neuron.function1Non, Neuron.poch1Non };
                    return new Func<double, double, double>[] { Neuron.function1, Neuron.poch1 };
                case 2:
                    return new Func<double, double, double>[] { Neuron.function2, Neuron.poch2 };
                default:
                    if (b != 0) return new Func<double, double, double>[] { Neuron.functionNonEuc, Neuron.unipolarpochNonEuc };
                    return new Func<double, double, double>[] { Neuron.function, Neuron.unipolarpoch };
            }
        }

        /// <summary>
        /// Builds a new network with the window's settings and trains it on ar and d. Layer 0 has
        /// one weight per input column, each later layer one per neuron of the layer before.
        /// </summary>
        private Siec Ucz(List<List<double>> ar, int[][] d, List<double> ee)
        {
            List<int> neurony = new List<int>();
            Input.Arch(neurony, textBox4.Text);
            List<int> wagi = new List<int> { ar[0].Count };
            for (int i = 1; i < neurony.Count; i++)
            {
                wagi.Add(neurony[i - 1]);
            }
            double b = Liczba(textBox5);
            double gamma = Liczba(textBox6);
            Func<double, double, double>[] f = Funkcje(b);
            Siec s = new Siec(neurony.Count, neurony, wagi, checkBox1.Checked ? 1 : 0, b, gamma);
            s.LearnAll(ar, d, richTextBox1, f[0], f[1], ee, Liczba(textBox7), Liczba(textBox8), b, gamma,
                checkBox2.Checked, Liczba(textBox9), int.Parse(textBox10.Text));
            return s;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int licz = int.Parse(textBox2.Text);
            List<List<double>> ar = new List<List<double>>();
            using (StreamReader sr = new StreamReader(textBox1.Text))
            {
                Input.Wczytaj(sr, ar);
            }
            int[][] d = Input.Create_d(ar, licz);
            Input.RemClass(ar, licz);
            if (comboBox1.SelectedIndex == 1) Input.Norm(int.Parse(textBox3.Text), ar);
            if (comboBox1.SelectedIndex == 2) Input.Stand(ar);
            Input.AddBias(ar);
            Ar = ar;
            D = d;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            List<double> ee = new List<double>();
            siec = Ucz(Ar, D, ee);
            Ee = ee;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            using (StreamWriter sw = new StreamWriter(textBox11.Text))
            {
                Input.Error_do_pl(sw, Ee);
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            double b = Liczba(textBox5);
            List<List<double>> wyn = new List<List<double>>();
            siec.do_Pl(D, Ar, wyn, Funkcje(b)[0], Liczba(textBox7), b);
            richTextBox1.AppendText("Błąd testu: " + Input.Ape(wyn, int.Parse(textBox2.Text)) + "\n");
        }

        private void button5_Click(object sender, EventArgs e)
        {
            double b = Liczba(textBox5);
            List<List<double>> wyn = new List<List<double>>();
            siec.wynn(D, Ar, wyn, Funkcje(b)[0], Liczba(textBox7), b);
            foreach (List<double> w in wyn)
            {
                richTextBox1.AppendText(string.Join(" ", w) + "\n");
            }
        }

        /// <summary>
        /// Ten-fold cross-validation of the window's settings on copies of the loaded rows with their
        /// answers appended; the loaded data and the trained network stay as they are.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            int licz = int.Parse(textBox2.Text);
            double b = Liczba(textBox5);
            List<List<double>> wszystkie = Ar.ConvertAll(w => new List<double>(w));
            Input.AddClass(wszystkie, D);
            // Randd2 consumes its list and the folds lose their answers below, so it takes copies.
            List<double> bledy = new List<double>();
            foreach (List<List<double>> test in Input.Randd2(wszystkie.ConvertAll(w => new List<double>(w))))
            {
                List<List<double>> uczace = Input.ZbTreCross(wszystkie, test, new List<List<double>>());
                int[][] du = Input.Create_d(uczace, licz);
                int[][] dt = Input.Create_d(test, licz);
                Input.RemClass(uczace, licz);
                Input.RemClass(test, licz);
                Siec s = Ucz(uczace, du, new List<double>());
                List<List<double>> wyn = new List<List<double>>();
                s.do_Pl(dt, test, wyn, Funkcje(b)[0], Liczba(textBox7), b);
                bledy.Add(Input.Ape(wyn, licz));
                richTextBox1.AppendText("Podzbiór " + bledy.Count + ": " + bledy.Last() + "\n");
            }
            richTextBox1.AppendText("Średni błąd: " + bledy.Average() + "\n");
        }
    }
}
