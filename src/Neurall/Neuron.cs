/*
 * Models one unit with a weight vector W and two shape parameters, b and gamma. Net is the plain
 * dot product. DNet builds a response from two norms and a distance of the form
 * (Σ|v_i|^b)^(1/gamma), taken over every entry but the last, plus a term for the last input and
 * weight. The poch* methods compute derivative expressions for a weight, for b and for gamma. The
 * static functions are activations paired with their slopes. A static counter shared by all
 * instances shifts the random seeds of successively built neurons.
 */
using System;

namespace Neurall {
    public class Neuron {
        public double[] W;
        public double b;
        public double gamma;
        /// <summary>
        /// With bias 0, weights are drawn from [0, 0.5) and the last is set to -0.7; any other bias
        /// value gives all-zero weights. n must be at least 1 for the last-weight assignment.
        /// </summary>
        public Neuron(int n, int bias, double bb, double gama) {
            if (bias == 0)
            {
                this.W = new double[n];
                int j = 3;
                for (int i = 0; i < n; i++)
                {
                    j++;
                    // Each seed combines the UTC millisecond, j * i with j = i + 4, and kk. kk is
                    // bumped after each random neuron, so neurons built in the same millisecond
                    // differ.
                    Random r = new Random(DateTime.UtcNow.Millisecond + j * i + kk);
                    this.W[i] = r.NextDouble();
                    this.W[i] = this.W[i] / 2;
                }
                this.W[this.W.Length - 1] = -1 * 0.7;
                kk++;
            }
            else
            {
                this.W = new double[n];
                for (int i = 0; i < n; i++)
                {
                    this.W[i] = 0;
                    
                }
            }
            this.b = bb;
            this.gamma = gama;
        }

        /// <summary>
        /// E.g. W = [0.2, 0.4, -0.7] and x = [1, 2, -1] give 0.2 + 0.8 + 0.7 = 1.7.
        /// </summary>
        public double Net(double[] inputx) {
            if (inputx.Length != this.W.Length) throw new Exception("wymiar wag i sygnału wejściowego musi byćtaki sam");
            double result = 0;
            for (int i = 0; i < this.W.Length; i++) {
                result += this.W[i] * inputx[i];
            }
            return result;
        }
        public double DNet(double[] inputx) {
            // Computes -x_last*W_last + |W| + |x| - |W - x|, where each norm skips the last entry.
            // With b = 2 and gamma = 2 these are Euclidean: W = [3, 0, -0.7] and x = [0, 4, -1]
            // give -0.7 + 3 + 4 - 5 = 1.3.
            return -inputx[inputx.Length - 1] * W[W.Length - 1] + normm(W, b, gamma) + normm(inputx, b, gamma) - odl(W, inputx, b, gamma);
        }

