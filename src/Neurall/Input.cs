/*
 * Prepares numeric sample tables for training. Rows are read from whitespace-separated text into
 * List<List<double>>. The trailing class columns of each row are copied into int arrays, stripped,
 * or put back, and a -1 bias column can be appended. Columns can be scaled by a trimmed range or
 * turned into z-scores. Rows can be shuffled, split into ten folds, or filtered against another
 * table. Most methods change the lists passed in rather than copying them, and several take the
 * row length from the first row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Neurall
{
    class Input
    {
        public static void Wczytaj(StreamReader sr, List<List<double>> Ar)
        {
            string str;
            // The character class matches any whitespace, so tabs and runs of spaces between
            // numbers act as one separator.
            string regex = @"[\s ]+";
            while ((str = sr.ReadLine()) != null)
            {

                // Trimming first stops leading or trailing blanks from producing empty tokens. An
                // empty line, such as a trailing one, holds no sample and is skipped.
                str = str.Trim();
                if (str == "") continue;
                string[] strNum = System.Text.RegularExpressions.Regex.Split(str,regex);
                List<double> liNum = new List<double>();
                for (int i = 0; i < strNum.Length; i++)
                {
                    // Dots become commas before Double.Parse, which uses the current culture, so
                    // dot-decimal files read correctly under a culture whose decimal separator is
                    // a comma; a non-numeric token throws FormatException.
                    liNum.Add(Double.Parse(strNum[i].Replace(".", ",")));
                }
                Ar.Add(liNum);
            }
        }
        /// <summary>
        /// Builds one int row per sample from its trailing licz values, truncated toward zero by
        /// the cast; Ar itself is left unchanged.
        /// </summary>
        public static int[][] Create_d(List<List<double>> Ar, int licz)
        {
            int[][] d = new int[Ar.Count][];
            for (int i = 0; i < (Ar.Count); i++)
            {
                d[i] = new int[licz];
            }
            // The offset comes from the first row only, so every row must be that long; an empty
            // Ar throws here. E.g. 5-value rows with licz 2 give m = 3, so d[i] = {(int)Ar[i][3],
            // (int)Ar[i][4]}.
            int m = Ar[0].Count - licz;
            for (int i = 0; i < Ar.Count; i++)
            {
                for (int j = 0; j < licz; j++)
                {
                    d[i][j] = (int)Ar[i][m+j];
                }
            }
            return d;
        }
        /// <summary>
        /// One FileStream serves both a reader and a writer: the reader reads past 19227 lines,
        /// then the writer emits one line per index from 19227 to 19998, each with the same fixed
        /// value.
        /// </summary>
        public static void dodaj()
        {
            string sciezka = @"E:\work\project\26.04.09\NeuralN\dane\Error.txt";
            FileStream fs = new FileStream(sciezka, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            StreamWriter sw = new StreamWriter(fs);
            StreamReader sr = new StreamReader(fs);
                 for (int i = 0; i < 19227; i++)
                 {
                     sr.ReadLine();
                 }
             for (int i = 19227; i < 19999; i++)
             {
                 sw.WriteLine(i.ToString() + " 0.00303816479957241");
             }
             sw.Close();
             sr.Close();
             fs.Close();
           
        }
        /// <summary>
        /// Writes one "index value" line per entry, turning commas back into dots so the output
        /// uses the dot-decimal form that Wczytaj reads.
        /// </summary>
        public static void Error_do_pl(StreamWriter str, List<double> E)
        {
            for (int i = 0; i < E.Count; i++)
            {
                str.WriteLine(i.ToString() + " " + E[i].ToString().Replace(",","."));
            }
        }
        /// <summary>
        /// Replaces the trailing licz class values with a single -1, e.g. [x1, x2, c1, c2] with
        /// licz 2 becomes [x1, x2, -1].
        /// </summary>
        public static void AddBiasRemClass(List<List<double>> Ar, int licz)
        {
            foreach (var i in Ar)
            {
                for (int j = 0; j < licz; j++)
                {
                    i.RemoveAt(i.Count - 1);
                }
                i.Add(-1);
            }
        }
        /// <summary>
        /// Drops only the last value and appends -1 then 1, so [x1, x2, c] becomes [x1, x2, -1, 1].
        /// </summary>
        public static void AddBias2RemClass(List<List<double>> Ar)
        {
            foreach (var i in Ar)
            {
                i.RemoveAt(i.Count-1);
                i.Add(-1);
                i.Add(1);
            }
        }
        /// <summary>
        /// Appends to whatever s already holds, e.g. "2, 3,1" adds 2, 3 and 1; an empty item, as
        /// from a trailing comma, makes int.Parse throw.
        /// </summary>
        public static void Arch(List<int> s, string str)
        {
            var things = str.Split(',');

            for (int i = 0; i < things.Length; i++)
            {
                s.Add(int.Parse(things[i].Trim()));
             }
        }
        /// <summary>
        /// Appends row i of ll to row i of Ar, which is the reverse of RemClass. The width comes
        /// from ll[0], and ll needs at least Ar.Count rows.
        /// </summary>
        public static void AddClass(List<List<double>> Ar, int[][] ll)
        {
            int jj = ll[0].Length;
            for (int i = 0; i < Ar.Count; i++)
            {
                for (int j = 0; j < jj; j++)
                {
                    Ar[i].Add(ll[i][j]);
                }
            }
        }
        public static void RemClass(List<List<double>> Ar, int licz)
        {
            foreach (var i in Ar)
            {
                for (int j = 0; j < licz; j++)
                {
                    i.RemoveAt(i.Count - 1);
                }
            }
        }

        /// <summary>
        /// The -1 becomes the last input, which Neuron.DNet and pochCzesc treat apart from the
        /// distance terms.
        /// </summary>
        public static void AddBias(List<List<double>> Ar)
        {
            foreach (var item in Ar)
            {
                  item.Add(-1);
            }
        }
        /// <summary>
        /// Shuffles ll and dd with the same swaps, so each row keeps its label row at the same
        /// index. A random row is first swapped with the last one, then j walks down, swapping row
        /// j with one drawn from below j.
        /// </summary>
        public static void Randd(List<List<double>> ll, int[][] dd, int kk)
        {
            // Next's upper bound is exclusive, so this draw never picks the last row itself. A
            // one-row list makes the removals below throw.
            Random r = new Random(DateTime.UtcNow.Millisecond + kk);
            int i = r.Next(0, ll.Count - 1);
            List<double> a = ll[i];
            List<double> pom2 = ll[ll.Count - 1];
            ll.RemoveAt(ll.Count - 1);
            ll.RemoveAt(i);
            ll.Insert(i, pom2);
            ll.Add(a);
            int[] pom = dd[i];
            dd[i] = dd[ll.Count-1];
            dd[ll.Count-1] = pom;

            for (int j = ll.Count - 2; j >= 0; j--)
            {
                // Seeds come from the UTC millisecond plus kk and j, so calls within one
                // millisecond that pass the same kk repeat the same draws.
                Random r2 = new Random(DateTime.UtcNow.Millisecond + kk + j);

                i = r2.Next(0, j);

                a = ll[i];
                List<double> p2 = ll[j];
                if (j != i)
                {
                    // Because i < j, removing j first leaves index i valid. The inserts then put
                    // p2 at i and a at j, swapping the two rows.
                    ll.RemoveAt(j);
                    ll.RemoveAt(i);
                    ll.Insert(i, p2);
                    ll.Insert(j, a);
                    pom = dd[i];
                    dd[i] = dd[j];
                    dd[j] = pom;
                }
            }
        }
        /// <summary>
        /// Consumes ll and returns ten folds: nine of floor(Count/10) rows and one built from what
        /// remains. For example, 105 rows give nine folds of 10 and a tenth of 15. With fewer than
        /// 10 rows foldSize is 0, the break is never reached and Next is eventually called with a
        /// negative bound.
        /// </summary>
        public static List<List<List<double>>> Randd2(List<List<double>> ll)
        {
            int i;
            int j=0;
            List<double> a;
            List<double> pom2;
            List<List<List<double>>> folds = new List<List<List<double>>>();
            int foldSize = (int)Math.Floor((double)(ll.Count) / 10);
            for (int e = 0; e < 9;e++ )
            {
                List<List<double>> fold = new List<List<double>>();
                    for (j = 0; ; )
                    {
                        j++;
                        // A new Random per draw is seeded from the clock millisecond plus 3 * j,
                        // where j counts draws in the current fold.
                        Random r = new Random(DateTime.UtcNow.Millisecond + 3 * j);

                        i = r.Next(0, ll.Count - 1);

                        a = ll[i];
                        // The last row is moved into slot i, so the drawn row leaves ll and ll
                        // shrinks by one per draw.
                        pom2 = ll[ll.Count - 1];
                        ll.RemoveAt(ll.Count - 1);
                        ll.RemoveAt(i);
                        ll.Insert(i, pom2);
                        fold.Add(a);
                        if (j == foldSize)
                        {
                            break;
                        }
                    }
                folds.Add(fold);
            }
            List<List<double>> lastFold = new List<List<double>>();
                // The loop stops at one row because Next(0, Count - 1) cannot return the final
                // index. AddRange then moves that row in, leaving ll empty.
                while (ll.Count > 1)
                {

                    Random r = new Random(DateTime.UtcNow.Millisecond);

                    i = r.Next(0, ll.Count - 1);

                    a = ll[i];
                    pom2 = ll[ll.Count - 1];
                    ll.RemoveAt(ll.Count - 1);
                    ll.RemoveAt(i);
                    ll.Insert(i, pom2);
                    lastFold.Add(a);
                }
                lastFold.AddRange(ll);
                ll.Clear();
                folds.Add(lastFold);
            return folds;
        }
        /// <summary>
        /// Shuffles ll in place like Randd and returns the moved rows, stopping after l steps of
        /// the downward loop. Setting jj to 0 lets the decrement end the loop. The first moved row
        /// is always returned, and a later step adds a row only when it swaps two different
        /// indices, so l = 3 yields at most 4 rows. The returned lists are the same objects that
        /// remain in ll.
        /// </summary>
        public static List<List<double>> Randd3(List<List<double>> ll, int kk,int l)
        {
            int j = 0;
            List<List<double>> lla = new List<List<double>>();
            Random r = new Random(DateTime.UtcNow.Millisecond + kk);

            int i = r.Next(0, ll.Count - 1);

            List<double> a = ll[i];
            List<double> pom2 = ll[ll.Count - 1];
            ll.RemoveAt(ll.Count - 1);
            ll.RemoveAt(i);
            ll.Insert(i, pom2);
            ll.Add(a);
            lla.Add(a);
            for (int jj = ll.Count - 2; jj >= 0; jj--)
            {
                j++;
                Random r2 = new Random(DateTime.UtcNow.Millisecond + kk + jj);

                i = r2.Next(0, jj);

                a = ll[i];
                List<double> p2 = ll[jj];
                if (jj != i)
                {
                    ll.RemoveAt(jj);
                    ll.RemoveAt(i);

                    ll.Insert(i, p2);
                    ll.Insert(jj, a);
                    lla.Add(a);
                }
                if (j == l)
                {
                    jj = 0;
                }
            }
            return lla;
        }
        /// <summary>
        /// Returns the rows of lea whose first three values match no row of l1, and appends a
        /// separate copy of each to test. Every row needs at least three values and no more than
        /// lea[0].Count.
        /// </summary>
        public static List<List<double>> ZbTreCross(List<List<double>> lea, List<List<double>> l1,List<List<double>> test)
        {
            int t; double[] pom = new double[lea[0].Count];
            List<List<double>> lz = new List<List<double>>();
            foreach (var item in lea)
            {
                t = 0;
                for (int i = 0; i < l1.Count; i++)
                {
                    if (item[0] == l1[i][0] && item[1] == l1[i][1] && item[2] == l1[i][2])
                    {
                        t = 1;
                    }
                }
                if (t == 0)
                {
                    // pom is reused for every row, so each ToList makes an independent copy that
                    // later rows cannot overwrite.
                    item.CopyTo(pom);
                    lz.Add(pom.ToList<double>());
                    test.Add(pom.ToList<double>());
                }
            }
            return lz;
        }

        /// <summary>
        /// Scales each column by a range trimmed at ob percent from each end. With p = ceil(Count *
        /// ob / 100), the lower bound is sorted[p] and the upper is sorted[Count - p - 1]. E.g. 10
        /// rows and ob 10 give p = 1: the second-smallest value maps to 0, the second-largest to 1,
        /// and the extremes fall outside [0, 1]. An ob of 0 gives plain min-max scaling.
        /// </summary>
        public static void Norm(int ob, List<List<double>> Ar)
        {
            List<double>[] lower = new List<double>[Ar[0].Count];
            List<double>[] upper = new List<double>[Ar[0].Count];

            int p = (int)Math.Ceiling(Ar.Count * (Convert.ToDouble(ob)) / 100);
            for (int z = 0; z < Ar[0].Count; z++)
            {
                lower[z] = new List<double>();
                upper[z] = new List<double>();
                for (int k = 0; k < Ar.Count; k++)
                {
                    lower[z].Add(Ar[k][z]);
                    upper[z].Add(Ar[k][z]);
                }
                lower[z].Sort();
                upper[z].Sort();
                // The bounds come from sorted copies of the column, so rewriting Ar in the loop
                // below does not move them.
                lower[z].Insert(0, lower[z][p]);
                upper[z].Insert(0, upper[z][Ar.Count - p - 1]);
                for (int k = 0; k < Ar.Count; k++)
                {
                    Ar[k][z] = (Ar[k][z] - lower[z][0]) / ((upper[z][0]) - lower[z][0]);
                }
            }
        }
        /// <summary>
        /// Turns each column into z-scores using the mean and the sample standard deviation,
        /// divided by Count - 1. E.g. the column 1, 2, 3 has mean 2 and deviation 1, and becomes
        /// -1, 0, 1.
        /// </summary>
        public static void Stand(List<List<double>> Ar)
        {
            double[] l = new double[Ar[0].Count];
            double[] n = new double[Ar[0].Count];
            for (int j = 0; j < Ar[0].Count; j++)
            {
                for (int i = 0; i < Ar.Count; i++)
                {
                    l[j] += Ar[i][j];
                }
                l[j] = l[j] / Ar.Count;
                for (int i = 0; i < Ar.Count; i++)
                {
                    n[j] += ((Ar[i][j] - l[j]) * (Ar[i][j] - l[j]));
                }
                n[j] = Math.Sqrt(n[j] / (Ar.Count - 1));
                for (int i = 0; i < Ar.Count; i++)
                {
                    Ar[i][j] = (Ar[i][j] - l[j]) / n[j];

                }
            }
        }
        /// <summary>
        /// Averages over rows the summed absolute difference between each row's first licz values
        /// and its next licz values. E.g. licz 1 with rows [0.8, 1] and [0.1, 0] gives (0.2 + 0.1)
        /// / 2 = 0.15.
        /// </summary>
        public static double Ape(List<List<double>> wyn, int licz)
        {
            double wynik = 0;
            for (int i = 0; i < wyn.Count; i++)
            {
                for (int j = 0; j < licz; j++)
                {
                    wynik += Math.Abs(wyn[i][j] - wyn[i][j + licz]);
                }
            }
            wynik = wynik / wyn.Count;
            return wynik;
        }
    }
}
