/*
 * Builds and trains a layered feed-forward network of Neuron objects held in a jagged array, one
 * inner array per layer. Output chains Outputy layer by layer. Each neuron is evaluated with DNet
 * when the b argument is nonzero and with Net otherwise, then passed through the supplied
 * activation with lambda. LearnAll runs epochs over a sample set: for each sample it calls
 * learnDIST or learn (chosen by the same b test), then E, and appends each epoch's summed error to
 * Ee. do_Pl and wynn run forward passes and write result rows into a caller's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Neurall
{
    /// <summary>
    /// The last neuron of a layer acts as a bias slot. When a layer with more than one neuron is
    /// evaluated with bias nonzero, Outputy writes -1 there instead of that neuron's activation, so
    /// the next layer always sees a constant -1 input.
    /// </summary>
    class Siec
    {
        /// <summary>
        /// Indexed [layer][neuron]. The network property can replace it without changing
        /// Layers_num. Output and LearnAll's training loop read Layers_num, while learn and
        /// learnDIST read Network.Length, so the two must stay equal.
        /// </summary>
        private Neuron[][] Network;
        private int Layers_num;
        public Neuron[][] network
        {
            set { Network = value; }
            get { return Network; }
        }

        /// <summary>
        /// Layer i gets lneur_in_layer[i] neurons, each built with lwag_in_layer[i] weights, so
        /// both lists need at least n entries. Only the last neuron of each layer receives the bias
        /// argument; the rest get 0, and all get b and gamma. A neuron count of 0 makes the last
        /// index -1 and throws, as does n = 0.
        /// </summary>
        public Siec(int n, List <int> lneur_in_layer, List <int> lwag_in_layer, int bias, double b, double gamma)
        {
            Layers_num = n;
            Network = new Neuron[Layers_num][];
            // Both branches build layers the same way. With n = 3 and counts [3,4,2], layers 0 and
            // 1 come from the loop and layer 2 from the lines after it.
            if (Layers_num > 1)
            {
                for (int i = 0; i < Layers_num - 1; ++i)
                {
                    Network[i] = new Neuron[lneur_in_layer[i]];
                    for (int j = 0; j < (lneur_in_layer[i]-1); ++j)
                    {
                        Network[i][j] = new Neuron(lwag_in_layer[i], 0,  b, gamma);          
                    }
                    Network[i][lneur_in_layer[i] - 1] = new Neuron(lwag_in_layer[i], bias, b, gamma);
                }
                Network[Layers_num - 1] = new Neuron[lneur_in_layer[Layers_num - 1]];
                for (int j = 0; j < (lneur_in_layer[Layers_num - 1]-1); ++j)
                {
                    Network[Layers_num - 1][j] = new Neuron(lwag_in_layer[Layers_num - 1], 0, b, gamma);
                }
                Network[Layers_num - 1][lneur_in_layer[Layers_num - 1] - 1] = new Neuron(lwag_in_layer[Layers_num - 1], bias, b, gamma);
            }
            else
            {
                Network[0] = new Neuron[lneur_in_layer[0]];
                for (int j = 0; j < (lneur_in_layer[0] - 1); ++j)
                {
                   Network[0][j] = new Neuron(lwag_in_layer[0], 0,  b, gamma);
                }
                Network[0][lneur_in_layer[0] - 1] = new Neuron(lwag_in_layer[0], bias , b, gamma);
            }      
        }

        /// <summary>
        /// Returns one value per neuron of layer warstwa for the given input. bias decides whether
        /// the last slot holds an activation or the constant -1.
        /// </summary>
        public double[] Outputy(double[] inputx, int warstwa, int bias, Func<double, double, double> fun, double lambda, double b)
        {
            double[] output = new double[Network[warstwa].Length];
            if (b != 0)
            {
                // Example: a 4-neuron layer with bias 1 gives [f(n0), f(n1), f(n2), -1], and with
                // bias 0 all four are activations. A single-neuron layer ignores bias and is
                // always computed.
                if (Network[warstwa].Length > 1)
                {
                    for (int i = 0; i < Network[warstwa].Count() - 1; ++i)
                    {
                        output[i] = fun(Network[warstwa][i].DNet(inputx), lambda);
                    }
                    if (bias == 0) output[Network[warstwa].Count() - 1] = fun(Network[warstwa][Network[warstwa].Count() - 1].DNet(inputx), lambda);
                    else output[Network[warstwa].Count() - 1] = -1;
                }
                else
                {
                    for (int i = 0; i < Network[warstwa].Count(); ++i)
                    {
                        output[i] = fun(Network[warstwa][i].DNet(inputx), lambda);
                    }
                }
            }
            else
            {
                if (Network[warstwa].Length > 1)
                {
                    for (int i = 0; i < Network[warstwa].Count() - 1; ++i)
                    {
                        output[i] = fun(Network[warstwa][i].Net(inputx), lambda);
                    }
                    if (bias == 0) output[Network[warstwa].Count() - 1] = fun(Network[warstwa][Network[warstwa].Count() - 1].Net(inputx), lambda);
                    else output[Network[warstwa].Count() - 1] = -1;
                }
                else
                {
                    for (int i = 0; i < Network[warstwa].Count(); ++i)
                    {
                        output[i] = fun(Network[warstwa][i].Net(inputx), lambda);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Layer 0 and the hidden layers are called with bias 1, so their last value is -1 when fed
        /// forward. The last layer uses bias 0, so every output is a real activation. A one-layer
        /// network uses bias 0. The result has one entry per last-layer neuron.
        /// </summary>
        public double[] Output(double[] input, Func<double, double, double> fun, double lambda, double b)
        {
            double[] outputx;
            if (Layers_num == 1)
            {
                outputx = Outputy(input, 0, 0, fun, lambda, b);
            }
            else
            {
                outputx = Outputy(input, 0, 1, fun, lambda, b);
                for (int i = 1; i < Layers_num - 1; ++i)
                {
                    double[] outputc = Outputy(outputx, i, 1, fun, lambda, b);
                    // Holds a fresh copy whose length equals layer i's neuron count, which is also
                    // outputc's length.
                    outputx = new double[network[i].Length];
                    outputc.CopyTo(outputx, 0);

                }
                double[] outputf = Outputy(outputx, Layers_num - 1, 0, fun, lambda, b);
                outputx = new double[network[Layers_num - 1].Length];
                outputf.CopyTo(outputx, 0);
            }
            return outputx;
        }

        /// <summary>
        /// Ar holds input rows and D the target rows in the same order. a is the step size, it the
        /// epoch limit, minn the error threshold for stopping, and zn switches printing each
        /// epoch's sum into text1.
        /// </summary>
        public void LearnAll(List<List<double>> Ar, int[][] D, RichTextBox text1, Func<double, double, double> fun,
            Func<double, double, double> pochodna, List<double> Ee, double lambda, double a, double b, double gamma, Boolean zn, double minn, int it)
        {
            double suma;
            int epoch = 0;
            for (int i = 0; i < Network.Length; i++)
            {
                double[][] wagaa = new double[network[0].Length][];
                for (int j = 0; j < network[0].Length; ++j)
                {
                    wagaa[j] = new double[Ar[0].Count()];
                }
            }
            if (b != 0)
            {
                while (epoch < it)
                {
                    // Ar1 is a new outer list holding the same inner lists, while D1 gets copied
                    // rows sized by D[0]. Any reordering done by Input.Randd therefore stays in
                    // the copies and never changes the order of Ar or D.
                    List<List<double>> Ar1 = new List<List<double>>();
                    int[][] D1 = new int[D.Length][];
                    Ar1.AddRange(Ar);
                    for (int j = 0; j < D.Length; ++j)
                    {
                        D1[j] = new int[D[0].Length];
                        D[j].CopyTo(D1[j], 0);
                    }
                    Input.Randd(Ar1, D1, epoch);
                    epoch += 1;
                    suma = 0;
                    for (int i = 0; i < Ar1.Count; ++i)
                    {
                        double[] inputx = new double[Ar1[0].Count];
                        Ar1[i].CopyTo(inputx);
                        learnDIST(D1[i], inputx, a, text1, fun, pochodna, lambda, b);
                        // E runs after the sample's update, so suma adds each sample's error
                        // measured just after training on it.
                        suma += E(D1[i], inputx, fun, lambda, b);
                    }
                    // If the sum is still above 100 at epoch 210, training stops before that sum
                    // is printed or added to Ee. The epoch-2 test compares this run's first two
                    // sums only if Ee was empty on entry.
                    if ((epoch == 210) && (suma > 100)) break;
                    if (zn == true) text1.AppendText(suma.ToString() + "\n");
                    Ee.Add(suma);
                    if ((epoch == 2) && (Ee[0] == Ee[1])) break;
                    if (suma < minn) break;
                }
            }
            else
            {
                while (epoch < it)
                {
                    List<List<double>> Ar1 = new List<List<double>>();
                    int[][] D1 = new int[D.Length][];
                    Ar1.AddRange(Ar);
                    for (int j = 0; j < D.Length; ++j)
                    {
                        D1[j] = new int[D[0].Length];
                        D[j].CopyTo(D1[j], 0);
                    }
                    Input.Randd(Ar1, D1, epoch);
                    epoch += 1;
                    suma = 0;
                    for (int i = 0; i < Ar1.Count; ++i)
                    {
                        double[] inputx = new double[Ar1[0].Count];
                        Ar1[i].CopyTo(inputx);
                        learn(D1[i], inputx, a, text1, fun, pochodna, lambda, b);
                        suma += E(D1[i], inputx, fun, lambda, b);
                    }
                    // Here the minn test comes before printing and Ee.Add, so a final sum below
                    // minn is not recorded. This branch also has no epoch-210 check.
                    if (suma < minn) break;
                    if (zn == true) text1.AppendText(suma.ToString() + "\n");
                    Ee.Add(suma);
                    if ((epoch == 2) && (Ee[0] == Ee[1])) break;
                }
            }
        }

        /// <summary>
        /// Each row holds the first D[i].Length network outputs followed by the targets. With two
        /// targets a row is [o0, o1, d0, d1]. The network must produce at least D[i].Length
        /// outputs.
        /// </summary>
        public void do_Pl(int[][] D, List<List<double>> Ar, List<List<double>> wyn, Func<double, double, double> fun, double lambda, double b)
        {
            for (int i = 0; i < Ar.Count; ++i)
            {
                double[] input = new double[Ar[0].Count];
                Ar[i].CopyTo(input);
                double[] outputy = Output(input, fun, lambda, b);
                List<double> wynik = new List<double>();
                for (int z = 0; z < D[i].Length; ++z)
                {
                    wynik.Add(outputy[z]);
                }
                for (int z = 0; z < D[i].Length; ++z)
                {
                    wynik.Add(D[i][z]);
                }
                wyn.Add(wynik);
            }
        }

        /// <summary>
        /// Each row copies the input row without its last element and appends one flag. The flag is
        /// 1 if any of the first D[p].Length outputs is at least 0.5, otherwise 0.
        /// </summary>
        public void wynn(int[][] D, List<List<double>> Ar, List<List<double>> wyn, Func<double, double, double> fun, double lambda, double b)
        {
            for (int p = 0; p < Ar.Count; ++p)
            {
                double k = 0;
                double[] input = new double[Ar[0].Count];
                Ar[p].CopyTo(input);
                double[] outputy = Output(input, fun, lambda, b);
                List<double> wynik = new List<double>();
                for (int z = 0; z < Ar[p].Count - 1; ++z)
                {
                    wynik.Add(Ar[p][z]);
                }
                for (int z = 0; z < D[p].Length; ++z)
                {
                    // Example: outputs [0.2, 0.7] set k to 1, while [0.2, 0.4] leave it at 0. k
                    // restarts at 0 for every row.
                    if (outputy[z] >= 0.5) k = 1;
                }
                wynik.Add(k);
                wyn.Add(wynik);
            }
        }

        /// <summary>
        /// Half the sum of squared differences, so d needs at least as many entries as the output.
        /// Example: output [0.8] against d [1] gives 0.04 / 2 = 0.02.
        /// </summary>
        public double E(int[] d, double[] inputx, Func<double, double, double> fun, double lambda, double b)
        {
            double p = 0;
            double[] output = Output(inputx, fun, lambda, b);
            for (int i = 0; i < output.Length; i++)
            {
                p += (output[i] - d[i]) * (output[i] - d[i]);
            }
            return p / 2;
        }

        /// <summary>
        /// One gradient step on a single sample. It does a stored forward pass, then computes
        /// deltas from the last layer back to layer 0. Every delta reads the weights before any of
        /// them change, so the updates come last.
        /// </summary>
        public void learn(int[] d, double[] inputx, double a, RichTextBox text, Func<double, double, double> fun, Func<double, double, double> pochodna, double lambda, double b)
        {
            double[] err;
            if (Layers_num > 1)
            {
                err = new double[network[network.Length - 1].Length];
                double[][] output = new double[network.Length][];
                double suma = 0;
                double[][] blad = new double[network.Length][];
                // Uses the same bias flags as Output, so output[p] keeps the -1 in hidden bias
                // slots that the next layer reads.
                output[0] = Outputy(inputx, 0, 1, fun, lambda, b);
                blad[0] = new double[network[0].Length];
                for (int p = 1; p < (network.Length - 1); ++p)
                {
                    blad[p] = new double[network[p].Length];
                    output[p] = Outputy(output[p - 1], p, 1, fun, lambda, b);
                }
                blad[network.Length - 1] = new double[network[network.Length - 1].Length];
                output[network.Length - 1] = Outputy(output[network.Length - 2], network.Length - 1, 0, fun, lambda, b);
                // err is sized by the last layer. Entries beyond d.Length stay 0, so those neurons
                // get a zero delta.
                for (int j = 0; j < d.Length; ++j)
                {
                    err[j] = output[network.Length - 1][j] - d[j];
                }
                for (int k = 0; k < network[network.Length - 1].Length; ++k)
                {
                    blad[network.Length - 1][k] = err[k] * pochodna(Network[network.Length - 1][k].Net(output[network.Length - 2]), lambda);
                }
                // Works from the second-to-last layer down to layer 1. Neuron l's delta is the sum
                // of the next layer's deltas times each next neuron's weight l, scaled by the
                // derivative at neuron l's own Net. With two layers this loop does nothing and
                // layer 0 below reads layer 1 directly.
                for (int m = network.Length - 2; m > 0; --m)
                {
                    for (int l = 0; l < network[m].Length; ++l)
                    {
                        for (int n = 0; n < network[m + 1].Length; ++n)
                        {
                            suma += blad[m + 1][n] * network[m + 1][n].W[l];
                        }
                        blad[m][l] = pochodna(Network[m][l].Net(output[m - 1]), lambda) * suma;
                        // suma is shared by all neurons, so it is cleared after each one.
                        suma = 0;
                    }
                }
                // Layer 0 is handled apart because its Net takes the raw inputx rather than a
                // stored layer output.
                for (int r = 0; r < network[0].Length; ++r)
                {
                    for (int k = 0; k < network[1].Length; k++)
                    {
                        suma += blad[1][k] * network[1][k].W[r];
                    }
                    blad[0][r] = pochodna(Network[0][r].Net(inputx), lambda) * suma;
                    suma = 0;
                }
                for (int j = 0; j < network[0].Length; ++j)
                {
                    for (int i = 0; i < inputx.Length; ++i)
                    {
                        network[0][j].W[i] -= (a * blad[0][j] * inputx[i]);
                    }
                }
                for (int p = 1; p < network.Length; ++p)
                {
                    for (int z = 0; z < network[p].Length; ++z)
                    {
                        // q covers the previous layer's bias slot too. Its input is -1, so the
                        // last weight changes by +a times the delta, acting as that neuron's
                        // threshold.
                        for (int q = 0; q < network[p - 1].Length; ++q)
                        {
                            network[p][z].W[q] -= (a * blad[p][z] * output[p - 1][q]);
                        }
                    }
                }
            }
            else
            {
                // Single-layer delta rule. Example: output 0.8, d = 1 gives err -0.2. With
                // derivative 0.16 the delta is -0.032, and with a = 0.5 and input 2 the weight
                // rises by 0.032.
                err = new double[network[0].Length];
                double[] blad = new double[network[0].Length];
                double[] outputy = Outputy(inputx, 0, 0, fun, lambda, b);
                for (int j = 0; j < d.Length; j++)
                {
                    err[j] = outputy[j] - d[j];
                }
                for (int q = 0; q < network[0].Length; ++q)
                {
                    blad[q] = err[q] * pochodna(Network[0][q].Net(inputx), lambda);
                }
                for (int p = 0; p < network[0].Length; ++p)
                {
                    for (int z = 0; z < inputx.Length; ++z)
                    {
                        network[0][p].W[z] -= (blad[p] * a * inputx[z]);
                    }
                }
            }
           
        }


        /// <summary>
        /// Same flow as learn, with three differences: it evaluates with DNet, uses pochCzesc in
        /// place of the raw input for weight gradients, and also steps each neuron's b and gamma
        /// through pochB and pochGam.
        /// </summary>
        public void learnDIST(int[] d, double[] inputx, double a, RichTextBox text, Func<double, double, double> fun, Func<double, double, double> pochodna, double lambda, double b)
        {
            double[] err;
            if (Layers_num > 1)
            {
                err = new double[network[network.Length - 1].Length];
                double[][] output = new double[network.Length][];
                double suma = 0;
                double[][] blad = new double[network.Length][];
                output[0] = Outputy(inputx, 0, 1, fun, lambda, b);
                blad[0] = new double[network[0].Length];
                for (int p = 1; p < (network.Length - 1); ++p)
                {
                    blad[p] = new double[network[p].Length];
                    output[p] = Outputy(output[p - 1], p, 1, fun, lambda, b);
                }
                blad[network.Length - 1] = new double[network[network.Length - 1].Length];
                output[network.Length - 1] = Outputy(output[network.Length - 2], network.Length - 1, 0, fun, lambda, b);
                for (int j = 0; j < d.Length; ++j)
                {
                    err[j] = output[network.Length - 1][j] - d[j];
                }
                for (int k = 0; k < network[network.Length - 1].Length; ++k)
                {
                    blad[network.Length - 1][k] = err[k] * pochodna(Network[network.Length - 1][k].DNet(output[network.Length - 2]), lambda);
                }
                for (int m = network.Length - 2; m > 0; --m)
                {
                    for (int l = 0; l < network[m].Length; ++l)
                    {
                        for (int n = 0; n < network[m + 1].Length; ++n)
                        {
                            suma += blad[m + 1][n] * network[m + 1][n].W[l];
                            // For l = 0 only, each next neuron's b times its delta is added as
                            // well. Only the first neuron of layer m picks up a term from the b
                            // values.
                            if (l == 0) suma += blad[m + 1][n] * network[m + 1][n].b;
                        }
                        blad[m][l] = pochodna(Network[m][l].DNet(output[m - 1]), lambda) * suma;
                        suma = 0;
                    }
                }
                for (int r = 0; r < network[0].Length; ++r)
                {
                    for (int k = 0; k < network[1].Length; k++)
                    {
                        suma += blad[1][k] * network[1][k].W[r];
                        // Mirrors the hidden-layer rule: only input-layer neuron 0 adds the b
                        // terms of layer 1.
                        if (r == 0) suma += blad[1][k] * network[1][k].b;
                    }
                    blad[0][r] = pochodna(Network[0][r].DNet(inputx), lambda) * suma;
                    suma = 0;
                }
                for (int j = 0; j < network[0].Length; ++j)
                {
                    for (int i = 0; i < inputx.Length; ++i)
                    {
                        // Weights, b and gamma of a neuron are stepped in that order. pochB and
                        // pochGam are then evaluated after W has already changed.
                        network[0][j].W[i] -= (a * blad[0][j] * Network[0][j].pochCzesc(inputx, i));
                    }
                    network[0][j].b -= 1 * a * blad[0][j] * Network[0][j].pochB(inputx);
                    network[0][j].gamma -= 1 * a * blad[0][j] * Network[0][j].pochGam(inputx);
                    // A gamma that lands strictly between -0.000001 and 0.000001 is pushed out by
                    // 0.1. For example, 0.0000005 becomes -0.0999995.
                    if (((network[0][j].gamma < 0.000001) && (network[0][j].gamma > -0.000001))) network[0][j].gamma -= 0.1;
                }
                for (int p = 1; p < network.Length; ++p)
                {
                    for (int z = 0; z < network[p].Length; ++z)
                    {
                        for (int q = 0; q < network[p - 1].Length; ++q)
                        {
                            // Uses the stored output[p - 1] as this layer's input, including the
                            // -1 bias slot, for the weight, b and gamma gradients.
                            network[p][z].W[q] -= (a * blad[p][z] * Network[p][z].pochCzesc(output[p - 1], q));
                        }
                        network[p][z].b -= 1 * a * blad[p][z] * Network[p][z].pochB(output[p - 1]);
                        network[p][z].gamma -= 1 * a * blad[p][z] * Network[p][z].pochGam(output[p - 1]);
                        if (((network[p][z].gamma < 0.000001) && (network[p][z].gamma > -0.000001)))network[p][z].gamma -= 0.1;
                    }
                }
            }
            else
            {
                err = new double[network[0].Length];
                double[] blad = new double[network[0].Length];
                double[] outputy = Outputy(inputx, 0, 0, fun, lambda, b);
                for (int j = 0; j < d.Length; j++)
                {
                    err[j] = outputy[j] - d[j];
                }
                for (int q = 0; q < network[0].Length; ++q)
                {
                    // With one layer, Outputy used bias 0, so every neuron here is a real
                    // activation and each gets its own delta.
                    blad[q] = err[q] * pochodna(Network[0][q].DNet(inputx), lambda);
                }
                for (int p = 0; p < network[0].Length; ++p)
                {
                    for (int z = 0; z < inputx.Length; ++z)
                    {
                        network[0][p].W[z] -= (blad[p] * a * Network[0][p].pochCzesc(inputx, z));
                    }
                    // h is not read: this first pochB call nudges zeros and equal values before the next.
                    double h = Network[0][p].pochB(inputx);
                    network[0][p].b -= 1 * a * blad[p] * Network[0][p].pochB(inputx);
                    network[0][p].gamma -= 1 * a * blad[p] * Network[0][p].pochGam(inputx);
                    if (((network[0][p].gamma < 0.000001) && (network[0][p].gamma > -0.000001))) network[0][p].gamma -= 0.1;
                }
            }
        }
    }
}