        private static double odl(double[] W, double[] inputx, double b, double gamma) {
            double g = 1;
            double d = 0;
            for (int i = 0; i < inputx.Length-1; i++) {
                d += Math.Pow(Math.Abs(W[i] - inputx[i]), b);
            }
            // A gamma of 0 leaves g at 1, so the plain sum of powers is returned.
            if (gamma != 0) g =  1 / gamma;
            return Math.Pow(d, g);
        }
        private static double normm(double[] W, double b,double gamma) {
            double g=0;
            double d = 0;
            for (int i = 0; i < W.Length-1; i++) {
                d += Math.Pow(Math.Abs(W[i]), b);
            }
            // Here g defaults to 0, so a gamma of 0 makes Math.Pow return 1 whatever the sum.
            if (gamma != 0) g = 1 / gamma;
            return Math.Pow(d, g);
        }
        /// <summary>
        /// pochodna czesciowa minkowskiego po ind zmiennej wektora
        /// </summary>
        public double pochCzesc(double[] input, int ind) {
            double pom = 0;double wynik=0;
            double pp = 1;double pp1 = 1;
            if (W[ind] < 0) pp1 = -1;
            if (W[ind] < input[ind]) pp = -1;
            // The last position appears only in -x_last*W_last, so its derivative is -input[last].
            // Other positions apply (1/gamma) S^(1/gamma - 1) dS, with S recovered as normm^gamma,
            // to the W norm minus the distance. The input norm does not depend on W. pp1 and pp
            // carry the signs of W[ind] and W[ind] - input[ind], and a gamma of 0 leaves the
            // result 0.
            if (ind == input.Length - 1) {
                wynik = 1 * (-input[ind]);
            } else {
                if (gamma != 0) {
                    pom = 1 / gamma;
                    wynik = (pom) * Math.Pow(Math.Pow(normm(W, b, gamma), gamma), pom - 1) * b * Math.Pow(Math.Abs(W[ind]), b - 1) * pp1 - (pom) * Math.Pow(Math.Pow(odl(W, input, b, gamma), gamma), pom - 1) * b * Math.Pow(Math.Abs(W[ind] - input[ind]), b - 1) * pp;
                }
            }
            return wynik;
        }
        /// <summary>
        /// pochodna czesciowa minkowskiego po beta dla danego wektora wejsciowego
        /// </summary>
        public double pochB(double[] input) {
            double t = 1;
            if (gamma != 0) t = 1 / gamma;
            double first = 0;
            for (int i = 0; i < W.Length - 1; i++) {
                // Zero entries become 1e-9 so that Log stays finite. These writes change W itself,
                // and the loops below likewise write into the caller's input array.
                if (W[i] == 0) W[i] = 0.000000001;
                first += Math.Log(Math.Abs(W[i])) * Math.Pow(Math.Abs(W[i]), b);
            }
            first = t * Math.Pow(Math.Pow(normm(W, b, gamma), gamma), t - 1) * first;
            double second = 0;
            for (int i = 0; i < input.Length - 1; i++) {
                if (input[i] == 0) input[i] = 0.000000001;
                second += Math.Log(Math.Abs(input[i])) * Math.Pow(Math.Abs(input[i]), b);
            }
            second = t * Math.Pow(Math.Pow(normm(input, b, gamma), gamma), t - 1) * second;
            double third = 0;double first1=0;
            for (int i = 0; i < input.Length - 1; i++) {
                if (input[i] == W[i]) input[i] += 0.000000001;
                double ple = Math.Log(Math.Abs(W[i] - input[i]));
                first1 += ple * Math.Pow(Math.Abs(W[i] - input[i]), b);
            }
            // Each part multiplies its Σ ln|v| |v|^b sum by (1/gamma) S^(1/gamma - 1), the
            // chain-rule factor for the outer root.
            third = t * Math.Pow(Math.Pow(odl(W, input, b, gamma), gamma), t - 1) * first1;
            return first - third + second;
        }
        /// <summary>
        /// pochodna czesciowa minkowskiego po gamme dla danego wektora wejsciowego
        /// </summary>
        public double pochGam(double[] input) {
            double wynik = 0;
            // gamma must be nonzero; otherwise the leading factor becomes infinite.
            double second1 = Math.Pow(normm(input, b, gamma), gamma);
            double first1 = Math.Pow(normm(W, b, gamma), gamma);
            double pod1 = Math.Pow(odl(W, input, b, gamma), gamma);
            // The small offsets keep each Log finite when a sum is zero.
            if (first1 == 0) first1 = first1 + 0.00000001;
            if (second1 == 0) second1 = second1 + 0.00000001;
            if (pod1 == 0) pod1 = pod1 + 0.00000001;

            // Applies d(S^(1/gamma))/dgamma = -(1/gamma²) S^(1/gamma) ln S to each norm and to the
            // distance, adding the norms and subtracting the distance as DNet does.
            wynik = -(1 / (this.gamma * this.gamma)) * (normm(input, b, gamma) * Math.Log(second1) + normm(W, b, gamma) * Math.Log(first1) - odl(W, input, b, gamma) * Math.Log(pod1));
            return wynik;
        }
        /// <summary>
        /// pochodna czesciowa minkowskiego po skal_i dla danego wektora wejsciowego
        /// </summary>
        public double pochSkal(double[] input) {
            return DNet(input);
        }

        public static double function(double net, double lambda) {
            // Logistic sigmoid with slope lambda. Net 0 gives 0.5, where unipolarpoch peaks at
            // lambda / 4.
            return 1 / (1 + Math.Exp(-lambda * net));
        }
        public static double unipolarpoch(double net, double lambda) {
            double s = function(net, lambda);
            return lambda * s * (1 - s);
        }
        public static double functionNonEuc(double dNet, double lambda)
        {
            return 1 / (1 + Math.Exp(-lambda * dNet));
        }
        public static double unipolarpochNonEuc(double dNet, double lambda)
        {
            // function has the same formula as functionNonEuc, so the result is the same either
            // way.
            double s = function(dNet, lambda);
            return lambda * s * (1 - s);
        }

        /// <summary>
        /// Piecewise quadratic rising from 0 at -lambda through 0.5 at 0 to 1 at lambda, and flat
        /// outside that range. E.g. lambda 2 and net 1 give 0.5 + 1 * 3 / 8 = 0.875, where poch1
        /// gives (2 - 1) / 4 = 0.25.
        /// </summary>
        public static double function1(double net, double lambda) {
            if (net < -lambda) {
                return 0;
            } else if (net >= -lambda && net < 0) {
                return 0.5 + net * (2 * lambda + net) / (2 * lambda * lambda);
            } else if (net >= 0 && net <= lambda) {
                return 0.5 + net * (2 * lambda - net) / (2 * lambda * lambda);
            } else {
                return 1;
            }
        }
        /// <summary>
        /// The slope of function1 is a triangle that peaks at 1/lambda when net is 0 and is zero
        /// beyond ±lambda.
        /// </summary>
        public static double poch1(double net, double lambda)
        {
            if (net < -lambda)
            {
                return 0;
            }
            else if (net >= -lambda && net < 0)
            {
                return ((lambda + net)/(lambda*lambda));
            }
            else if (net >= 0 && net <= lambda)
            {
                return ((lambda - net)/(lambda*lambda));
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Same formulas as function1 and poch1.
        /// </summary>
        public static double function1Non(double net, double lambda)
        {
            if (net < -lambda)
            {
                return 0;
            }
            else if (net >= -lambda && net < 0)
            {
                return 0.5 + net * (2 * lambda + net) / (2 * lambda * lambda);
            }
            else if (net >= 0 && net <= lambda)
            {
                return 0.5 + net * (2 * lambda - net) / (2 * lambda * lambda);
            }
            else
            {
                return 1;
            }
        }
        public static double poch1Non(double net, double lambda)
        {
            if (net < -lambda)
            {
                return 0;
            }
            else if (net >= -lambda && net < 0)
            {
                return ((lambda + net) / (lambda * lambda));
            }
            else if (net >= 0 && net <= lambda)
            {
                return ((lambda - net) / (lambda * lambda));
            }
            else
            {
                return 0;
            }
        }
        public static double function2(double net, double b) {
            // A smooth step from 0 to 1 with value 0.5 at net 0, since ln((1 + e^b)/(1 + e^-b)) =
            // b. A larger b widens the transition.
            return Math.Log((1 + Math.Exp(1 * net + b)) / (1 + Math.Exp(1 * net - b))) / (2 * b);
        }
        /// <summary>
        /// Uses -net and is not divided by 2b, so it falls from 2b toward 0 as net grows.
        /// </summary>
        public static double function2Non(double net, double b)
        {
            return Math.Log((1 + Math.Exp(-net + b)) / (1 + Math.Exp(-net - b)), Math.E) ;
        }
        public static double poch2(double net, double b) {
            double a = Math.Exp(1 * net - b);
            double c = Math.Exp(1 * net + b);
            // Reduces to (c/(1 + c) - a/(1 + a)) / (2b), the derivative of function2.
            return 1 * ((0.5 * ((c / (1 + a)) - (((1 + c)) * (a) / ((1 + a) * (1 + a)))) / (1 + c))) * (1 + a) / b;
        }

        /// <summary>
        /// Shared by all neurons and incremented only on the random-weight constructor path.
        /// </summary>
        static int kk = 0;
    }
}
